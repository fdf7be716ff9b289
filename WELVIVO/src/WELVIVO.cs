/*
 * Two Entity Framework entity classes mapped to the BM_databaseModel conceptual model. DYN_stat
 * holds one set of nullable integer counters per match_id and id_joueur pair, and links to a
 * DYN_calendrier and a DYN_joueur entity. DYN_stat_archives holds nullable double values keyed by
 * id_joueur, id_equipe and saison_debut. Each scalar property wraps a private backing field and,
 * on assignment, calls ReportPropertyChanging, stores the value through
 * StructuralObject.SetValidValue, then calls ReportPropertyChanged, so the change tracker sees the
 * old value before the new one. Key properties skip all three steps when the new value equals the
 * stored one, while non-key properties report on every assignment; the static Create methods set
 * only the keys.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace WELVIVO {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_stat")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_stat : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new DYN_stat object.
        /// </summary>
        /// <param name="match_id">Initial value of the match_id property.</param>
        /// <param name="id_joueur">Initial value of the id_joueur property.</param>
        public static DYN_stat CreateDYN_stat(global::System.Int32 match_id, global::System.Int32 id_joueur) {
            // Builds a detached DYN_stat with only its two key values set; every counter stays
            // null and both navigation references stay empty until assigned or loaded.
            DYN_stat dYN_stat = new DYN_stat();
            // Goes through the property setter rather than the field, so change reporting runs;
            // because a new object's match_id is already 0, CreateDYN_stat(0, 7) skips the report
            // for match_id and only id_joueur reports a change.
            dYN_stat.match_id = match_id;
            dYN_stat.id_joueur = id_joueur;
            // The returned object is not added to any ObjectContext here; it is saved only after
            // the caller adds or attaches it.
            return dYN_stat;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 match_id {
            // Returns the backing field directly; reading does not involve the change tracker.
            get {
                return _match_id;
            }
            set {
                // The equality guard makes re-assigning the current key value a no-op, so no
                // change is reported for a key that has not changed; only a different value
                // reaches the reporting calls below.
                if (_match_id != value) {
                    // Must run before the field is overwritten so the tracker can capture the
                    // value being replaced; moving it after the assignment would make it see the
                    // new value as the old one.
                    ReportPropertyChanging("match_id");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged, so the
                    // number is stored as given.
                    _match_id = StructuralObject.SetValidValue(value);
                    // Raised only once the field holds the new value, so listeners reading
                    // match_id at this point see the updated number.
                    ReportPropertyChanged("match_id");
                }
            }
        }
        /// <summary>
        /// Starts at 0 on a new object, which is the value the setter guard compares against on the
        /// first assignment.
        /// </summary>
        private global::System.Int32 _match_id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_joueur {
            get {
                return _id_joueur;
            }
            set {
                // Same guard as match_id; together the two keys identify one entity, so match_id
                // 12 with id_joueur 7 and match_id 12 with id_joueur 8 are distinct entities even
                // when every counter is equal.
                if (_id_joueur != value) {
                    ReportPropertyChanging("id_joueur");
                    _id_joueur = StructuralObject.SetValidValue(value);
                    // The string passed here and to ReportPropertyChanging must match the
                    // property's name in the model, because an attached entity's tracker finds the
                    // member by this text; renaming the property without renaming both strings
                    // breaks its change tracking.
                    ReportPropertyChanged("id_joueur");
                }
            }
        }
        /// <summary>
        /// Backs a key property; like _match_id it defaults to 0.
        /// </summary>
        private global::System.Int32 _id_joueur;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> minute {
            // Returns null when nothing has been assigned, which is the state CreateDYN_stat
            // leaves it in.
            get {
                return _minute;
            }
            set {
                // Unlike the key setters there is no equality check, so assigning the same value
                // twice, or null over null, still raises both notifications, and the property can
                // be reported as modified on the next save.
                ReportPropertyChanging("minute");
                _minute = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("minute");
            }
        }
        /// <summary>
        /// Nullable, so an absent value stays distinct from 0: null and 0 compare unequal.
        /// </summary>
        private Nullable<global::System.Int32> _minute;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> points {
            get {
                return _points;
            }
            set {
                // Null is a valid assignment because the model marks this property
                // IsNullable=true; assigning it clears any earlier count.
                ReportPropertyChanging("points");
                _points = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("points");
            }
        }
        private Nullable<global::System.Int32> _points;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> tir_tente {
            get {
                return _tir_tente;
            }
            set {
                // Each nullable counter is set on its own; nothing in the setter relates tir_tente
                // to tir_reussi, so each holds exactly what the caller assigns.
                ReportPropertyChanging("tir_tente");
                _tir_tente = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tir_tente");
            }
        }
        private Nullable<global::System.Int32> _tir_tente;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> tir_reussi {
            get {
                return _tir_reussi;
            }
            set {
                ReportPropertyChanging("tir_reussi");
                _tir_reussi = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tir_reussi");
            }
        }
        private Nullable<global::System.Int32> _tir_reussi;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> trois_pts_tente {
            get {
                return _trois_pts_tente;
            }
            set {
                // Every assignment produces the same fixed sequence of changing, store and
                // changed, so a caller assigning ten counters in a row triggers ten such pairs of
                // notifications.
                ReportPropertyChanging("trois_pts_tente");
                _trois_pts_tente = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("trois_pts_tente");
            }
        }
        private Nullable<global::System.Int32> _trois_pts_tente;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> trois_pts_reussi {
            get {
                return _trois_pts_reussi;
            }
            set {
                ReportPropertyChanging("trois_pts_reussi");
                _trois_pts_reussi = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("trois_pts_reussi");
            }
        }
        private Nullable<global::System.Int32> _trois_pts_reussi;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> lf_tente {
            get {
                return _lf_tente;
            }
            set {
                // lf_tente and lf_reussi follow the same pattern as tir_tente and tir_reussi:
                // independent nullable integers with no cross-field check.
                ReportPropertyChanging("lf_tente");
                _lf_tente = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("lf_tente");
            }
        }
        private Nullable<global::System.Int32> _lf_tente;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> lf_reussi {
            get {
                return _lf_reussi;
            }
            set {
                ReportPropertyChanging("lf_reussi");
                _lf_reussi = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("lf_reussi");
            }
        }
        private Nullable<global::System.Int32> _lf_reussi;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> rebond_def {
            get {
                return _rebond_def;
            }
            set {
                // rebond_def and rebond_off are stored separately and no combined value is
                // computed or kept by this class, so a total has to be derived by the caller,
                // deciding how to treat null.
                ReportPropertyChanging("rebond_def");
                _rebond_def = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_def");
            }
        }
        private Nullable<global::System.Int32> _rebond_def;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> rebond_off {
            get {
                return _rebond_off;
            }
            set {
                ReportPropertyChanging("rebond_off");
                _rebond_off = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_off");
            }
        }
        private Nullable<global::System.Int32> _rebond_off;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> contre {
            get {
                return _contre;
            }
            set {
                // Values are plain Int32, so negative numbers and values up to Int32.MaxValue are
                // stored as assigned; no range check is made here.
                ReportPropertyChanging("contre");
                _contre = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("contre");
            }
        }
        private Nullable<global::System.Int32> _contre;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> passe_decisive {
            get {
                return _passe_decisive;
            }
            set {
                // DataMemberAttribute puts each property into the data contract, so a serialized
                // DYN_stat carries every counter, including nulls.
                ReportPropertyChanging("passe_decisive");
                _passe_decisive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("passe_decisive");
            }
        }
        private Nullable<global::System.Int32> _passe_decisive;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> interception {
            get {
                return _interception;
            }
            set {
                ReportPropertyChanging("interception");
                _interception = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("interception");
            }
        }
        private Nullable<global::System.Int32> _interception;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> faute {
            get {
                return _faute;
            }
            set {
                // This faute is a nullable int, while DYN_stat_archives declares a faute of type
                // double; copying from the archive back into this property needs an explicit
                // conversion.
                ReportPropertyChanging("faute");
                _faute = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("faute");
            }
        }
        private Nullable<global::System.Int32> _faute;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> faute_provoquee {
            get {
                return _faute_provoquee;
            }
            set {
                ReportPropertyChanging("faute_provoquee");
                _faute_provoquee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("faute_provoquee");
            }
        }
        private Nullable<global::System.Int32> _faute_provoquee;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> balle_perdue {
            get {
                return _balle_perdue;
            }
            set {
                ReportPropertyChanging("balle_perdue");
                _balle_perdue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("balle_perdue");
            }
        }
        private Nullable<global::System.Int32> _balle_perdue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> evaluation {
            get {
                return _evaluation;
            }
            set {
                // evaluation is stored as assigned; the class never recomputes it from the other
                // counters, so it reflects only what the caller last set.
                ReportPropertyChanging("evaluation");
                _evaluation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("evaluation");
            }
        }
        private Nullable<global::System.Int32> _evaluation;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_equipe {
            get {
                return _id_equipe;
            }
            set {
                // id_equipe is an ordinary nullable value here and not part of the key, so
                // changing it reports a change without altering the entity's identity; in
                // DYN_stat_archives the same name is a key part.
                ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_equipe");
            }
        }
        private Nullable<global::System.Int32> _id_equipe;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_championnat {
            get {
                return _id_championnat;
            }
            set {
                // id_championnat is a plain integer property; this class has no navigation
                // property for it, so related data has to be found by querying on the value.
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
        public Nullable<global::System.Int32> coupe {
            get {
                return _coupe;
            }
            set {
                ReportPropertyChanging("coupe");
                _coupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("coupe");
            }
        }
        private Nullable<global::System.Int32> _coupe;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> cinq_majeur {
            get {
                return _cinq_majeur;
            }
            set {
                // Accepts any integer value or null; the class applies no further constraint.
                ReportPropertyChanging("cinq_majeur");
                _cinq_majeur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cinq_majeur");
            }
        }
        private Nullable<global::System.Int32> _cinq_majeur;
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "Mat", "DYN_calendrier")]
        public DYN_calendrier DYN_calendrier {
            // Looks up the EntityReference for the Mat relationship, role DYN_calendrier, and
            // returns its Value, which is null when no related DYN_calendrier is present; whether
            // it is fetched on demand depends on the context's loading options, not on this code.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.Mat", "DYN_calendrier").Value;
            }
            // Assigning Value sets or replaces the relationship in the RelationshipManager;
            // assigning null removes the link to the current DYN_calendrier.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.Mat", "DYN_calendrier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_calendrier> DYN_calendrierReference {
            // Exposes the EntityReference itself, through which callers can call Load, check
            // IsLoaded or read the EntityKey without going through the related object.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.Mat", "DYN_calendrier");
            }
            // A null value is ignored rather than clearing the reference; a non-null value is
            // handed to InitializeRelatedReference, which installs that reference object for this
            // relationship, as happens when the entity is rebuilt by deserialization.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_calendrier>("BM_databaseModel.Mat", "DYN_calendrier", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_stat_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur {
            // Same lookup pattern as DYN_calendrier but over the DYN_stat_DYN_joueur relationship;
            // the relationship name and role strings must match the model exactly, or the
            // RelationshipManager cannot resolve them.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_joueur").Value;
            }
            // XmlIgnore and SoapIgnore keep this object out of XML and SOAP serialization, while
            // DataMember keeps it in the data contract, so only contract-based serializers carry
            // the related DYN_joueur.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference {
            // Reads the same relationship end as the DYN_joueur property, so a value set through
            // either is seen through the other.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_joueur");
            }
            set {
                // As with DYN_calendrierReference, null is ignored; only a non-null reference
                // replaces the one held by the RelationshipManager.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_joueur", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_stat_archives")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_stat_archives : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new DYN_stat_archives object.
        /// </summary>
        /// <param name="id_joueur">Initial value of the id_joueur property.</param>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="saison_debut">Initial value of the saison_debut property.</param>
        public static DYN_stat_archives CreateDYN_stat_archives(global::System.Int32 id_joueur, global::System.Int32 id_equipe, global::System.DateTime saison_debut) {
            // Builds a detached DYN_stat_archives holding only its three key values; saison_fin
            // and every double value stay null.
            DYN_stat_archives dYN_stat_archives = new DYN_stat_archives();
            dYN_stat_archives.id_joueur = id_joueur;
            dYN_stat_archives.id_equipe = id_equipe;
            // Assigned through the setter; since the field starts at DateTime.MinValue, passing
            // DateTime.MinValue reports no change.
            dYN_stat_archives.saison_debut = saison_debut;
            return dYN_stat_archives;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_joueur {
            get {
                return _id_joueur;
            }
            set {
                // Key guard as in DYN_stat; here id_joueur is one of three key parts, so id_joueur
                // 7 with id_equipe 3 and with id_equipe 4 for the same saison_debut gives two
                // distinct entities.
                if (_id_joueur != value) {
                    ReportPropertyChanging("id_joueur");
                    _id_joueur = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_joueur");
                }
            }
        }
        private global::System.Int32 _id_joueur;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe {
            get {
                return _id_equipe;
            }
            set {
                if (_id_equipe != value) {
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime saison_debut {
            get {
                return _saison_debut;
            }
            set {
                // DateTime comparison looks at ticks only, so two values for the same instant with
                // different DateTimeKind count as equal and report nothing, while two values on
                // the same day one second apart differ and report a key change.
                if (_saison_debut != value) {
                    ReportPropertyChanging("saison_debut");
                    _saison_debut = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("saison_debut");
                }
            }
        }
        private global::System.DateTime _saison_debut;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> saison_fin {
            // saison_fin is optional and not part of the key; the class does not check that it
            // falls after saison_debut.
            get {
                return _saison_fin;
            }
            set {
                ReportPropertyChanging("saison_fin");
                _saison_fin = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("saison_fin");
            }
        }
        private Nullable<global::System.DateTime> _saison_fin;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> mj {
            get {
                return _mj;
            }
            set {
                // mj is the only integer among the non-key values of this class; all the others
                // are nullable doubles.
                ReportPropertyChanging("mj");
                _mj = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mj");
            }
        }
        private Nullable<global::System.Int32> _mj;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> pts {
            get {
                return _pts;
            }
            set {
                // Stored as Nullable<double>, so fractional values such as 12.5 are kept as
                // assigned; copying an integer such as DYN_stat points into it widens implicitly.
                ReportPropertyChanging("pts");
                _pts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pts");
            }
        }
        private Nullable<global::System.Double> _pts;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> deuxpts {
            get {
                return _deuxpts;
            }
            set {
                ReportPropertyChanging("deuxpts");
                _deuxpts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxpts");
            }
        }
        private Nullable<global::System.Double> _deuxpts;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> troispts {
            get {
                return _troispts;
            }
            set {
                ReportPropertyChanging("troispts");
                _troispts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troispts");
            }
        }
        private Nullable<global::System.Double> _troispts;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LF {
            get {
                return _LF;
            }
            set {
                // The string passed to both report calls uses exactly the property's casing, LF,
                // which is what the change tracker matches on.
                ReportPropertyChanging("LF");
                _LF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LF");
            }
        }
        private Nullable<global::System.Double> _LF;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Reb {
            get {
                return _Reb;
            }
            set {
                ReportPropertyChanging("Reb");
                _Reb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Reb");
            }
        }
        private Nullable<global::System.Double> _Reb;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Interception {
            get {
                return _Interception;
            }
            set {
                // Interception differs from DYN_stat's interception only in case; C# treats them
                // as separate names, and each report string names this class's own property.
                ReportPropertyChanging("Interception");
                _Interception = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Interception");
            }
        }
        private Nullable<global::System.Double> _Interception;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Bp {
            get {
                return _Bp;
            }
            set {
                ReportPropertyChanging("Bp");
                _Bp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Bp");
            }
        }
        private Nullable<global::System.Double> _Bp;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Min {
            get {
                return _Min;
            }
            set {
                ReportPropertyChanging("Min");
                _Min = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Min");
            }
        }
        private Nullable<global::System.Double> _Min;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Eval {
            get {
                return _Eval;
            }
            set {
                // As with evaluation in DYN_stat, nothing here derives Eval from the other values;
                // it holds whatever the caller last assigned, or null.
                ReportPropertyChanging("Eval");
                _Eval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Eval");
            }
        }
        private Nullable<global::System.Double> _Eval;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> faute {
            get {
                return _faute;
            }
            set {
                // This faute is a double, so a value here may carry a fraction; an explicit (int)
                // cast into DYN_stat's integer faute truncates it, for example 2.7 becomes 2.
                ReportPropertyChanging("faute");
                _faute = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("faute");
            }
        }
        private Nullable<global::System.Double> _faute;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> RebOff {
            get {
                return _RebOff;
            }
            set {
                ReportPropertyChanging("RebOff");
                _RebOff = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RebOff");
            }
        }
        private Nullable<global::System.Double> _RebOff;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> fautep {
            get {
                return _fautep;
            }
            set {
                ReportPropertyChanging("fautep");
                _fautep = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fautep");
            }
        }
        private Nullable<global::System.Double> _fautep;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> contre {
            get {
                return _contre;
            }
            set {
                // NaN and infinities are valid double values and are stored as given, since no
                // range check is made for doubles either.
                ReportPropertyChanging("contre");
                _contre = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("contre");
            }
        }
        private Nullable<global::System.Double> _contre;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> passe {
            get {
                return _passe;
            }
            set {
                // Last scalar of the archive entity; DYN_stat_archives declares no navigation
                // properties, so its links to other entities exist only through its key values
                // id_joueur and id_equipe.
                ReportPropertyChanging("passe");
                _passe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("passe");
            }
        }
        private Nullable<global::System.Double> _passe;
        #endregion
    
    }
    #endregion
    
    
}

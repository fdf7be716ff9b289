/*
 * Holds one row of DYN_classement_divisions as an Entity Framework EntityObject whose key is the
 * pair idl and idt. Every other column, from position_div through conf, is an optional
 * Nullable<Int32>. None of them can trigger a ConstraintException, and a freshly built instance
 * has all of them null. Each setter brackets its write with ReportPropertyChanging and
 * ReportPropertyChanged. Only the two key setters skip this when the new value equals the current
 * one.
 */
using System;

namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// Il n'y a pas de documentation pour cet objet.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_divisions")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DYN_classement_divisions : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode de fabrique
    
        /// <summary>
        /// Créer un nouvel objet DYN_classement_divisions.
        /// </summary>
        /// <param name="idl">Valeur initiale de la propriété idl.</param>
        /// <param name="idt">Valeur initiale de la propriété idt.</param>
        public static DYN_classement_divisions CreateDYN_classement_divisions(global::System.Int32 idl, global::System.Int32 idt)
        {
            // new yields an instance outside any context; the factory then fills only the two key
            // members through their setters.
            DYN_classement_divisions dYN_classement_divisions = new DYN_classement_divisions();
            dYN_classement_divisions.idl = idl;
            // With idl 4 and idt 9 the result has key (4, 9). A second instance built from the
            // same pair has the same key, while (4, 10) is a different row.
            dYN_classement_divisions.idt = idt;
            return dYN_classement_divisions;
        }

        #endregion
        #region Propriétés simples
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 idl
        {
            // Reads return the backing field directly, without any tracker call.
            get
            {
                return _idl;
            }
            set
            {
                // The guard makes re-assigning the current idl a no-op, so an unchanged key member
                // is never reported to the tracker as modified.
                if (_idl != value)
                {
                    ReportPropertyChanging("idl");
                    _idl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                }
            }
        }
        /// <summary>
        /// Backing field; 0 until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int32 _idl;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 idt
        {
            get
            {
                return _idt;
            }
            set
            {
                // idt is the other half of the key, so it has the same same-value guard as idl.
                if (_idt != value)
                {
                    ReportPropertyChanging("idt");
                    _idt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged runs after the store, so PropertyChanged handlers see
                    // the new idt.
                    ReportPropertyChanged("idt");
                }
            }
        }
        /// <summary>
        /// Backing field for idt; 0 by default.
        /// </summary>
        private global::System.Int32 _idt;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> position_div
        {
            get
            {
                return _position_div;
            }
            set
            {
                // Non-key members have no guard: every assignment of position_div, even of the
                // same number, is reported.
                ReportPropertyChanging("position_div");
                _position_div = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position_div");
            }
        }
        /// <summary>
        /// Null on a new instance; the factory never sets it.
        /// </summary>
        private Nullable<global::System.Int32> _position_div;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> position_conf
        {
            get
            {
                return _position_conf;
            }
            set
            {
                // position_conf is independent of position_div here; nothing in the setter relates
                // the two.
                ReportPropertyChanging("position_conf");
                _position_conf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position_conf");
            }
        }
        private Nullable<global::System.Int32> _position_conf;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> victoire
        {
            get
            {
                return _victoire;
            }
            set
            {
                // victoire accepts null or any integer; SetValidValue returns Nullable<Int32>
                // values unchanged.
                ReportPropertyChanging("victoire");
                _victoire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("victoire");
            }
        }
        private Nullable<global::System.Int32> _victoire;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> defaite
        {
            get
            {
                return _defaite;
            }
            set
            {
                // defaite follows the same pattern, with no check against victoire or points.
                ReportPropertyChanging("defaite");
                _defaite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("defaite");
            }
        }
        private Nullable<global::System.Int32> _defaite;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> points
        {
            get
            {
                return _points;
            }
            set
            {
                // points is stored as given; no sum or range is enforced here.
                ReportPropertyChanging("points");
                _points = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("points");
            }
        }
        private Nullable<global::System.Int32> _points;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> division
        {
            get
            {
                return _division;
            }
            set
            {
                // division is a Nullable<Int32> in this type, unlike the required division of
                // DYN_championnat, so null is a valid assignment.
                ReportPropertyChanging("division");
                _division = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("division");
            }
        }
        /// <summary>
        /// Null until assigned, like every optional column here.
        /// </summary>
        private Nullable<global::System.Int32> _division;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> conf
        {
            get
            {
                return _conf;
            }
            set
            {
                // conf is the last optional column and, like the rest, is reported to the tracker
                // on every assignment.
                ReportPropertyChanging("conf");
                _conf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("conf");
            }
        }
        /// <summary>
        /// Backing field for conf; null until set.
        /// </summary>
        private Nullable<global::System.Int32> _conf;

        #endregion

    }

    #endregion

    
}

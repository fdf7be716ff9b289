/*
 * Keeps one row of DYN_classement_divisions_archives as an Entity Framework EntityObject. Its
 * columns match DYN_classement_divisions, with annee_debut added as a third key member next to idl
 * and idt. Because annee_debut is in the key, the same idl and idt pair can be stored once for
 * each annee_debut value. The seven remaining columns are optional Nullable<Int32> values that the
 * factory leaves null. Setters notify the change tracker around each write, and the three key
 * setters skip this when the value does not change.
 */
using System;

namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// Il n'y a pas de documentation pour cet objet.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_divisions_archives")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DYN_classement_divisions_archives : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode de fabrique
    
        /// <summary>
        /// Créer un nouvel objet DYN_classement_divisions_archives.
        /// </summary>
        /// <param name="idl">Valeur initiale de la propriété idl.</param>
        /// <param name="idt">Valeur initiale de la propriété idt.</param>
        /// <param name="annee_debut">Valeur initiale de la propriété annee_debut.</param>
        public static DYN_classement_divisions_archives CreateDYN_classement_divisions_archives(global::System.Int32 idl, global::System.Int32 idt, global::System.Int32 annee_debut)
        {
            // The instance is created outside any context; the factory fills the three key members
            // and nothing else.
            DYN_classement_divisions_archives dYN_classement_divisions_archives = new DYN_classement_divisions_archives();
            dYN_classement_divisions_archives.idl = idl;
            dYN_classement_divisions_archives.idt = idt;
            // Example: (idl 4, idt 9, annee_debut 1) and (4, 9, 2) are two distinct rows, whereas
            // building (4, 9, 1) again gives the same key as the first.
            dYN_classement_divisions_archives.annee_debut = annee_debut;
            return dYN_classement_divisions_archives;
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
            get
            {
                // Getters return the backing field and never notify.
                return _idl;
            }
            set
            {
                // Assigning the current idl returns without any notification, so a key member that
                // has not changed is never reported as modified.
                if (_idl != value)
                {
                    ReportPropertyChanging("idl");
                    _idl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                }
            }
        }
        /// <summary>
        /// Backing field; 0 until assigned.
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
                // idt shares the same guard because it is also part of the key.
                if (_idt != value)
                {
                    ReportPropertyChanging("idt");
                    _idt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Changed follows the store, so PropertyChanged handlers read the new idt.
                    ReportPropertyChanged("idt");
                }
            }
        }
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
                // Non-key setters have no guard, so each assignment of position_div is reported
                // even when the value is the same.
                ReportPropertyChanging("position_div");
                _position_div = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position_div");
            }
        }
        /// <summary>
        /// Null on a fresh instance because the factory leaves it unset.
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
                // position_conf is stored without reference to position_div; the setter checks
                // nothing beyond the notifications.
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
                // victoire accepts null or any integer; SetValidValue hands Nullable<Int32> values
                // back unchanged.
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
                // defaite is stored as given, with no check against victoire.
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
                // points is not derived from victoire or defaite here; whatever is assigned is
                // stored.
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
                // division is optional here, so null is a legal value.
                ReportPropertyChanging("division");
                _division = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("division");
            }
        }
        /// <summary>
        /// Null until set.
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
                // conf, the last optional column, is reported to the tracker on every assignment
                // like the others.
                ReportPropertyChanging("conf");
                _conf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("conf");
            }
        }
        /// <summary>
        /// Backing field for conf; null until set.
        /// </summary>
        private Nullable<global::System.Int32> _conf;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 annee_debut
        {
            get
            {
                return _annee_debut;
            }
            set
            {
                // annee_debut comes after the optional columns in the class but is the third key
                // member, hence the same-value guard.
                if (_annee_debut != value)
                {
                    // Changing is raised while the field still holds the old annee_debut, and
                    // Changed only after the new one is stored.
                    ReportPropertyChanging("annee_debut");
                    _annee_debut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee_debut");
                }
            }
        }
        /// <summary>
        /// Starts at 0; CreateDYN_classement_divisions_archives always overwrites it with its
        /// annee_debut argument.
        /// </summary>
        private global::System.Int32 _annee_debut;

        #endregion

    }

    #endregion

    
}

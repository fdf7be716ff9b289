/*
 * Stores one row of DYN_classement_archives as an Entity Framework EntityObject keyed on
 * id_equipe, id_champ and annee_debut together, so the same id_equipe and id_champ pair can appear
 * once per annee_debut value. The columns position, victoire, defaite and points carry the same
 * names as in DYN_classement, but here they are optional Nullable<Int32> values. Each setter
 * notifies the change tracker around the write. The three key setters first check that the value
 * actually changes, while the others report every assignment.
 */
using System;

namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// Il n'y a pas de documentation pour cet objet.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_archives")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DYN_classement_archives : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode de fabrique
    
        /// <summary>
        /// Créer un nouvel objet DYN_classement_archives.
        /// </summary>
        /// <param name="id_equipe">Valeur initiale de la propriété id_equipe.</param>
        /// <param name="id_champ">Valeur initiale de la propriété id_champ.</param>
        /// <param name="annee_debut">Valeur initiale de la propriété annee_debut.</param>
        public static DYN_classement_archives CreateDYN_classement_archives(global::System.Int32 id_equipe, global::System.Int32 id_champ, global::System.Int32 annee_debut)
        {
            // The factory needs only the three key members; the other four columns are left null,
            // which the model permits for this type.
            DYN_classement_archives dYN_classement_archives = new DYN_classement_archives();
            dYN_classement_archives.id_equipe = id_equipe;
            dYN_classement_archives.id_champ = id_champ;
            // Example: keys (id_equipe 7, id_champ 3, annee_debut 1) and (7, 3, 2) are distinct
            // rows, while a second object built with (7, 3, 1) has the same key as the first.
            dYN_classement_archives.annee_debut = annee_debut;
            return dYN_classement_archives;
        }

        #endregion
        #region Propriétés simples
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 id_equipe
        {
            // Getters read the field directly and raise no notification.
            get
            {
                return _id_equipe;
            }
            set
            {
                // As with every key member here, assigning the value already held skips the
                // notifications, so no change is reported for a key that has not moved.
                if (_id_equipe != value)
                {
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 on an instance created with new.
        /// </summary>
        private global::System.Int32 _id_equipe;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 id_champ
        {
            get
            {
                return _id_champ;
            }
            set
            {
                // id_champ is the second of the three key parts and gets the same guard.
                if (_id_champ != value)
                {
                    ReportPropertyChanging("id_champ");
                    _id_champ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_champ");
                }
            }
        }
        private global::System.Int32 _id_champ;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> position
        {
            get
            {
                return _position;
            }
            set
            {
                // position is Nullable<Int32> here, not the required Int32 of DYN_classement, so
                // null is a legal value and SetValidValue passes it through unchanged.
                ReportPropertyChanging("position");
                _position = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position");
            }
        }
        /// <summary>
        /// Null until assigned, since the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _position;
    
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
                // victoire accepts any integer or null; this setter adds no range or sign check.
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
                // defaite, like position and victoire, reports every assignment to the tracker,
                // including one that repeats the current value.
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
                // points is stored as given; nothing here ties it to victoire or defaite.
                ReportPropertyChanging("points");
                _points = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("points");
            }
        }
        /// <summary>
        /// Backing field for points; null until set.
        /// </summary>
        private Nullable<global::System.Int32> _points;
    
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
                // annee_debut is declared after the optional columns but is the third key member,
                // which is why its setter carries the equality guard.
                if (_annee_debut != value)
                {
                    ReportPropertyChanging("annee_debut");
                    _annee_debut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee_debut");
                }
            }
        }
        /// <summary>
        /// Starts at 0; the factory always assigns it.
        /// </summary>
        private global::System.Int32 _annee_debut;

        #endregion

    }

    #endregion

    
}

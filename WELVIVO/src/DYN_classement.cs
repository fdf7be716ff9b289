namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// Il n'y a pas de documentation pour cet objet.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DYN_classement : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode de fabrique
    
        /// <summary>
        /// Créer un nouvel objet DYN_classement.
        /// </summary>
        /// <param name="id_equipe">Valeur initiale de la propriété id_equipe.</param>
        /// <param name="id_champ">Valeur initiale de la propriété id_champ.</param>
        /// <param name="position">Valeur initiale de la propriété position.</param>
        /// <param name="victoire">Valeur initiale de la propriété victoire.</param>
        /// <param name="defaite">Valeur initiale de la propriété defaite.</param>
        /// <param name="points">Valeur initiale de la propriété points.</param>
        public static DYN_classement CreateDYN_classement(global::System.Int32 id_equipe, global::System.Int32 id_champ, global::System.Int32 position, global::System.Int32 victoire, global::System.Int32 defaite, global::System.Int32 points)
        {
            // Every property of this entity is non-nullable, so the factory takes all six. An
            // Int32 not assigned would read 0, not null. The key is the pair id_equipe and
            // id_champ. For example, (12, 3) may exist only once in a context, and a second object
            // with the same pair clashes when attached.
            DYN_classement dYN_classement = new DYN_classement();
            dYN_classement.id_equipe = id_equipe;
            dYN_classement.id_champ = id_champ;
            dYN_classement.position = position;
            dYN_classement.victoire = victoire;
            dYN_classement.defaite = defaite;
            dYN_classement.points = points;
            return dYN_classement;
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
            get
            {
                return _id_equipe;
            }
            set
            {
                // Key setter. It skips reporting when the value is unchanged, because the tracker
                // rejects key changes on an attached entity. Setting a new id_equipe on a tracked
                // row still fails.
                if (_id_equipe != value)
                {
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                }
            }
        }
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
                // Same guard as id_equipe. id_champ is the second half of the key and cannot be
                // changed on a tracked row.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 position
        {
            get
            {
                return _position;
            }
            set
            {
                // position, victoire, defaite and points are plain Int32 with IsNullable=false, so
                // null can never be stored. Unlike the archive tables, these columns always hold a
                // number.
                ReportPropertyChanging("position");
                _position = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position");
            }
        }
        private global::System.Int32 _position;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 victoire
        {
            get
            {
                return _victoire;
            }
            set
            {
                ReportPropertyChanging("victoire");
                _victoire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("victoire");
            }
        }
        private global::System.Int32 _victoire;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 defaite
        {
            get
            {
                return _defaite;
            }
            set
            {
                ReportPropertyChanging("defaite");
                _defaite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("defaite");
            }
        }
        private global::System.Int32 _defaite;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 points
        {
            get
            {
                return _points;
            }
            set
            {
                // Reported on every assignment. Nothing here ties points to victoire or defaite,
                // so keeping them consistent is up to the caller.
                ReportPropertyChanging("points");
                _points = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("points");
            }
        }
        private global::System.Int32 _points;

        #endregion

    }

    #endregion

    
}

using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace WELVIVO
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_salle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_salle : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DYN_salle object.
        /// </summary>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        public static DYN_salle CreateDYN_salle(global::System.Int32 id_equipe)
        {
            DYN_salle dYN_salle = new DYN_salle();
            dYN_salle.id_equipe = id_equipe;
            return dYN_salle;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                if (_id_equipe != value)
                {
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                }
            }
        }
        private global::System.Int32 _id_equipe;
        private global::System.String _nom_stade;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom_stade
        {
            get
            {
                return _nom_stade;
            }
            set
            {
                ReportPropertyChanging("nom_stade");
                _nom_stade = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom_stade");
            }
        }
        private global::System.String _propriete;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String propriete
        {
            get
            {
                return _propriete;
            }
            set
            {
                ReportPropertyChanging("propriete");
                _propriete = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("propriete");
            }
        }
        private global::System.String _affluence;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String affluence
        {
            get
            {
                return _affluence;
            }
            set
            {
                ReportPropertyChanging("affluence");
                _affluence = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("affluence");
            }
        }
        private Nullable<global::System.Boolean> _travaux;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> travaux
        {
            get
            {
                return _travaux;
            }
            set
            {
                ReportPropertyChanging("travaux");
                _travaux = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("travaux");
            }
        }
        private global::System.String _recettes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String recettes
        {
            get
            {
                return _recettes;
            }
            set
            {
                ReportPropertyChanging("recettes");
                _recettes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("recettes");
            }
        }
        #endregion
    }
    #endregion
}

using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_autre_compo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_autre_compo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_autre_compo object.
        /// </summary>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="match_id">Initial value of the match_id property.</param>
        /// <param name="joueur_id">Initial value of the joueur_id property.</param>
        /// <param name="poste">Initial value of the poste property.</param>
        public static DYN_autre_compo CreateDYN_autre_compo(global::System.Int32 id_equipe, global::System.Int32 match_id, global::System.Int32 joueur_id, global::System.String poste)
        {
            DYN_autre_compo dYN_autre_compo = new DYN_autre_compo();
            dYN_autre_compo.id_equipe = id_equipe;
            dYN_autre_compo.match_id = match_id;
            dYN_autre_compo.joueur_id = joueur_id;
            dYN_autre_compo.poste = poste;
            return dYN_autre_compo;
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
                    id_equipeChanging(value);
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                    id_equipeChanged();
                }
            }
        }
        private global::System.Int32 _id_equipe;
        partial void id_equipeChanging(global::System.Int32 value);
        partial void id_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 match_id
        {
            get
            {
                return _match_id;
            }
            set
            {
                if (_match_id != value)
                {
                    match_idChanging(value);
                    ReportPropertyChanging("match_id");
                    _match_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("match_id");
                    match_idChanged();
                }
            }
        }
        private global::System.Int32 _match_id;
        partial void match_idChanging(global::System.Int32 value);
        partial void match_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 joueur_id
        {
            get
            {
                return _joueur_id;
            }
            set
            {
                if (_joueur_id != value)
                {
                    joueur_idChanging(value);
                    ReportPropertyChanging("joueur_id");
                    _joueur_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("joueur_id");
                    joueur_idChanged();
                }
            }
        }
        private global::System.Int32 _joueur_id;
        partial void joueur_idChanging(global::System.Int32 value);
        partial void joueur_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String poste
        {
            get
            {
                return _poste;
            }
            set
            {
                if (_poste != value)
                {
                    postechanging(value);
                    ReportPropertyChanging("poste");
                    _poste = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("poste");
                    postechanged();
                }
            }
        }
        private global::System.String _poste;
        partial void postechanging(global::System.String value);
        partial void postechanged();

        #endregion
    
    }

    #endregion
    
}

using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_autre_tactique")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_autre_tactique : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_autre_tactique object.
        /// </summary>
        /// <param name="match_id">Initial value of the match_id property.</param>
        /// <param name="equipe_id">Initial value of the equipe_id property.</param>
        /// <param name="possession">Initial value of the possession property.</param>
        /// <param name="formation">Initial value of the formation property.</param>
        /// <param name="systeme">Initial value of the systeme property.</param>
        /// <param name="tir">Initial value of the tir property.</param>
        public static DYN_autre_tactique CreateDYN_autre_tactique(global::System.Int32 match_id, global::System.Int32 equipe_id, global::System.Int32 possession, global::System.Int32 formation, global::System.Int32 systeme, global::System.Int32 tir)
        {
            DYN_autre_tactique dYN_autre_tactique = new DYN_autre_tactique();
            dYN_autre_tactique.match_id = match_id;
            dYN_autre_tactique.equipe_id = equipe_id;
            dYN_autre_tactique.possession = possession;
            dYN_autre_tactique.formation = formation;
            dYN_autre_tactique.systeme = systeme;
            dYN_autre_tactique.tir = tir;
            return dYN_autre_tactique;
        }

        #endregion
        #region Primitive Properties
    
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
        public global::System.Int32 equipe_id
        {
            get
            {
                return _equipe_id;
            }
            set
            {
                if (_equipe_id != value)
                {
                    equipe_idChanging(value);
                    ReportPropertyChanging("equipe_id");
                    _equipe_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("equipe_id");
                    equipe_idChanged();
                }
            }
        }
        private global::System.Int32 _equipe_id;
        partial void equipe_idChanging(global::System.Int32 value);
        partial void equipe_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 possession
        {
            get
            {
                return _possession;
            }
            set
            {
                if (_possession != value)
                {
                    possessionChanging(value);
                    ReportPropertyChanging("possession");
                    _possession = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("possession");
                    possessionChanged();
                }
            }
        }
        private global::System.Int32 _possession;
        partial void possessionChanging(global::System.Int32 value);
        partial void possessionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 formation
        {
            get
            {
                return _formation;
            }
            set
            {
                if (_formation != value)
                {
                    formationChanging(value);
                    ReportPropertyChanging("formation");
                    _formation = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("formation");
                    formationChanged();
                }
            }
        }
        private global::System.Int32 _formation;
        partial void formationChanging(global::System.Int32 value);
        partial void formationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 systeme
        {
            get
            {
                return _systeme;
            }
            set
            {
                if (_systeme != value)
                {
                    systemeChanging(value);
                    ReportPropertyChanging("systeme");
                    _systeme = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("systeme");
                    systemeChanged();
                }
            }
        }
        private global::System.Int32 _systeme;
        partial void systemeChanging(global::System.Int32 value);
        partial void systemeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tir
        {
            get
            {
                return _tir;
            }
            set
            {
                if (_tir != value)
                {
                    tirChanging(value);
                    ReportPropertyChanging("tir");
                    _tir = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("tir");
                    tirChanged();
                }
            }
        }
        private global::System.Int32 _tir;
        partial void tirChanging(global::System.Int32 value);
        partial void tirChanged();

        #endregion
    
    }

    #endregion
    
}

namespace WELVIVO
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_stat_equipe_moyenne")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_stat_equipe_moyenne : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_stat_equipe_moyenne object.
        /// </summary>
        /// <param name="id_championnat">Initial value of the id_championnat property.</param>
        /// <param name="coupe">Initial value of the coupe property.</param>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="attaque">Initial value of the attaque property.</param>
        /// <param name="defense">Initial value of the defense property.</param>
        /// <param name="pourcent_3">Initial value of the pourcent_3 property.</param>
        /// <param name="pourcent_2">Initial value of the pourcent_2 property.</param>
        /// <param name="pourcent_1">Initial value of the pourcent_1 property.</param>
        /// <param name="total_point">Initial value of the total_point property.</param>
        /// <param name="total_3">Initial value of the total_3 property.</param>
        /// <param name="reussi_3">Initial value of the reussi_3 property.</param>
        /// <param name="total_2">Initial value of the total_2 property.</param>
        /// <param name="reussi_2">Initial value of the reussi_2 property.</param>
        /// <param name="total_1">Initial value of the total_1 property.</param>
        /// <param name="reussi_1">Initial value of the reussi_1 property.</param>
        /// <param name="faute_total">Initial value of the faute_total property.</param>
        /// <param name="faute_match">Initial value of the faute_match property.</param>
        /// <param name="fautep_total">Initial value of the fautep_total property.</param>
        /// <param name="fautep_match">Initial value of the fautep_match property.</param>
        /// <param name="rebond_off_total">Initial value of the rebond_off_total property.</param>
        /// <param name="rebond_off_match">Initial value of the rebond_off_match property.</param>
        /// <param name="rebond_def_total">Initial value of the rebond_def_total property.</param>
        /// <param name="rebond_def_match">Initial value of the rebond_def_match property.</param>
        /// <param name="contre_total">Initial value of the contre_total property.</param>
        /// <param name="contre_match">Initial value of the contre_match property.</param>
        /// <param name="interception_total">Initial value of the interception_total property.</param>
        /// <param name="interception_match">Initial value of the interception_match property.</param>
        /// <param name="balle_perdue_total">Initial value of the balle_perdue_total property.</param>
        /// <param name="balle_perdue_match">Initial value of the balle_perdue_match property.</param>
        /// <param name="passe_total">Initial value of the passe_total property.</param>
        /// <param name="passe_match">Initial value of the passe_match property.</param>
        /// <param name="eval_total">Initial value of the eval_total property.</param>
        /// <param name="eval_match">Initial value of the eval_match property.</param>
        /// <param name="total_match">Initial value of the total_match property.</param>
        public static DYN_stat_equipe_moyenne CreateDYN_stat_equipe_moyenne(global::System.Int32 id_championnat, global::System.Int32 coupe, global::System.Int32 id_equipe, global::System.Double attaque, global::System.Double defense, global::System.Double pourcent_3, global::System.Double pourcent_2, global::System.Double pourcent_1, global::System.Int32 total_point, global::System.Int32 total_3, global::System.Int32 reussi_3, global::System.Int32 total_2, global::System.Int32 reussi_2, global::System.Int32 total_1, global::System.Int32 reussi_1, global::System.Int32 faute_total, global::System.Double faute_match, global::System.Int32 fautep_total, global::System.Double fautep_match, global::System.Int32 rebond_off_total, global::System.Double rebond_off_match, global::System.Int32 rebond_def_total, global::System.Double rebond_def_match, global::System.Int32 contre_total, global::System.Double contre_match, global::System.Int32 interception_total, global::System.Double interception_match, global::System.Int32 balle_perdue_total, global::System.Double balle_perdue_match, global::System.Int32 passe_total, global::System.Double passe_match, global::System.Int32 eval_total, global::System.Double eval_match, global::System.Int32 total_match)
        {
            DYN_stat_equipe_moyenne dYN_stat_equipe_moyenne = new DYN_stat_equipe_moyenne();
            dYN_stat_equipe_moyenne.id_championnat = id_championnat;
            dYN_stat_equipe_moyenne.coupe = coupe;
            dYN_stat_equipe_moyenne.id_equipe = id_equipe;
            dYN_stat_equipe_moyenne.attaque = attaque;
            dYN_stat_equipe_moyenne.defense = defense;
            dYN_stat_equipe_moyenne.pourcent_3 = pourcent_3;
            dYN_stat_equipe_moyenne.pourcent_2 = pourcent_2;
            dYN_stat_equipe_moyenne.pourcent_1 = pourcent_1;
            dYN_stat_equipe_moyenne.total_point = total_point;
            dYN_stat_equipe_moyenne.total_3 = total_3;
            dYN_stat_equipe_moyenne.reussi_3 = reussi_3;
            dYN_stat_equipe_moyenne.total_2 = total_2;
            dYN_stat_equipe_moyenne.reussi_2 = reussi_2;
            dYN_stat_equipe_moyenne.total_1 = total_1;
            dYN_stat_equipe_moyenne.reussi_1 = reussi_1;
            dYN_stat_equipe_moyenne.faute_total = faute_total;
            dYN_stat_equipe_moyenne.faute_match = faute_match;
            dYN_stat_equipe_moyenne.fautep_total = fautep_total;
            dYN_stat_equipe_moyenne.fautep_match = fautep_match;
            dYN_stat_equipe_moyenne.rebond_off_total = rebond_off_total;
            dYN_stat_equipe_moyenne.rebond_off_match = rebond_off_match;
            dYN_stat_equipe_moyenne.rebond_def_total = rebond_def_total;
            dYN_stat_equipe_moyenne.rebond_def_match = rebond_def_match;
            dYN_stat_equipe_moyenne.contre_total = contre_total;
            dYN_stat_equipe_moyenne.contre_match = contre_match;
            dYN_stat_equipe_moyenne.interception_total = interception_total;
            dYN_stat_equipe_moyenne.interception_match = interception_match;
            dYN_stat_equipe_moyenne.balle_perdue_total = balle_perdue_total;
            dYN_stat_equipe_moyenne.balle_perdue_match = balle_perdue_match;
            dYN_stat_equipe_moyenne.passe_total = passe_total;
            dYN_stat_equipe_moyenne.passe_match = passe_match;
            dYN_stat_equipe_moyenne.eval_total = eval_total;
            dYN_stat_equipe_moyenne.eval_match = eval_match;
            dYN_stat_equipe_moyenne.total_match = total_match;
            return dYN_stat_equipe_moyenne;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                if (_id_championnat != value)
                {
                    OnId_championnatChanging(value);
                    ReportPropertyChanging("id_championnat");
                    _id_championnat = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_championnat");
                    OnId_championnatChanged();
                }
            }
        }
        private global::System.Int32 _id_championnat;
        partial void OnId_championnatChanging(global::System.Int32 value);
        partial void OnId_championnatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 coupe
        {
            get
            {
                return _coupe;
            }
            set
            {
                if (_coupe != value)
                {
                    OnCoupeChanging(value);
                    ReportPropertyChanging("coupe");
                    _coupe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("coupe");
                    OnCoupeChanged();
                }
            }
        }
        private global::System.Int32 _coupe;
        partial void OnCoupeChanging(global::System.Int32 value);
        partial void OnCoupeChanged();
    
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
                    OnId_equipeChanging(value);
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                    OnId_equipeChanged();
                }
            }
        }
        private global::System.Int32 _id_equipe;
        partial void OnId_equipeChanging(global::System.Int32 value);
        partial void OnId_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double attaque
        {
            get
            {
                return _attaque;
            }
            set
            {
                OnAttaqueChanging(value);
                ReportPropertyChanging("attaque");
                _attaque = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attaque");
                OnAttaqueChanged();
            }
        }
        private global::System.Double _attaque;
        partial void OnAttaqueChanging(global::System.Double value);
        partial void OnAttaqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double defense
        {
            get
            {
                return _defense;
            }
            set
            {
                OnDefenseChanging(value);
                ReportPropertyChanging("defense");
                _defense = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("defense");
                OnDefenseChanged();
            }
        }
        private global::System.Double _defense;
        partial void OnDefenseChanging(global::System.Double value);
        partial void OnDefenseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double pourcent_3
        {
            get
            {
                return _pourcent_3;
            }
            set
            {
                OnPourcent_3Changing(value);
                ReportPropertyChanging("pourcent_3");
                _pourcent_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pourcent_3");
                OnPourcent_3Changed();
            }
        }
        private global::System.Double _pourcent_3;
        partial void OnPourcent_3Changing(global::System.Double value);
        partial void OnPourcent_3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double pourcent_2
        {
            get
            {
                return _pourcent_2;
            }
            set
            {
                OnPourcent_2Changing(value);
                ReportPropertyChanging("pourcent_2");
                _pourcent_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pourcent_2");
                OnPourcent_2Changed();
            }
        }
        private global::System.Double _pourcent_2;
        partial void OnPourcent_2Changing(global::System.Double value);
        partial void OnPourcent_2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double pourcent_1
        {
            get
            {
                return _pourcent_1;
            }
            set
            {
                OnPourcent_1Changing(value);
                ReportPropertyChanging("pourcent_1");
                _pourcent_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pourcent_1");
                OnPourcent_1Changed();
            }
        }
        private global::System.Double _pourcent_1;
        partial void OnPourcent_1Changing(global::System.Double value);
        partial void OnPourcent_1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 total_point
        {
            get
            {
                return _total_point;
            }
            set
            {
                OnTotal_pointChanging(value);
                ReportPropertyChanging("total_point");
                _total_point = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_point");
                OnTotal_pointChanged();
            }
        }
        private global::System.Int32 _total_point;
        partial void OnTotal_pointChanging(global::System.Int32 value);
        partial void OnTotal_pointChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 total_3
        {
            get
            {
                return _total_3;
            }
            set
            {
                OnTotal_3Changing(value);
                ReportPropertyChanging("total_3");
                _total_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_3");
                OnTotal_3Changed();
            }
        }
        private global::System.Int32 _total_3;
        partial void OnTotal_3Changing(global::System.Int32 value);
        partial void OnTotal_3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 reussi_3
        {
            get
            {
                return _reussi_3;
            }
            set
            {
                OnReussi_3Changing(value);
                ReportPropertyChanging("reussi_3");
                _reussi_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("reussi_3");
                OnReussi_3Changed();
            }
        }
        private global::System.Int32 _reussi_3;
        partial void OnReussi_3Changing(global::System.Int32 value);
        partial void OnReussi_3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 total_2
        {
            get
            {
                return _total_2;
            }
            set
            {
                OnTotal_2Changing(value);
                ReportPropertyChanging("total_2");
                _total_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_2");
                OnTotal_2Changed();
            }
        }
        private global::System.Int32 _total_2;
        partial void OnTotal_2Changing(global::System.Int32 value);
        partial void OnTotal_2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 reussi_2
        {
            get
            {
                return _reussi_2;
            }
            set
            {
                OnReussi_2Changing(value);
                ReportPropertyChanging("reussi_2");
                _reussi_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("reussi_2");
                OnReussi_2Changed();
            }
        }
        private global::System.Int32 _reussi_2;
        partial void OnReussi_2Changing(global::System.Int32 value);
        partial void OnReussi_2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 total_1
        {
            get
            {
                return _total_1;
            }
            set
            {
                OnTotal_1Changing(value);
                ReportPropertyChanging("total_1");
                _total_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_1");
                OnTotal_1Changed();
            }
        }
        private global::System.Int32 _total_1;
        partial void OnTotal_1Changing(global::System.Int32 value);
        partial void OnTotal_1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 reussi_1
        {
            get
            {
                return _reussi_1;
            }
            set
            {
                OnReussi_1Changing(value);
                ReportPropertyChanging("reussi_1");
                _reussi_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("reussi_1");
                OnReussi_1Changed();
            }
        }
        private global::System.Int32 _reussi_1;
        partial void OnReussi_1Changing(global::System.Int32 value);
        partial void OnReussi_1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 faute_total
        {
            get
            {
                return _faute_total;
            }
            set
            {
                OnFaute_totalChanging(value);
                ReportPropertyChanging("faute_total");
                _faute_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("faute_total");
                OnFaute_totalChanged();
            }
        }
        private global::System.Int32 _faute_total;
        partial void OnFaute_totalChanging(global::System.Int32 value);
        partial void OnFaute_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double faute_match
        {
            get
            {
                return _faute_match;
            }
            set
            {
                OnFaute_matchChanging(value);
                ReportPropertyChanging("faute_match");
                _faute_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("faute_match");
                OnFaute_matchChanged();
            }
        }
        private global::System.Double _faute_match;
        partial void OnFaute_matchChanging(global::System.Double value);
        partial void OnFaute_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 fautep_total
        {
            get
            {
                return _fautep_total;
            }
            set
            {
                OnFautep_totalChanging(value);
                ReportPropertyChanging("fautep_total");
                _fautep_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fautep_total");
                OnFautep_totalChanged();
            }
        }
        private global::System.Int32 _fautep_total;
        partial void OnFautep_totalChanging(global::System.Int32 value);
        partial void OnFautep_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double fautep_match
        {
            get
            {
                return _fautep_match;
            }
            set
            {
                OnFautep_matchChanging(value);
                ReportPropertyChanging("fautep_match");
                _fautep_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fautep_match");
                OnFautep_matchChanged();
            }
        }
        private global::System.Double _fautep_match;
        partial void OnFautep_matchChanging(global::System.Double value);
        partial void OnFautep_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 rebond_off_total
        {
            get
            {
                return _rebond_off_total;
            }
            set
            {
                OnRebond_off_totalChanging(value);
                ReportPropertyChanging("rebond_off_total");
                _rebond_off_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_off_total");
                OnRebond_off_totalChanged();
            }
        }
        private global::System.Int32 _rebond_off_total;
        partial void OnRebond_off_totalChanging(global::System.Int32 value);
        partial void OnRebond_off_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double rebond_off_match
        {
            get
            {
                return _rebond_off_match;
            }
            set
            {
                OnRebond_off_matchChanging(value);
                ReportPropertyChanging("rebond_off_match");
                _rebond_off_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_off_match");
                OnRebond_off_matchChanged();
            }
        }
        private global::System.Double _rebond_off_match;
        partial void OnRebond_off_matchChanging(global::System.Double value);
        partial void OnRebond_off_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 rebond_def_total
        {
            get
            {
                return _rebond_def_total;
            }
            set
            {
                OnRebond_def_totalChanging(value);
                ReportPropertyChanging("rebond_def_total");
                _rebond_def_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_def_total");
                OnRebond_def_totalChanged();
            }
        }
        private global::System.Int32 _rebond_def_total;
        partial void OnRebond_def_totalChanging(global::System.Int32 value);
        partial void OnRebond_def_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double rebond_def_match
        {
            get
            {
                return _rebond_def_match;
            }
            set
            {
                OnRebond_def_matchChanging(value);
                ReportPropertyChanging("rebond_def_match");
                _rebond_def_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("rebond_def_match");
                OnRebond_def_matchChanged();
            }
        }
        private global::System.Double _rebond_def_match;
        partial void OnRebond_def_matchChanging(global::System.Double value);
        partial void OnRebond_def_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 contre_total
        {
            get
            {
                return _contre_total;
            }
            set
            {
                OnContre_totalChanging(value);
                ReportPropertyChanging("contre_total");
                _contre_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("contre_total");
                OnContre_totalChanged();
            }
        }
        private global::System.Int32 _contre_total;
        partial void OnContre_totalChanging(global::System.Int32 value);
        partial void OnContre_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double contre_match
        {
            get
            {
                return _contre_match;
            }
            set
            {
                OnContre_matchChanging(value);
                ReportPropertyChanging("contre_match");
                _contre_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("contre_match");
                OnContre_matchChanged();
            }
        }
        private global::System.Double _contre_match;
        partial void OnContre_matchChanging(global::System.Double value);
        partial void OnContre_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 interception_total
        {
            get
            {
                return _interception_total;
            }
            set
            {
                OnInterception_totalChanging(value);
                ReportPropertyChanging("interception_total");
                _interception_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("interception_total");
                OnInterception_totalChanged();
            }
        }
        private global::System.Int32 _interception_total;
        partial void OnInterception_totalChanging(global::System.Int32 value);
        partial void OnInterception_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double interception_match
        {
            get
            {
                return _interception_match;
            }
            set
            {
                OnInterception_matchChanging(value);
                ReportPropertyChanging("interception_match");
                _interception_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("interception_match");
                OnInterception_matchChanged();
            }
        }
        private global::System.Double _interception_match;
        partial void OnInterception_matchChanging(global::System.Double value);
        partial void OnInterception_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 balle_perdue_total
        {
            get
            {
                return _balle_perdue_total;
            }
            set
            {
                OnBalle_perdue_totalChanging(value);
                ReportPropertyChanging("balle_perdue_total");
                _balle_perdue_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("balle_perdue_total");
                OnBalle_perdue_totalChanged();
            }
        }
        private global::System.Int32 _balle_perdue_total;
        partial void OnBalle_perdue_totalChanging(global::System.Int32 value);
        partial void OnBalle_perdue_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double balle_perdue_match
        {
            get
            {
                return _balle_perdue_match;
            }
            set
            {
                OnBalle_perdue_matchChanging(value);
                ReportPropertyChanging("balle_perdue_match");
                _balle_perdue_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("balle_perdue_match");
                OnBalle_perdue_matchChanged();
            }
        }
        private global::System.Double _balle_perdue_match;
        partial void OnBalle_perdue_matchChanging(global::System.Double value);
        partial void OnBalle_perdue_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 passe_total
        {
            get
            {
                return _passe_total;
            }
            set
            {
                OnPasse_totalChanging(value);
                ReportPropertyChanging("passe_total");
                _passe_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("passe_total");
                OnPasse_totalChanged();
            }
        }
        private global::System.Int32 _passe_total;
        partial void OnPasse_totalChanging(global::System.Int32 value);
        partial void OnPasse_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double passe_match
        {
            get
            {
                return _passe_match;
            }
            set
            {
                OnPasse_matchChanging(value);
                ReportPropertyChanging("passe_match");
                _passe_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("passe_match");
                OnPasse_matchChanged();
            }
        }
        private global::System.Double _passe_match;
        partial void OnPasse_matchChanging(global::System.Double value);
        partial void OnPasse_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 eval_total
        {
            get
            {
                return _eval_total;
            }
            set
            {
                OnEval_totalChanging(value);
                ReportPropertyChanging("eval_total");
                _eval_total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("eval_total");
                OnEval_totalChanged();
            }
        }
        private global::System.Int32 _eval_total;
        partial void OnEval_totalChanging(global::System.Int32 value);
        partial void OnEval_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double eval_match
        {
            get
            {
                return _eval_match;
            }
            set
            {
                OnEval_matchChanging(value);
                ReportPropertyChanging("eval_match");
                _eval_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("eval_match");
                OnEval_matchChanged();
            }
        }
        private global::System.Double _eval_match;
        partial void OnEval_matchChanging(global::System.Double value);
        partial void OnEval_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 total_match
        {
            get
            {
                return _total_match;
            }
            set
            {
                OnTotal_matchChanging(value);
                ReportPropertyChanging("total_match");
                _total_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_match");
                OnTotal_matchChanged();
            }
        }
        private global::System.Int32 _total_match;
        partial void OnTotal_matchChanging(global::System.Int32 value);
        partial void OnTotal_matchChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_systemes")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_systemes : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_systemes object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="formation_depart">Initial value of the formation_depart property.</param>
        public static DYN_systemes CreateDYN_systemes(global::System.Int32 id, global::System.Int32 formation_depart)
        {
            DYN_systemes dYN_systemes = new DYN_systemes();
            dYN_systemes.id = id;
            dYN_systemes.formation_depart = formation_depart;
            return dYN_systemes;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom
        {
            get
            {
                return _nom;
            }
            set
            {
                OnNomChanging(value);
                ReportPropertyChanging("nom");
                _nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom");
                OnNomChanged();
            }
        }
        private global::System.String _nom;
        partial void OnNomChanging(global::System.String value);
        partial void OnNomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 formation_depart
        {
            get
            {
                return _formation_depart;
            }
            set
            {
                OnFormation_departChanging(value);
                ReportPropertyChanging("formation_depart");
                _formation_depart = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("formation_depart");
                OnFormation_departChanged();
            }
        }
        private global::System.Int32 _formation_depart;
        partial void OnFormation_departChanging(global::System.Int32 value);
        partial void OnFormation_departChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String description
        {
            get
            {
                return _description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("description");
                _description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> duree
        {
            get
            {
                return _duree;
            }
            set
            {
                OnDureeChanging(value);
                ReportPropertyChanging("duree");
                _duree = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("duree");
                OnDureeChanged();
            }
        }
        private Nullable<global::System.Double> _duree;
        partial void OnDureeChanging(Nullable<global::System.Double> value);
        partial void OnDureeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> defense
        {
            get
            {
                return _defense;
            }
            set
            {
                OnDefenseChanging(value);
                ReportPropertyChanging("defense");
                _defense = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("defense");
                OnDefenseChanged();
            }
        }
        private Nullable<global::System.Int32> _defense;
        partial void OnDefenseChanging(Nullable<global::System.Int32> value);
        partial void OnDefenseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                OnTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _type;
        partial void OnTypeChanging(Nullable<global::System.Int32> value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> protection
        {
            get
            {
                return _protection;
            }
            set
            {
                OnProtectionChanging(value);
                ReportPropertyChanging("protection");
                _protection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("protection");
                OnProtectionChanged();
            }
        }
        private Nullable<global::System.Int32> _protection;
        partial void OnProtectionChanging(Nullable<global::System.Int32> value);
        partial void OnProtectionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> scenario
        {
            get
            {
                return _scenario;
            }
            set
            {
                OnScenarioChanging(value);
                ReportPropertyChanging("scenario");
                _scenario = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("scenario");
                OnScenarioChanged();
            }
        }
        private Nullable<global::System.Int32> _scenario;
        partial void OnScenarioChanging(Nullable<global::System.Int32> value);
        partial void OnScenarioChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_trade")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_trade : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_trade object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_trade CreateDYN_trade(global::System.Int32 id)
        {
            DYN_trade dYN_trade = new DYN_trade();
            dYN_trade.id = id;
            return dYN_trade;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idt1
        {
            get
            {
                return _idt1;
            }
            set
            {
                OnIdt1Changing(value);
                ReportPropertyChanging("idt1");
                _idt1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt1");
                OnIdt1Changed();
            }
        }
        private Nullable<global::System.Int32> _idt1;
        partial void OnIdt1Changing(Nullable<global::System.Int32> value);
        partial void OnIdt1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idt2
        {
            get
            {
                return _idt2;
            }
            set
            {
                OnIdt2Changing(value);
                ReportPropertyChanging("idt2");
                _idt2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt2");
                OnIdt2Changed();
            }
        }
        private Nullable<global::System.Int32> _idt2;
        partial void OnIdt2Changing(Nullable<global::System.Int32> value);
        partial void OnIdt2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idt3
        {
            get
            {
                return _idt3;
            }
            set
            {
                OnIdt3Changing(value);
                ReportPropertyChanging("idt3");
                _idt3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt3");
                OnIdt3Changed();
            }
        }
        private Nullable<global::System.Int32> _idt3;
        partial void OnIdt3Changing(Nullable<global::System.Int32> value);
        partial void OnIdt3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> accepte_idt1
        {
            get
            {
                return _accepte_idt1;
            }
            set
            {
                OnAccepte_idt1Changing(value);
                ReportPropertyChanging("accepte_idt1");
                _accepte_idt1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("accepte_idt1");
                OnAccepte_idt1Changed();
            }
        }
        private Nullable<global::System.Int32> _accepte_idt1;
        partial void OnAccepte_idt1Changing(Nullable<global::System.Int32> value);
        partial void OnAccepte_idt1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> accepte_idt2
        {
            get
            {
                return _accepte_idt2;
            }
            set
            {
                OnAccepte_idt2Changing(value);
                ReportPropertyChanging("accepte_idt2");
                _accepte_idt2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("accepte_idt2");
                OnAccepte_idt2Changed();
            }
        }
        private Nullable<global::System.Int32> _accepte_idt2;
        partial void OnAccepte_idt2Changing(Nullable<global::System.Int32> value);
        partial void OnAccepte_idt2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> accepte_idt3
        {
            get
            {
                return _accepte_idt3;
            }
            set
            {
                OnAccepte_idt3Changing(value);
                ReportPropertyChanging("accepte_idt3");
                _accepte_idt3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("accepte_idt3");
                OnAccepte_idt3Changed();
            }
        }
        private Nullable<global::System.Int32> _accepte_idt3;
        partial void OnAccepte_idt3Changing(Nullable<global::System.Int32> value);
        partial void OnAccepte_idt3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
                OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> etat
        {
            get
            {
                return _etat;
            }
            set
            {
                OnEtatChanging(value);
                ReportPropertyChanging("etat");
                _etat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("etat");
                OnEtatChanged();
            }
        }
        private Nullable<global::System.Int32> _etat;
        partial void OnEtatChanging(Nullable<global::System.Int32> value);
        partial void OnEtatChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade_joueur")]
        public EntityCollection<DYN_trade_joueur> DYN_trade_joueur
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_trade_joueur>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_trade_joueur>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade_joueur", value);
                }
            }
        }

        #endregion
    
    }
    
}

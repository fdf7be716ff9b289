using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace WELVIVO
{
    #region Entités

    #region DYN_contrat

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_contrat")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_contrat : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_contrat object.
        /// </summary>
        /// <param name="id_joueur">Initial value of the id_joueur property.</param>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="duree">Initial value of the duree property.</param>
        /// <param name="debut_jour">Initial value of the debut_jour property.</param>
        /// <param name="debut_mois">Initial value of the debut_mois property.</param>
        /// <param name="debut_annee">Initial value of the debut_annee property.</param>
        /// <param name="fin_jour">Initial value of the fin_jour property.</param>
        /// <param name="fin_mois">Initial value of the fin_mois property.</param>
        /// <param name="fin_annee">Initial value of the fin_annee property.</param>
        /// <param name="salaire">Initial value of the salaire property.</param>
        /// <param name="voiture">Initial value of the voiture property.</param>
        /// <param name="logement">Initial value of the logement property.</param>
        /// <param name="statut">Initial value of the statut property.</param>
        /// <param name="responsabilite">Initial value of the responsabilite property.</param>
        /// <param name="promesse">Initial value of the promesse property.</param>
        /// <param name="accepte">Initial value of the accepte property.</param>
        /// <param name="emission_jour">Initial value of the emission_jour property.</param>
        /// <param name="emission_mois">Initial value of the emission_mois property.</param>
        /// <param name="emission_annee">Initial value of the emission_annee property.</param>
        /// <param name="prime">Initial value of the prime property.</param>
        /// <param name="victoire_championnat">Initial value of the victoire_championnat property.</param>
        /// <param name="victoire_coupe">Initial value of the victoire_coupe property.</param>
        /// <param name="clause_liberatoire">Initial value of the clause_liberatoire property.</param>
        /// <param name="liberation_non_qualification_europe">Initial value of the liberation_non_qualification_europe property.</param>
        /// <param name="liberation_relegation">Initial value of the liberation_relegation property.</param>
        /// <param name="augmentation_annuelle">Initial value of the augmentation_annuelle property.</param>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_contrat CreateDYN_contrat(global::System.Int32 id_joueur, global::System.Int32 id_equipe, global::System.Double duree, global::System.Int32 debut_jour, global::System.Int32 debut_mois, global::System.Int32 debut_annee, global::System.Int32 fin_jour, global::System.Int32 fin_mois, global::System.Int32 fin_annee, global::System.Int32 salaire, global::System.Int16 voiture, global::System.Int16 logement, global::System.Int32 statut, global::System.Int32 responsabilite, global::System.Int32 promesse, global::System.Int16 accepte, global::System.Int32 emission_jour, global::System.Int32 emission_mois, global::System.Int32 emission_annee, global::System.Int32 prime, global::System.Int32 victoire_championnat, global::System.Int32 victoire_coupe, global::System.Int64 clause_liberatoire, global::System.Int32 liberation_non_qualification_europe, global::System.Int32 liberation_relegation, global::System.Int32 augmentation_annuelle, global::System.Int32 id)
        {
            DYN_contrat dYN_contrat = new DYN_contrat();
            dYN_contrat.id_joueur = id_joueur;
            dYN_contrat.id_equipe = id_equipe;
            dYN_contrat.duree = duree;
            dYN_contrat.debut_jour = debut_jour;
            dYN_contrat.debut_mois = debut_mois;
            dYN_contrat.debut_annee = debut_annee;
            dYN_contrat.fin_jour = fin_jour;
            dYN_contrat.fin_mois = fin_mois;
            dYN_contrat.fin_annee = fin_annee;
            dYN_contrat.salaire = salaire;
            dYN_contrat.voiture = voiture;
            dYN_contrat.logement = logement;
            dYN_contrat.statut = statut;
            dYN_contrat.responsabilite = responsabilite;
            dYN_contrat.promesse = promesse;
            dYN_contrat.accepte = accepte;
            dYN_contrat.emission_jour = emission_jour;
            dYN_contrat.emission_mois = emission_mois;
            dYN_contrat.emission_annee = emission_annee;
            dYN_contrat.prime = prime;
            dYN_contrat.victoire_championnat = victoire_championnat;
            dYN_contrat.victoire_coupe = victoire_coupe;
            dYN_contrat.clause_liberatoire = clause_liberatoire;
            dYN_contrat.liberation_non_qualification_europe = liberation_non_qualification_europe;
            dYN_contrat.liberation_relegation = liberation_relegation;
            dYN_contrat.augmentation_annuelle = augmentation_annuelle;
            dYN_contrat.id = id;
            return dYN_contrat;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_joueur
        {
            get
            {
                return _id_joueur;
            }
            set
            {
                this.Onid_joueurChanging(value);
                this.ReportPropertyChanging("id_joueur");
                _id_joueur = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_joueur");
                this.Onid_joueurChanged();
            }
        }
        private global::System.Int32 _id_joueur;
        partial void Onid_joueurChanging(global::System.Int32 value);
        partial void Onid_joueurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                this.Onid_equipeChanging(value);
                this.ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_equipe");
                this.Onid_equipeChanged();
            }
        }
        private global::System.Int32 _id_equipe;
        partial void Onid_equipeChanging(global::System.Int32 value);
        partial void Onid_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double duree
        {
            get
            {
                return _duree;
            }
            set
            {
                this.OnduréeChanging(value);
                this.ReportPropertyChanging("duree");
                _duree = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("duree");
                this.OnduréeChanged();
            }
        }
        private global::System.Double _duree;
        partial void OnduréeChanging(global::System.Double value);
        partial void OnduréeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 debut_jour
        {
            get
            {
                return _debut_jour;
            }
            set
            {
                this.Ondebut_jourChanging(value);
                this.ReportPropertyChanging("debut_jour");
                _debut_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_jour");
                this.Ondebut_jourChanged();
            }
        }
        private global::System.Int32 _debut_jour;
        partial void Ondebut_jourChanging(global::System.Int32 value);
        partial void Ondebut_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 debut_mois
        {
            get
            {
                return _debut_mois;
            }
            set
            {
                this.Ondebut_moisChanging(value);
                this.ReportPropertyChanging("debut_mois");
                _debut_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_mois");
                this.Ondebut_moisChanged();
            }
        }
        private global::System.Int32 _debut_mois;
        partial void Ondebut_moisChanging(global::System.Int32 value);
        partial void Ondebut_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 debut_annee
        {
            get
            {
                return _debut_annee;
            }
            set
            {
                this.Ondebut_anneeChanging(value);
                this.ReportPropertyChanging("debut_annee");
                _debut_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_annee");
                this.Ondebut_anneeChanged();
            }
        }
        private global::System.Int32 _debut_annee;
        partial void Ondebut_anneeChanging(global::System.Int32 value);
        partial void Ondebut_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 fin_jour
        {
            get
            {
                return _fin_jour;
            }
            set
            {
                this.Onfin_jourChanging(value);
                this.ReportPropertyChanging("fin_jour");
                _fin_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_jour");
                this.Onfin_jourChanged();
            }
        }
        private global::System.Int32 _fin_jour;
        partial void Onfin_jourChanging(global::System.Int32 value);
        partial void Onfin_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 fin_mois
        {
            get
            {
                return _fin_mois;
            }
            set
            {
                this.Onfin_moisChanging(value);
                this.ReportPropertyChanging("fin_mois");
                _fin_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_mois");
                this.Onfin_moisChanged();
            }
        }
        private global::System.Int32 _fin_mois;
        partial void Onfin_moisChanging(global::System.Int32 value);
        partial void Onfin_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 fin_annee
        {
            get
            {
                return _fin_annee;
            }
            set
            {
                this.Onfin_anneeChanging(value);
                this.ReportPropertyChanging("fin_annee");
                _fin_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_annee");
                this.Onfin_anneeChanged();
            }
        }
        private global::System.Int32 _fin_annee;
        partial void Onfin_anneeChanging(global::System.Int32 value);
        partial void Onfin_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 salaire
        {
            get
            {
                return _salaire;
            }
            set
            {
                this.OnsalaireChanging(value);
                this.ReportPropertyChanging("salaire");
                _salaire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("salaire");
                this.OnsalaireChanged();
            }
        }
        private global::System.Int32 _salaire;
        partial void OnsalaireChanging(global::System.Int32 value);
        partial void OnsalaireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 voiture
        {
            get
            {
                return _voiture;
            }
            set
            {
                this.OnvoitureChanging(value);
                this.ReportPropertyChanging("voiture");
                _voiture = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("voiture");
                this.OnvoitureChanged();
            }
        }
        private global::System.Int16 _voiture;
        partial void OnvoitureChanging(global::System.Int16 value);
        partial void OnvoitureChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 logement
        {
            get
            {
                return _logement;
            }
            set
            {
                this.OnlogementChanging(value);
                this.ReportPropertyChanging("logement");
                _logement = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("logement");
                this.OnlogementChanged();
            }
        }
        private global::System.Int16 _logement;
        partial void OnlogementChanging(global::System.Int16 value);
        partial void OnlogementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 statut
        {
            get
            {
                return _statut;
            }
            set
            {
                this.OnstatutChanging(value);
                this.ReportPropertyChanging("statut");
                _statut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("statut");
                this.OnstatutChanged();
            }
        }
        private global::System.Int32 _statut;
        partial void OnstatutChanging(global::System.Int32 value);
        partial void OnstatutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 responsabilite
        {
            get
            {
                return _responsabilite;
            }
            set
            {
                this.OnresponsabiliteChanging(value);
                this.ReportPropertyChanging("responsabilite");
                _responsabilite = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("responsabilite");
                this.OnresponsabiliteChanged();
            }
        }
        private global::System.Int32 _responsabilite;
        partial void OnresponsabiliteChanging(global::System.Int32 value);
        partial void OnresponsabiliteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 promesse
        {
            get
            {
                return _promesse;
            }
            set
            {
                this.OnpromesseChanging(value);
                this.ReportPropertyChanging("promesse");
                _promesse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("promesse");
                this.OnpromesseChanged();
            }
        }
        private global::System.Int32 _promesse;
        partial void OnpromesseChanging(global::System.Int32 value);
        partial void OnpromesseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 accepte
        {
            get
            {
                return _accepte;
            }
            set
            {
                this.OnaccepteChanging(value);
                this.ReportPropertyChanging("accepte");
                _accepte = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("accepte");
                this.OnaccepteChanged();
            }
        }
        private global::System.Int16 _accepte;
        partial void OnaccepteChanging(global::System.Int16 value);
        partial void OnaccepteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 emission_jour
        {
            get
            {
                return _emission_jour;
            }
            set
            {
                this.Onemission_jourChanging(value);
                this.ReportPropertyChanging("emission_jour");
                _emission_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_jour");
                this.Onemission_jourChanged();
            }
        }
        private global::System.Int32 _emission_jour;
        partial void Onemission_jourChanging(global::System.Int32 value);
        partial void Onemission_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 emission_mois
        {
            get
            {
                return _emission_mois;
            }
            set
            {
                this.Onemission_moisChanging(value);
                this.ReportPropertyChanging("emission_mois");
                _emission_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_mois");
                this.Onemission_moisChanged();
            }
        }
        private global::System.Int32 _emission_mois;
        partial void Onemission_moisChanging(global::System.Int32 value);
        partial void Onemission_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 emission_annee
        {
            get
            {
                return _emission_annee;
            }
            set
            {
                this.Onemission_anneeChanging(value);
                this.ReportPropertyChanging("emission_annee");
                _emission_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_annee");
                this.Onemission_anneeChanged();
            }
        }
        private global::System.Int32 _emission_annee;
        partial void Onemission_anneeChanging(global::System.Int32 value);
        partial void Onemission_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 prime
        {
            get
            {
                return _prime;
            }
            set
            {
                this.OnprimeChanging(value);
                this.ReportPropertyChanging("prime");
                _prime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("prime");
                this.OnprimeChanged();
            }
        }
        private global::System.Int32 _prime;
        partial void OnprimeChanging(global::System.Int32 value);
        partial void OnprimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 victoire_championnat
        {
            get
            {
                return _victoire_championnat;
            }
            set
            {
                this.Onvictoire_championnatChanging(value);
                this.ReportPropertyChanging("victoire_championnat");
                _victoire_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("victoire_championnat");
                this.Onvictoire_championnatChanged();
            }
        }
        private global::System.Int32 _victoire_championnat;
        partial void Onvictoire_championnatChanging(global::System.Int32 value);
        partial void Onvictoire_championnatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 victoire_coupe
        {
            get
            {
                return _victoire_coupe;
            }
            set
            {
                this.Onvictoire_coupeChanging(value);
                this.ReportPropertyChanging("victoire_coupe");
                _victoire_coupe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("victoire_coupe");
                this.Onvictoire_coupeChanged();
            }
        }
        private global::System.Int32 _victoire_coupe;
        partial void Onvictoire_coupeChanging(global::System.Int32 value);
        partial void Onvictoire_coupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 clause_liberatoire
        {
            get
            {
                return _clause_liberatoire;
            }
            set
            {
                this.Onclause_liberatoireChanging(value);
                this.ReportPropertyChanging("clause_liberatoire");
                _clause_liberatoire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("clause_liberatoire");
                this.Onclause_liberatoireChanged();
            }
        }
        private global::System.Int64 _clause_liberatoire;
        partial void Onclause_liberatoireChanging(global::System.Int64 value);
        partial void Onclause_liberatoireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 liberation_non_qualification_europe
        {
            get
            {
                return _liberation_non_qualification_europe;
            }
            set
            {
                this.Onliberation_non_qualification_europeChanging(value);
                this.ReportPropertyChanging("liberation_non_qualification_europe");
                _liberation_non_qualification_europe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("liberation_non_qualification_europe");
                this.Onliberation_non_qualification_europeChanged();
            }
        }
        private global::System.Int32 _liberation_non_qualification_europe;
        partial void Onliberation_non_qualification_europeChanging(global::System.Int32 value);
        partial void Onliberation_non_qualification_europeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 liberation_relegation
        {
            get
            {
                return _liberation_relegation;
            }
            set
            {
                this.Onliberation_relegationChanging(value);
                this.ReportPropertyChanging("liberation_relegation");
                _liberation_relegation = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("liberation_relegation");
                this.Onliberation_relegationChanged();
            }
        }
        private global::System.Int32 _liberation_relegation;
        partial void Onliberation_relegationChanging(global::System.Int32 value);
        partial void Onliberation_relegationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 augmentation_annuelle
        {
            get
            {
                return _augmentation_annuelle;
            }
            set
            {
                this.Onaugmentation_annuelleChanging(value);
                this.ReportPropertyChanging("augmentation_annuelle");
                _augmentation_annuelle = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("augmentation_annuelle");
                this.Onaugmentation_annuelleChanged();
            }
        }
        private global::System.Int32 _augmentation_annuelle;
        partial void Onaugmentation_annuelleChanging(global::System.Int32 value);
        partial void Onaugmentation_annuelleChanged();
    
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_contrat_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_joueur").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_joueur", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #region DYN_contrat_coach

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_contrat_coach")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_contrat_coach : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_contrat_coach object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_contrat_coach CreateDYN_contrat_coach(global::System.Int32 id)
        {
            DYN_contrat_coach dYN_contrat_coach = new DYN_contrat_coach();
            dYN_contrat_coach.id = id;
            return dYN_contrat_coach;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_coach
        {
            get
            {
                return _id_coach;
            }
            set
            {
                this.Onid_coachChanging(value);
                this.ReportPropertyChanging("id_coach");
                _id_coach = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_coach");
                this.Onid_coachChanged();
            }
        }
        private Nullable<global::System.Int32> _id_coach;
        partial void Onid_coachChanging(Nullable<global::System.Int32> value);
        partial void Onid_coachChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                this.Onid_equipeChanging(value);
                this.ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_equipe");
                this.Onid_equipeChanged();
            }
        }
        private Nullable<global::System.Int32> _id_equipe;
        partial void Onid_equipeChanging(Nullable<global::System.Int32> value);
        partial void Onid_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> duree
        {
            get
            {
                return _duree;
            }
            set
            {
                this.OndureeChanging(value);
                this.ReportPropertyChanging("duree");
                _duree = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("duree");
                this.OndureeChanged();
            }
        }
        private Nullable<global::System.Int32> _duree;
        partial void OndureeChanging(Nullable<global::System.Int32> value);
        partial void OndureeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_jour
        {
            get
            {
                return _debut_jour;
            }
            set
            {
                this.Ondebut_jourChanging(value);
                this.ReportPropertyChanging("debut_jour");
                _debut_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_jour");
                this.Ondebut_jourChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_jour;
        partial void Ondebut_jourChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_mois
        {
            get
            {
                return _debut_mois;
            }
            set
            {
                this.Ondebut_moisChanging(value);
                this.ReportPropertyChanging("debut_mois");
                _debut_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_mois");
                this.Ondebut_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_mois;
        partial void Ondebut_moisChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_annee
        {
            get
            {
                return _debut_annee;
            }
            set
            {
                this.Ondebut_anneeChanging(value);
                this.ReportPropertyChanging("debut_annee");
                _debut_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut_annee");
                this.Ondebut_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_annee;
        partial void Ondebut_anneeChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> fin_jour
        {
            get
            {
                return _fin_jour;
            }
            set
            {
                this.Onfin_jourChanging(value);
                this.ReportPropertyChanging("fin_jour");
                _fin_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_jour");
                this.Onfin_jourChanged();
            }
        }
        private Nullable<global::System.Int32> _fin_jour;
        partial void Onfin_jourChanging(Nullable<global::System.Int32> value);
        partial void Onfin_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> fin_mois
        {
            get
            {
                return _fin_mois;
            }
            set
            {
                this.Onfin_moisChanging(value);
                this.ReportPropertyChanging("fin_mois");
                _fin_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_mois");
                this.Onfin_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _fin_mois;
        partial void Onfin_moisChanging(Nullable<global::System.Int32> value);
        partial void Onfin_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> fin_annee
        {
            get
            {
                return _fin_annee;
            }
            set
            {
                this.Onfin_anneeChanging(value);
                this.ReportPropertyChanging("fin_annee");
                _fin_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin_annee");
                this.Onfin_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _fin_annee;
        partial void Onfin_anneeChanging(Nullable<global::System.Int32> value);
        partial void Onfin_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> salaire
        {
            get
            {
                return _salaire;
            }
            set
            {
                this.OnsalaireChanging(value);
                this.ReportPropertyChanging("salaire");
                _salaire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("salaire");
                this.OnsalaireChanged();
            }
        }
        private Nullable<global::System.Int32> _salaire;
        partial void OnsalaireChanging(Nullable<global::System.Int32> value);
        partial void OnsalaireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> accepte
        {
            get
            {
                return _accepte;
            }
            set
            {
                this.OnaccepteChanging(value);
                this.ReportPropertyChanging("accepte");
                _accepte = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("accepte");
                this.OnaccepteChanged();
            }
        }
        private Nullable<global::System.Int32> _accepte;
        partial void OnaccepteChanging(Nullable<global::System.Int32> value);
        partial void OnaccepteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> emission_jour
        {
            get
            {
                return _emission_jour;
            }
            set
            {
                this.Onemission_jourChanging(value);
                this.ReportPropertyChanging("emission_jour");
                _emission_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_jour");
                this.Onemission_jourChanged();
            }
        }
        private Nullable<global::System.Int32> _emission_jour;
        partial void Onemission_jourChanging(Nullable<global::System.Int32> value);
        partial void Onemission_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> emission_mois
        {
            get
            {
                return _emission_mois;
            }
            set
            {
                this.Onemission_moisChanging(value);
                this.ReportPropertyChanging("emission_mois");
                _emission_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_mois");
                this.Onemission_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _emission_mois;
        partial void Onemission_moisChanging(Nullable<global::System.Int32> value);
        partial void Onemission_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> emission_annee
        {
            get
            {
                return _emission_annee;
            }
            set
            {
                this.Onemission_anneeChanging(value);
                this.ReportPropertyChanging("emission_annee");
                _emission_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("emission_annee");
                this.Onemission_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _emission_annee;
        partial void Onemission_anneeChanging(Nullable<global::System.Int32> value);
        partial void Onemission_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> prime
        {
            get
            {
                return _prime;
            }
            set
            {
                this.OnprimeChanging(value);
                this.ReportPropertyChanging("prime");
                _prime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("prime");
                this.OnprimeChanged();
            }
        }
        private Nullable<global::System.Int32> _prime;
        partial void OnprimeChanging(Nullable<global::System.Int32> value);
        partial void OnprimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> victoire_championnat
        {
            get
            {
                return _victoire_championnat;
            }
            set
            {
                this.Onvictoire_championnatChanging(value);
                this.ReportPropertyChanging("victoire_championnat");
                _victoire_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("victoire_championnat");
                this.Onvictoire_championnatChanged();
            }
        }
        private Nullable<global::System.Int32> _victoire_championnat;
        partial void Onvictoire_championnatChanging(Nullable<global::System.Int32> value);
        partial void Onvictoire_championnatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> victoire_coupe
        {
            get
            {
                return _victoire_coupe;
            }
            set
            {
                this.Onvictoire_coupeChanging(value);
                this.ReportPropertyChanging("victoire_coupe");
                _victoire_coupe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("victoire_coupe");
                this.Onvictoire_coupeChanged();
            }
        }
        private Nullable<global::System.Int32> _victoire_coupe;
        partial void Onvictoire_coupeChanging(Nullable<global::System.Int32> value);
        partial void Onvictoire_coupeChanged();
    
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();

        #endregion

    }

    #endregion

    #endregion
}

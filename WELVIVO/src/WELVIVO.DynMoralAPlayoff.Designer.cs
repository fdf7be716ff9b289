#pragma warning disable 1591

namespace WELVIVO
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_joueur_moral")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_joueur_moral : EntityObject
    {
        public static DYN_joueur_moral CreateDYN_joueur_moral(global::System.Int32 id)
        {
            DYN_joueur_moral dYN_joueur_moral = new DYN_joueur_moral();
            dYN_joueur_moral.id = id;
            return dYN_joueur_moral;
        }

        private Nullable<global::System.Int32> _idj;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idj
        {
            get
            {
                return _idj;
            }
            set
            {
                this.ReportPropertyChanging("idj");
                _idj = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idj");
            }
        }

        private global::System.Int32 _id;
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
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        private Nullable<global::System.Int32> _raison;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> raison
        {
            get
            {
                return _raison;
            }
            set
            {
                this.ReportPropertyChanging("raison");
                _raison = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("raison");
            }
        }

        private Nullable<global::System.Int32> _malus;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> malus
        {
            get
            {
                return _malus;
            }
            set
            {
                this.ReportPropertyChanging("malus");
                _malus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("malus");
            }
        }

        private Nullable<global::System.DateTime> _debut;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> debut
        {
            get
            {
                return _debut;
            }
            set
            {
                this.ReportPropertyChanging("debut");
                _debut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("debut");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_moral1", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur", value);
                }
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_messages")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_messages : EntityObject
    {
        public static DYN_messages CreateDYN_messages(global::System.Int32 id, global::System.String auteur, global::System.String sujet, global::System.Int32 lu)
        {
            DYN_messages dYN_messages = new DYN_messages();
            dYN_messages.id = id;
            dYN_messages.auteur = auteur;
            dYN_messages.sujet = sujet;
            dYN_messages.lu = lu;
            return dYN_messages;
        }

        private global::System.Int32 _id;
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
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        private global::System.String _auteur;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String auteur
        {
            get
            {
                return _auteur;
            }
            set
            {
                this.ReportPropertyChanging("auteur");
                _auteur = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("auteur");
            }
        }

        private global::System.String _sujet;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sujet
        {
            get
            {
                return _sujet;
            }
            set
            {
                this.ReportPropertyChanging("sujet");
                _sujet = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("sujet");
            }
        }

        private global::System.String _message;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String message
        {
            get
            {
                return _message;
            }
            set
            {
                this.ReportPropertyChanging("message");
                _message = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("message");
            }
        }

        private Nullable<global::System.DateTime> _date;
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
                this.ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date");
            }
        }

        private global::System.Int32 _lu;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 lu
        {
            get
            {
                return _lu;
            }
            set
            {
                this.ReportPropertyChanging("lu");
                _lu = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("lu");
            }
        }

        private global::System.String _info_comple;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_comple
        {
            get
            {
                return _info_comple;
            }
            set
            {
                this.ReportPropertyChanging("info_comple");
                _info_comple = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("info_comple");
            }
        }

        private Nullable<global::System.Int32> _info2;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info2
        {
            get
            {
                return _info2;
            }
            set
            {
                this.ReportPropertyChanging("info2");
                _info2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info2");
            }
        }

        private Nullable<global::System.Int32> _info3;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info3
        {
            get
            {
                return _info3;
            }
            set
            {
                this.ReportPropertyChanging("info3");
                _info3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info3");
            }
        }

        private Nullable<global::System.Int32> _info4;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info4
        {
            get
            {
                return _info4;
            }
            set
            {
                this.ReportPropertyChanging("info4");
                _info4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info4");
            }
        }

        private Nullable<global::System.Int32> _info5;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info5
        {
            get
            {
                return _info5;
            }
            set
            {
                this.ReportPropertyChanging("info5");
                _info5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info5");
            }
        }

        private Nullable<global::System.Int32> _info6;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info6
        {
            get
            {
                return _info6;
            }
            set
            {
                this.ReportPropertyChanging("info6");
                _info6 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info6");
            }
        }

        private Nullable<global::System.Int32> _info7;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info7
        {
            get
            {
                return _info7;
            }
            set
            {
                this.ReportPropertyChanging("info7");
                _info7 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info7");
            }
        }

        private Nullable<global::System.Int32> _info8;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info8
        {
            get
            {
                return _info8;
            }
            set
            {
                this.ReportPropertyChanging("info8");
                _info8 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info8");
            }
        }

        private Nullable<global::System.Int32> _info9;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info9
        {
            get
            {
                return _info9;
            }
            set
            {
                this.ReportPropertyChanging("info9");
                _info9 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info9");
            }
        }

        private Nullable<global::System.Int32> _type;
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
                this.ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("type");
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_objectifs")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_objectifs : EntityObject
    {
        public static DYN_objectifs CreateDYN_objectifs(global::System.Int32 initial_championnat, global::System.Int32 initial_europe, global::System.Int32 id)
        {
            DYN_objectifs dYN_objectifs = new DYN_objectifs();
            dYN_objectifs.initial_championnat = initial_championnat;
            dYN_objectifs.initial_europe = initial_europe;
            dYN_objectifs.id = id;
            return dYN_objectifs;
        }

        private Nullable<global::System.Int32> _id_equipe;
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
                this.ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_equipe");
            }
        }

        private Nullable<global::System.Int32> _obj_championnat;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> obj_championnat
        {
            get
            {
                return _obj_championnat;
            }
            set
            {
                this.ReportPropertyChanging("obj_championnat");
                _obj_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("obj_championnat");
            }
        }

        private Nullable<global::System.Int32> _obj_europe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> obj_europe
        {
            get
            {
                return _obj_europe;
            }
            set
            {
                this.ReportPropertyChanging("obj_europe");
                _obj_europe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("obj_europe");
            }
        }

        private global::System.Int32 _initial_championnat;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 initial_championnat
        {
            get
            {
                return _initial_championnat;
            }
            set
            {
                this.ReportPropertyChanging("initial_championnat");
                _initial_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("initial_championnat");
            }
        }

        private global::System.Int32 _initial_europe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 initial_europe
        {
            get
            {
                return _initial_europe;
            }
            set
            {
                this.ReportPropertyChanging("initial_europe");
                _initial_europe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("initial_europe");
            }
        }

        private global::System.Int32 _id;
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
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_observer")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_observer : EntityObject
    {
        public static DYN_observer CreateDYN_observer(global::System.Int32 id)
        {
            DYN_observer dYN_observer = new DYN_observer();
            dYN_observer.id = id;
            return dYN_observer;
        }

        private global::System.Int32 _id;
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
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        private Nullable<global::System.Int32> _joueur_id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> joueur_id
        {
            get
            {
                return _joueur_id;
            }
            set
            {
                this.ReportPropertyChanging("joueur_id");
                _joueur_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("joueur_id");
            }
        }

        private Nullable<global::System.Int32> _scout;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> scout
        {
            get
            {
                return _scout;
            }
            set
            {
                this.ReportPropertyChanging("scout");
                _scout = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("scout");
            }
        }

        private Nullable<global::System.DateTime> _date_debut;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date_debut
        {
            get
            {
                return _date_debut;
            }
            set
            {
                this.ReportPropertyChanging("date_debut");
                _date_debut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date_debut");
            }
        }

        private Nullable<global::System.DateTime> _date_fin;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date_fin
        {
            get
            {
                return _date_fin;
            }
            set
            {
                this.ReportPropertyChanging("date_fin");
                _date_fin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date_fin");
            }
        }

        private Nullable<global::System.Int32> _fin;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> fin
        {
            get
            {
                return _fin;
            }
            set
            {
                this.ReportPropertyChanging("fin");
                _fin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("fin");
            }
        }

        private Nullable<global::System.Int32> _equipe_id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> equipe_id
        {
            get
            {
                return _equipe_id;
            }
            set
            {
                this.ReportPropertyChanging("equipe_id");
                _equipe_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("equipe_id");
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_pays")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_pays : EntityObject
    {
        public static DYN_pays CreateDYN_pays(global::System.Int32 id, global::System.String nom_pays, global::System.String nom_habitants, global::System.String abreviation)
        {
            DYN_pays dYN_pays = new DYN_pays();
            dYN_pays.id = id;
            dYN_pays.nom_pays = nom_pays;
            dYN_pays.nom_habitants = nom_habitants;
            dYN_pays.abreviation = abreviation;
            return dYN_pays;
        }

        private global::System.Int32 _id;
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
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        private global::System.String _nom_pays;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nom_pays
        {
            get
            {
                return _nom_pays;
            }
            set
            {
                this.ReportPropertyChanging("nom_pays");
                _nom_pays = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("nom_pays");
            }
        }

        private global::System.String _nom_habitants;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nom_habitants
        {
            get
            {
                return _nom_habitants;
            }
            set
            {
                this.ReportPropertyChanging("nom_habitants");
                _nom_habitants = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("nom_habitants");
            }
        }

        private global::System.String _abreviation;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String abreviation
        {
            get
            {
                return _abreviation;
            }
            set
            {
                this.ReportPropertyChanging("abreviation");
                _abreviation = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("abreviation");
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_playoff_correspondance")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DYN_playoff_correspondance : EntityObject
    {
        public static DYN_playoff_correspondance CreateDYN_playoff_correspondance(global::System.Int32 match_id)
        {
            DYN_playoff_correspondance dYN_playoff_correspondance = new DYN_playoff_correspondance();
            dYN_playoff_correspondance.match_id = match_id;
            return dYN_playoff_correspondance;
        }

        private Nullable<global::System.Int32> _id_championnat;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                this.ReportPropertyChanging("id_championnat");
                _id_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_championnat");
            }
        }

        private global::System.Int32 _match_id;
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
                    this.ReportPropertyChanging("match_id");
                    _match_id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("match_id");
                }
            }
        }

        private Nullable<global::System.Int32> _tour;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                this.ReportPropertyChanging("tour");
                _tour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("tour");
            }
        }

        private Nullable<global::System.Int32> _match;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> match
        {
            get
            {
                return _match;
            }
            set
            {
                this.ReportPropertyChanging("match");
                _match = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("match");
            }
        }

        private Nullable<global::System.Int32> _idm;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idm
        {
            get
            {
                return _idm;
            }
            set
            {
                this.ReportPropertyChanging("idm");
                _idm = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idm");
            }
        }

        private Nullable<global::System.Int32> _conference;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> conference
        {
            get
            {
                return _conference;
            }
            set
            {
                this.ReportPropertyChanging("conference");
                _conference = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("conference");
            }
        }

        private Nullable<global::System.Int32> _annee;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> annee
        {
            get
            {
                return _annee;
            }
            set
            {
                this.ReportPropertyChanging("annee");
                _annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("annee");
            }
        }
    }
}
#pragma warning restore 1591

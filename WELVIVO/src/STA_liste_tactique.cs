/*
 * Entity Framework entity for STA_liste_tactique rows: an int key id and two nullable strings, nom
 * and chemin. Each property changes through the same hook and notification sequence, with an
 * equality short-cut only on id.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_liste_tactique")]
    [DataContract(IsReference=true)]
    public partial class STA_liste_tactique : EntityObject
    {
        #region Entity fields
    
        private int _id;
        private global::System.String _nom;
        /// <summary>
        /// Plain text with no format check. A new object leaves it null until assigned.
        /// </summary>
        private global::System.String _chemin;

        #endregion

    
        /// <summary>
        /// Create a new STA_liste_tactique object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static STA_liste_tactique CreateSTA_liste_tactique(global::System.Int32 id)
        {
            STA_liste_tactique sTA_liste_tactique = new STA_liste_tactique();
            // Sets only the key, so nom and chemin stay null. An id of 0 leaves the setter's body
            // unrun, because the field already holds 0.
            sTA_liste_tactique.id = id;
            return sTA_liste_tactique;
        }

        #region Entity Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // Repeat assignments of the same id are skipped entirely, with no hooks and no
                // notifications.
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
        partial void OnidChanging(int value);
        partial void OnidChanged();
    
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
                OnnomChanging(value);
                ReportPropertyChanging("nom");
                // Nulls pass because of the true argument; the text is not trimmed or checked.
                _nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom");
                OnnomChanged();
            }
        }
        partial void OnnomChanging(global::System.String value);
        partial void OnnomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String chemin
        {
            get
            {
                return _chemin;
            }
            set
            {
                OncheminChanging(value);
                ReportPropertyChanging("chemin");
                // Notifications fire even when the same string is assigned again, because only id
                // has an equality guard.
                _chemin = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("chemin");
                OncheminChanged();
            }
        }
        partial void OncheminChanging(global::System.String value);
        partial void OncheminChanged();

        #endregion

    
    }
}

using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// Classe représentant une action future du match.
    /// </summary>
    [System.Serializable]
    public abstract class ActionFuture
    {
        /// <summary>
        /// Classe du match qui possède l'action future.
        /// </summary>
        private MatchJoue _parent;
        /// <summary>
        /// Classe du match qui possède l'action future.
        /// </summary>
        public MatchJoue Parent { get { return _parent; } set { _parent = value; } }

        /// <summary>
        /// Constructeur de la classe <see cref="ActionFuture"/> class.
        /// </summary>
        /// <param name="parent">Classe du match qui possède l'action future.</param>
        public ActionFuture(MatchJoue parent)
        {
            // The parent match is the object every subclass reads and changes; subclasses
            // dereference it without a null check.
            _parent = parent;
        }

        /// <summary>
        /// Methode virtuelle qui sera par la suite surchargé . 
        /// Methode qui permet de gerer des évènements particuliers en fonction de la méthode étendue
        /// exemple: les positions à changer , les commentaires ,les statistiques à mettre à jour , etc....
        /// </summary>
        public virtual void MettreEnPlaceLAction()
        { 
        }

        /// <summary>
        /// Defaults the get commentaire.
        /// </summary>
        /// <returns>un commentaire bidon</returns>
        protected virtual Commentaire GetCommentaire()
        {

            // Fallback commentary for subclasses that do not supply their own text; it is an empty
            // Commentaire.
            return new Commentaire();
        }
    }
}

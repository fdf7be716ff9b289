using System.Collections.Generic;
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Joue;
namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Classe abstraite qui caractérise une action terminé, tous les arrêts de jeu vont hériter de cette classe, qui permet de mettre en place l'action future juste après cet arrêt de jeu
    /// </summary>
    [System.Serializable]
    public abstract class ActionTerminee
    {
        private bool _isTerminee;
        /// <summary>
        /// determine si l'action est terminée ou non, pour les arrêt de jeu je ne fais rien dans ce cas, car l'arrêt ce fait de toute manière, et dans les cas d'un tir, on la stop dans la simulation de match 
        /// jusqu'à ce qu'il arrive à destination
        /// </summary>
        public bool IsTerminee
        {
            get { return _isTerminee; }
            set { _isTerminee = value; }
        }
        private MatchJoue _parent;
        /// <summary>
        /// Retourne le match que l'on simule
        /// </summary>
        public MatchJoue Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        private List<StatistiquesPendings> _statsPendings;
        /// <summary>
        /// Les statistiques qu'il faut ajouter aux joueurs et aux scores si l'action est terminée
        /// </summary>
        public List<StatistiquesPendings> StatsPendings
        {
            get { return _statsPendings; }
            set { _statsPendings = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_isFini">si l'action est fini ou non </param>
        /// <param name="parent">le match que l'on simule</param>
        public ActionTerminee(bool _isFini , MatchJoue parent)
        {
            this._isTerminee = _isFini;
            this._parent = parent;
            // The list is always created here, so AjouterStatPending and AjouterLesStatistiques
            // can rely on it unless the setter replaces it with null.
            StatsPendings = new List<StatistiquesPendings>();
        }
        /// <summary>
        /// Fait la fin de l'action si l'action n'est pas fini, il peut réaliser un commentaire, ajouter des stats, et faire une action future sinon, il doit normalement toujours en faire un sauf pour les cas qui redonne la balle à l'équipe qui l'a temporairement perdue
        /// </summary>
        /// <returns>L'action future que l'on souhaite</returns>
        public virtual ActionFuture FaireFinAction()
        {
            // The default returns no follow-up action; subclasses that restart play must override
            // this.
            return null;
        }
        /// <summary>
        /// Récupère le commentaire de la fin d'action
        /// </summary>
        /// <returns>Renvoit le commentaire à afficher pour la fin d'action</returns>
        protected virtual Commentaire GetCommentaire()
        {
            return new Commentaire();
        }

        /// <summary>
        /// Méthode pour ajouter des stats lorsque l'action est terminée
        /// </summary>
        public virtual void AjouterLesStatistiques()
        {
            // Each pending entry is applied twice, once to the player's statistics and once to the
            // team score, so an entry added twice is counted twice.
            for (int i = 0; i < StatsPendings.Count; i++)
            {
                this.Parent.AjouterStatistiques(StatsPendings[i].Stats, StatsPendings[i].RangEquipe, StatsPendings[i].IdJoueur , true);
                this.Parent.Score.AjouterStatistiques(StatsPendings[i].RangEquipe, StatsPendings[i].Stats);
            }
        }

        /// <summary>
        /// Méthode pour ajouter des stats à exporter pour les joeurs
        /// </summary>
        /// <param name="_sp">Statistiques sous la forme d'un objet</param>
        public void AjouterStatPending(StatistiquesPendings _sp)
        {
            this._statsPendings.Add(_sp);
        }

        
    }
}

#region Usings
using System.Collections.Generic;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs.Joue;

using BPM2014_METIER.Systemes.ElementsSystemes.Defense;
using Transverse.Helper;
using System.Xml.Serialization;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
#endregion

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    /// <summary>
    /// Elements du système de jeu
    /// </summary>
    [XmlRoot("IElementSysteme", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    public interface IElementSysteme
    {
        /// <summary>
        /// Vrai si le joueur doit posséder le ballon pour réaliser l'action
        /// </summary>
        bool DoitPossederLaBalle { get; set; }

        /// <summary>
        /// Fait réaliser sa tâche au joueur
        /// </summary>
        RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot reqFaitTonBoulot);

        /// <summary>
        /// Recherche les positions choisies sont vers le meilleur angle de tirs possible par l'index et la position de depart selectionnée.
        /// </summary>
        /// <param name="_positionInitiale">La position de depart</param>
        /// <returns>La liste des positions, corigées par des méthodes virtuelles.</returns>
        List<double>[] PositionsEstimees(Position _positionInitiale);
        /// <summary>
        /// Durée de réalisation de l'élément du système.
        /// </summary>
        /// <param name="_positionInitiale">position de depart de l'element du systeme.</param>
        /// <returns>la durée de temps en tick écoulée à retourner à l'objet du systeme en cours</returns>
        int DureeElementEnTicks(Position _positionInitiale);
    }
}

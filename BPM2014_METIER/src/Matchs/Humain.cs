/*
 * Keeps one EtatHumain per tick for a person on court. The list index is the tick: AjouterPosition
 * appends the next entry, and GetEnCours gives the count, which is the index the next entry will
 * take. Readers return a new Position built from the stored one, or (-50, -50) when there is
 * nothing to read. GetPositionFromTicks and GetLastPointRegarde instead log the index error and
 * return null. SupprimerLesXPremiers drops the oldest entries, after which every tick index shifts
 * down by the number removed.
 */
using BPM2014_METIER.Systemes.ElementsSystemes;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Base for anything that records a per-tick position and gaze. Every member is virtual, so
    /// subclasses can change how the history is stored or read.
    /// </summary>
    [Serializable]
    public class Humain
    {
        /// <summary>
        /// List des états tickID, etat
        /// </summary>
        protected List<EtatHumain> _listeDesEtatDeLaPersonne;

        /// <summary>
        /// Constructeur
        /// </summary>
        public Humain()
        {
            // Starts empty, so GetEnCours is 0 and GetLastPosition returns (-50, -50) until the
            // first AjouterPosition.
            _listeDesEtatDeLaPersonne = new List<EtatHumain>();
        }

        /// <summary>
        /// Recupere la position avec le tick
        /// </summary>
        public virtual Position GetPositionFromTicks(int tick)
        {
            Position resultat = null;
            try
            {
                // No bounds check here. A tick outside the list throws, is logged, and the method
                // returns null.
                resultat = new Position(_listeDesEtatDeLaPersonne[tick].PositionOuJeSuis);
            }
            catch (System.Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return resultat;
        }

        /// <summary>
        /// Recupere le point que je regarde avec le tick
        /// </summary>
        public virtual Position GetPointRegardeFromTicks(int tick)
        {
            Position resultat = null;
            try
            {
                // A tick at or beyond Count returns (-50, -50), but a negative tick still throws
                // and yields null.
                if (_listeDesEtatDeLaPersonne.Count > tick)
                {
                    resultat = new Position(_listeDesEtatDeLaPersonne[tick].PointQueJeRegarde);
                }
                else
                {
                    resultat = new Position(-50, -50);
                }
            }
            catch (System.Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return resultat;
        }

        /// <summary>
        /// Ajoute une position
        /// </summary>
        /// <param name="_positionActuelle"></param>
        /// <param name="_positionQueJeRegarde"></param>
        public virtual void AjouterPosition(Position _positionActuelle, Position _positionQueJeRegarde)
        {
            // Both positions are wrapped in new Position objects before being stored.
            _listeDesEtatDeLaPersonne.Add(new EtatHumain(new Position(_positionActuelle), new Position(_positionQueJeRegarde)));
        }

        /// <summary>
        /// Recupere la derniere position
        /// </summary>
        /// <returns></returns>
        public virtual Position GetLastPosition()
        {
            Position resultat = null;
            try
            {
                // An empty history returns (-50, -50) rather than null.
                if (_listeDesEtatDeLaPersonne.Count > 0)
                {
                    resultat = new Position(_listeDesEtatDeLaPersonne[_listeDesEtatDeLaPersonne.Count - 1].PositionOuJeSuis);
                }
                else
                {
                    resultat = new Position(-50, -50);
                }
            }
            catch (System.Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return resultat;
        }

        /// <summary>
        /// Recupere le last point que je regarde
        /// </summary>
        /// <returns></returns>
        public virtual Position GetLastPointRegarde()
        {
            Position resultat = null;
            try
            {
                // With an empty history this reads index -1, which throws, is logged, and returns
                // null.
                resultat = new Position(_listeDesEtatDeLaPersonne[_listeDesEtatDeLaPersonne.Count - 1].PointQueJeRegarde);
            }
            catch (System.Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return resultat;
        }

        /// <summary>
        /// Recupere l'element tick en cours
        /// </summary>
        /// <returns></returns>
        public virtual int GetEnCours()
        {
            // With three entries this returns 3, which is also the tick index of the next
            // AjouterPosition.
            return _listeDesEtatDeLaPersonne.Count;
        }

        /// <summary>
        /// Supprimer les X premier
        /// </summary>
        /// <param name="nbASupprimer"></param>
        public virtual void SupprimerLesXPremiers(int nbASupprimer)
        {
            try
            {
                // List.RemoveRange rejects a count larger than the list or negative before
                // removing anything, so on that error the list stays unchanged and the error is
                // logged.
                _listeDesEtatDeLaPersonne.RemoveRange(0, nbASupprimer);
            }
            catch (System.Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

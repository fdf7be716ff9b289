using System;
using System.Reflection;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using MemoireLangue;
namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// Action future de type suite d'interception .
    /// </summary>
    [Serializable]
    public class SuiteInterception : ActionFuture
    {
        /// <summary>
        /// Le numero du joueur qui à fait l'interception (de 1 à 7)
        /// </summary>
        public int JoueurQuiFaitLInterception { get; set; }

        /// <summary>
        /// Le rang de l equipe du joueur qui à fait l'interception (0 ou 1 )
        /// </summary>
        public int RangEquipeDuJoueurQuiFaitLInterception { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuiteInterception"/> class.
        /// </summary>
        /// <param name="_parent">Le _parent.</param>
        public SuiteInterception(MatchJoue _parent)
            : base(_parent)
        {
        }

        /// <summary>
        /// Methode qui sera surchargé pour definir les actions particulieres de mise en place de la suite d'interception
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            // The order matters: positions are restored first, a system is chosen, objectives are
            // cleared, and only then are the new objectives queued, so the clear step never wipes
            // them.
            try
            {
                //1 gerer les positions de balle et des joueurs
                GererPositions();

                //2 Chercher un systeme à appliquer
                Systeme systeme_choisi = Parent.ChercherUnSystemeAAppliquer();

                //3 tout le monde remet ses objectifs à zero
                Parent.RemettreAZeroLesObjectifsDesJoueurs();

                //4 Mettre en place les objectifs spécifiques des joueurs
                if (JoueurQuiFaitLInterception != 1)
                {
                    //4.2 Le joueur qui fait l'interception n'est pas le libero
                    string guid_passe = Guid.NewGuid().ToString();


                    //4.1 le joueur qui note l'intercption attend
                    Position position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[JoueurQuiFaitLInterception - 1].GetLastPosition());
                    // Player numbers run from 1 to 7 while the Joueurs array is zero based, hence
                    // the minus one; player 1, at index 0, is the libero.
                    Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[JoueurQuiFaitLInterception - 1].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreAvecBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 500,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );

                    //4.1.1 le joueur qui note l'intercption passe à 1

                    Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[JoueurQuiFaitLInterception - 1].AjouterObjectifARealiser(new ObjectifARealiser()
                    {
                        ElementDESystemeAAccomplir =
                            new Passe() { DestinatairePasse = 1, GuidPasse = guid_passe, VitessePasse = 1 },
                        EstAtteint = false,
                        PositionAAtteindre = position_joueur_du_rebond
                    }
                        );

                    //4.2 le libero attend
                    position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[0].GetLastPosition());
                    // The libero waits 2000 ms without the ball, longer than the passer's 500 ms
                    // wait, so it is already waiting when the pass is sent.
                    Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreSansBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 2000,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );

                    //4.2.1 le libero prend la passe
                    Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new ReceptionPasse() { ExpediteurPasse = JoueurQuiFaitLInterception, GuidPasse = guid_passe, VitessePasse = 1 },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );
                }
                else
                {   //4.3 le joueur qui fait l'interception est le libero 

                    //Joueur ayant fait l'interception
                    Position position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[0].GetLastPosition());
                    // When the libero made the interception, no pass is needed; it only holds the
                    // ball for 350 ms before the ball is brought up.
                    Parent.Equipes[RangEquipeDuJoueurQuiFaitLInterception].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreAvecBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 350,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );
                }

                //5 Mettre en place la monte de balle
                Parent.MettreEnPlaceLaMonteeDeBalle(systeme_choisi);

                //6 remettre le match en cours
                Parent.EtatDuMatch = MatchJoue.CONSTANTE_AUCUN_EVT;
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining steps, and the match state is then not set
                // back to en_cours.
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #region "Gere les positions"

        /// <summary>
        /// Remet la balle et les joueurs dans leurs positions precedentes.
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // Only one cycle is replayed after an interception, unlike the defensive rebound,
                // which uses the length of the ball's path.
                RemettreJoueursALaMemePosition(1);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        #endregion


        #region "Modification des objets pour recréer la suite d'interception "
        /// <summary>
        /// Remet la balle et les joueurs dans les mêmes positions que celles avant l'interception
        /// </summary>
        /// <param name="nb_cycles">Le nb_cycles.</param>
        private void RemettreJoueursALaMemePosition(int nb_cycles)
        {
            try
            {
                // The second argument is true here and false for the defensive rebound.
                Position.RemettreToutLeMondeALaMemePosition(nb_cycles, true, Parent);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        #endregion
    }
}

/*
 * Sets up a baseline restart for the team holding the ball. It uses the same made-basket position
 * constants as RemiseEnJeuApresTirReussi and the same full mirroring when IsDroite is false, so
 * both classes place players identically. MettreEnPlaceLAction picks a Systeme.
 * InitialiserLaRemiseEnJeu clears objectives, queues a move-wait-pass chain on Joueurs[3] and a
 * move-wait-receive chain on Joueurs[0] sharing one pass GUID, and then calls
 * MettreEnPlaceLaMonteeDeBalle. Exceptions are logged through Monitoring with the type and method
 * name and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    [Serializable]
    public class RemiseEnJeuFond : ActionFuture
    {
        public RemiseEnJeuFond(Joue.MatchJoue _parent)
            : base(_parent)
        {
        }
        /// <summary>
        /// The Systeme must exist before setup because it is passed to MettreEnPlaceLaMonteeDeBalle
        /// at the end. EtatDuMatch is set to 0 even if setup fails internally, because
        /// InitialiserLaRemiseEnJeu catches its own exceptions.
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            try
            {
                Systeme sys = Parent.ChercherUnSystemeAAppliquer();
                InitialiserLaRemiseEnJeu(sys);
                this.Parent.EtatDuMatch = 0;
            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }

        private void InitialiserLaRemiseEnJeu(Systeme _systemeAAppliquer)
        {
            try
            {

                // This reset step is placed before any objective is added, so it does not reach
                // the chains built below.
                this.Parent.RemettreAZeroLesObjectifsDesJoueurs();
                #region CALCULS D'EMPLACEMENTS
                // These are the made-basket constants; the sideline restart uses
                // POSITION_REMISE_EN_JEU_COTE instead.
                Position posMilieux = new Position(Positions_CONSTANTES.POSITION_REMISE_EN_JEU_PANIER_MARQUE);
                Position posMeneur = new Position(Positions_CONSTANTES.POSITION_MENEUR_REMISE_EN_JEU_PANIER_MARQUE);

                //Si la balle est à gauche, on inverse tout !
                if (!this.Parent.IsDroite())
                {
                    // Whole-coordinate mirroring with InverserCoordonnees when IsDroite is false;
                    // with IsDroite true the constants are used as they are.
                    posMilieux = Match.InverserCoordonnees(posMilieux,false);
                    posMeneur = Match.InverserCoordonnees(posMeneur, false);
                }

                int rangEquipeQuiALaBalle = this.Parent.GetRangEquipeQuiALaBalle();
                // Shared by the Passe and the ReceptionPasse below; a new value per restart keeps
                // this pass distinct from others.
                string guidPasse = Guid.NewGuid().ToString();
                #endregion

                //***************************
                //Milieu de terrain de l'équipe qui a la balle > Chercher à aller proche pour faire une remise en jeu
                //***************************
                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[3].AjouterObjectifARealiser(new ObjectifARealiser()
                {
                    ElementDESystemeAAccomplir = new DeplacementOffensifAvecBallon()
                    {
                        UnCommentaireEstIlPossible = false,
                        PositionAAtteindre = posMilieux,
                        PuisJeAllerDehors = true,
                        VitesseDeDeplacement = 4
                    },
                    EstAtteint = false
                    ,
                    PositionAAtteindre = posMilieux

                });

                //Milieu de terrain
                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[3].AjouterObjectifARealiser(new ObjectifARealiser()
                {
                    ElementDESystemeAAccomplir = new AttendreAvecBallon()
                    {
                        AttenteEffectueeEnMs = 0,
                        IsAttenteStricte = true,
                        DureeAttenteEnMs = 250 + this.Parent.Aleatoire.Next(0, 500)
                    },
                    EstAtteint = false,
                    PositionAAtteindre = posMilieux
                });

                // Third step for Joueurs[3], after the move with PuisJeAllerDehors true and the
                // 250 to 749 ms strict wait. DestinatairePasse 1 is one above the receiver's index
                // 0, matching ExpediteurPasse 4 for the sender at index 3 below; change both
                // together.
                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[3].AjouterObjectifARealiser(new ObjectifARealiser()
                {
                    ElementDESystemeAAccomplir = new Passe()
                    {
                        GuidPasse = guidPasse,
                        DestinatairePasse = 1,
                        VitessePasse = 1
                    },
                    EstAtteint = false,
                    PositionAAtteindre = posMilieux
                });

                //Meneur de jeu

                //***************************
                //Meneur de jeu
                //***************************

                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                {
                    ElementDESystemeAAccomplir = new DeplacementOffensifSansBallon()
                    {
                        IsMonteeDeBalle = true,
                        EvenementsAFaireAuDebutDeLAction =
                            new List<Event>() { new StopperLeDefilementDuTemps() },
                        PositionAAtteindre = posMeneur,
                        PuisJeAllerDehors = false,
                        VitesseDeDeplacement = 3
                    },
                    EstAtteint = false,
                    PositionAAtteindre = posMeneur
                });

                // The receiver's strict wait of 10000 to 10799 ms sits between its move to
                // posMeneur and the reception.
                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                {
                    ElementDESystemeAAccomplir = new AttendreSansBallon()
                    {
                        IsMonteeDeBalle = true,
                        AttenteEffectueeEnMs = 0,
                        IsAttenteStricte = true,
                        DureeAttenteEnMs = 10000 + this.Parent.Aleatoire.Next(0, 800)
                    },
                    EstAtteint = false,
                    PositionAAtteindre = posMeneur
                });

                // Reset24Secondes and RemettreTempsADefiler run after the reception and answer the
                // StopperLeDefilementDuTemps attached to the start of the receiver's move.
                this.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                {

                    ElementDESystemeAAccomplir = new ReceptionPasse()
                    {
                        IsMonteeDeBalle = true,
                        GuidPasse = guidPasse,
                        EvenementsAFaireALaFinDeLAction =
                            new List<Event>() { new Reset24Secondes() ,
                        new RemettreTempsADefiler()},
                        NombreIterations = 0,
                        ExpediteurPasse = 4,
                        VitessePasse = 1
                    },
                    EstAtteint = false,
                    PositionAAtteindre = posMeneur
                });

                // Called once both chains are queued, with the Systeme picked in
                // MettreEnPlaceLAction.
                this.Parent.MettreEnPlaceLaMonteeDeBalle(_systemeAAppliquer);
            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

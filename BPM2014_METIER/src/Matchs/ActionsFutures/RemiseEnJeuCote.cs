/*
 * Sets up a sideline restart for the team holding the ball; Faute.GererPositions creates it when
 * the defending team's foul count is 4 or less. The flow matches the other inbound classes.
 * MettreEnPlaceLAction picks a Systeme, and InitialiserLaRemiseEnJeu clears objectives, places two
 * positions, and queues a move-wait-pass chain on Joueurs[3] and a move-wait-receive chain on
 * Joueurs[0], linked by one pass GUID. It then calls MettreEnPlaceLaMonteeDeBalle. This class
 * differs in its position constants and in its mirroring call and side test. Errors are logged and
 * not rethrown.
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
    public class RemiseEnJeuCote : ActionFuture
    {
        public RemiseEnJeuCote(Joue.MatchJoue _parent)
            : base(_parent)
        {
        }
        /// <summary>
        /// The Systeme is chosen before the objectives are built and is passed unchanged into
        /// InitialiserLaRemiseEnJeu. That method catches its own exceptions, so EtatDuMatch is
        /// still set to 0 after a failed setup; only a throw from ChercherUnSystemeAAppliquer
        /// prevents it.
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

                // Must come before the AjouterObjectifARealiser calls below so that it cannot act
                // on the chains this method builds.
                this.Parent.RemettreAZeroLesObjectifsDesJoueurs();
                #region CALCULS D'EMPLACEMENTS
                Position posMilieux = new Position(Positions_CONSTANTES.POSITION_REMISE_EN_JEU_COTE);
                Position posMeneur = new Position(Positions_CONSTANTES.POSITION_MENEUR_REMISE_EN_JEU_COTE);

                //Si la balle est à droite, on inverse tout !
                if (this.Parent.IsDroite())
                {
                    // Mirroring happens when IsDroite is true, the reverse of the made-basket and
                    // baseline restarts, and uses InverserCoordonneesX instead of
                    // InverserCoordonnees. Both positions go through the same call to keep passer
                    // and receiver on one side.
                    posMilieux = Match.InverserCoordonneesX(posMilieux,false);
                    posMeneur = Match.InverserCoordonneesX(posMeneur, false);
                }

                int rangEquipeQuiALaBalle = this.Parent.GetRangEquipeQuiALaBalle();
                // One GUID per restart, given to both the Passe below and the receiver's
                // ReceptionPasse; that shared value is what links the two objectives.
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
                    EstAtteint = false,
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

                // The pass is queued after the move to posMilieux and a strict wait of 250 to 749
                // ms. DestinatairePasse 1 and the receiver's ExpediteurPasse 4 are one above the
                // indices of Joueurs[0] and Joueurs[3], the same one-based offset Faute uses with
                // JoueurQuiFaitLaFaute - 1.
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

                // The receiver waits 10000 to 10799 ms (Next(0, 800) gives 0 to 799) before its
                // reception objective.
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

                // The end events Reset24Secondes and RemettreTempsADefiler answer the
                // StopperLeDefilementDuTemps attached to the start of this player's move, so the
                // two event lists bracket the inbound.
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

                // Runs after all six objectives are queued, with the Systeme chosen in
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

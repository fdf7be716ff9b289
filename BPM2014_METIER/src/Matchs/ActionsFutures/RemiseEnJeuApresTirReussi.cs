/*
 * Sets up the restart after a made basket for the team now holding the ball. MettreEnPlaceLAction
 * picks a Systeme from the match and hands it to InitialiserLaRemiseEnJeu. That method clears the
 * players' objectives, mirrors two fixed positions to the ball's side and queues two ordered
 * chains: Joueurs[3] goes to the inbound spot, waits briefly and passes, while Joueurs[0] moves
 * up, waits and receives. A pass GUID shared by both chains pairs them, and the Systeme then goes
 * to MettreEnPlaceLaMonteeDeBalle. Errors are logged through Monitoring and are not rethrown.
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
    public class RemiseEnJeuApresTirReussi : ActionFuture
    {
        public RemiseEnJeuApresTirReussi(Joue.MatchJoue _parent)
            : base(_parent)
        {
        }
        /// <summary>
        /// EtatDuMatch becomes 0 only after setup returns. InitialiserLaRemiseEnJeu catches its own
        /// errors, so a failure inside it still ends with EtatDuMatch at 0, whereas an exception
        /// from ChercherUnSystemeAAppliquer skips both the setup and the assignment.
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

                // Called before anything is queued; placed after the AjouterObjectifARealiser
                // calls, it would act on the new objectives as well.
                this.Parent.RemettreAZeroLesObjectifsDesJoueurs();
                Position posMilieux = new Position(Positions_CONSTANTES.POSITION_REMISE_EN_JEU_PANIER_MARQUE);
                Position posMeneur = new Position(Positions_CONSTANTES.POSITION_MENEUR_REMISE_EN_JEU_PANIER_MARQUE);

                //Si la balle est à gauche, on inverse tout !
                if (!this.Parent.IsDroite())
                {
                    // Both positions are mirrored together so passer and receiver stay on the same
                    // half; when IsDroite returns true the constants are used unchanged.
                    posMilieux = Match.InverserCoordonnees(posMilieux, false);
                    posMeneur = Match.InverserCoordonnees(posMeneur, false);
                }

                int rangEquipeQuiALaBalle = this.Parent.GetRangEquipeQuiALaBalle();
                // A new GUID per restart, set on both the Passe of Joueurs[3] and the
                // ReceptionPasse of Joueurs[0]; the matching values link the two ends of the pass.
                string guidPasse = Guid.NewGuid().ToString();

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

                // Queued third, after the move to posMilieux and a strict wait of 250 to 749 ms
                // (Next(0, 500) gives 0 to 499). DestinatairePasse 1 goes with the receiver
                // Joueurs[0], and ExpediteurPasse 4 below goes with the sender Joueurs[3]: each is
                // the array index plus one, so change both if either player changes.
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

                // The receiver's strict wait is 10000 to 10799 ms, much longer than the passer's
                // 250 to 749 ms.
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

                // Reset24Secondes and RemettreTempsADefiler run at the end of the reception and
                // pair with the StopperLeDefilementDuTemps event attached to the start of this
                // player's move, so the two event lists bracket the whole inbound.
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

                this.Parent.MettreEnPlaceLaMonteeDeBalle(_systemeAAppliquer);
            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

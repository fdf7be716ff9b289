using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using CONSTANTES.Systemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// Une équipe d'un match joué en direct : ses joueurs (les cinq premiers sur le terrain, les
    /// remplaçants ensuite), ses tactiques (défense, durée de possession, formation) et les
    /// instants, en temps écoulé, de ses derniers changements de tactique.
    /// </summary>
    [Serializable]
    public class EquipeMatchJoue : EquipeMatch
    {
        #region Attributs

        public JoueurMatchJoue[] Joueurs { get; set; }

        /// <summary>
        /// Rang de l'équipe dans le match (0 domicile, 1 extérieur).
        /// </summary>
        public int RangEquipe { get; set; }

        /// <summary>
        /// Type de jeu de l'équipe (DYN_equipe.type_jeu).
        /// </summary>
        public int TypeJeu { get; set; }

        /// <summary>
        /// Défense en place, une valeur de Defenses_CONSTANTES.
        /// </summary>
        public int TypeDefense { get; set; }

        /// <summary>
        /// Durée des possessions voulue : 0 courte, 1 moyenne, 2 longue.
        /// </summary>
        public int DureePossession { get; set; }

        /// <summary>
        /// Formation de départ des systèmes (Systemes_CONSTANTES.TYPE_FORMATION_*).
        /// </summary>
        public int Type_formation { get; set; }

        public int DistanceTirs { get; set; }

        public int DernierChangementDefense { get; set; }
        public int PasserToutTerrain { get; set; }
        public int DernierChangementPossession { get; set; }
        public int DernierTempsMort { get; set; }

        /// <summary>
        /// Les tirs réussis de l'équipe (LastAction : poste du tireur 1 à 5 et type de tir).
        /// </summary>
        public ArrayList DerniersTirsReussis { get; set; }

        // Couleurs gardées en ARGB comme dans DYN_equipe.
        private int _couleurMaillot;
        private int _couleurText;

        public System.Windows.Media.Color CouleurMaillot
        {
            get { return CouleurFromArgb(_couleurMaillot); }
            set { _couleurMaillot = ArgbFromCouleur(value); }
        }

        public System.Windows.Media.Color CouleurText
        {
            get { return CouleurFromArgb(_couleurText); }
            set { _couleurText = ArgbFromCouleur(value); }
        }

        #endregion

        /// <summary>
        /// Construit l'équipe à partir de l'équipe et des joueurs lus en base, dans l'ordre de la
        /// composition : les cinq premiers commencent le match et défendent chacun sur le poste de
        /// leur rang. A domicile l'équipe porte sa couleur home, à l'extérieur sa couleur away.
        /// </summary>
        public EquipeMatchJoue(Equipe _equipe, Coach _coach, List<Joueur> _joueurs, int _rangEquipe)
            : base(_equipe, _coach)
        {
            try
            {
                RangEquipe = _rangEquipe;
                TypeJeu = _equipe.type_jeu;
                TypeDefense = Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN;
                DureePossession = 1;
                Type_formation = Systemes_CONSTANTES.TYPE_FORMATION_MODERNE;
                DerniersTirsReussis = new ArrayList();
                if (_rangEquipe == (int)Match.Rangs.RANG_EQUIPE_HOME)
                {
                    _couleurMaillot = _equipe.couleur_home;
                    _couleurText = _equipe.couleur_away;
                }
                else
                {
                    _couleurMaillot = _equipe.couleur_away;
                    _couleurText = _equipe.couleur_home;
                }

                NbJoueur = _joueurs.Count;
                Joueurs = new JoueurMatchJoue[NbJoueur];
                for (int i = 0; i < NbJoueur; i++)
                {
                    Joueurs[i] = new JoueurMatchJoue(_joueurs[i], i < 5 ? 1 : 0, this);
                    Joueurs[i].NumeroMaillot = i + 4;
                    Joueurs[i].PressingValue = 80;
                    if (i < 5)
                    {
                        Joueurs[i].DefenseurPoste = i + 1;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #region Recherches

        /// <summary>
        /// Rang (0 pour le premier) du joueur dans l'équipe, -1 s'il n'y est pas.
        /// </summary>
        public int RechercherRangJoueurAPartirDeLId(int idJoueur)
        {
            for (int i = 0; i < NbJoueur; i++)
            {
                if (Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == idJoueur)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Id du joueur à ce rang (0 pour le premier), 0 hors de l'équipe.
        /// </summary>
        public int RechercherIdJoueurAPartirDuRang(int rang)
        {
            if (rang >= 0 && rang < NbJoueur)
            {
                return Joueurs[rang].ObjetJoueur.EtatCivil.IdJoueur;
            }
            return 0;
        }

        /// <summary>
        /// Rang (0 à 4) du joueur sur le terrain qui défend sur le poste adverse donné (1 à 5) ;
        /// à défaut celui du même rang.
        /// </summary>
        public int RechercherRangJoueurQuiDefendSur(int poste)
        {
            for (int i = 0; i < 5; i++)
            {
                if (Joueurs[i].DefenseurPoste == poste)
                {
                    return i;
                }
            }
            return poste - 1;
        }

        #endregion

        /// <summary>
        /// Garde un tir réussi : le poste du tireur (1 à 5) et son type (0 trois points, 1 deux
        /// points, 2 pénétration, 3 intérieur).
        /// </summary>
        public void AjouterTir(int rangJoueur, int typeTir)
        {
            DerniersTirsReussis.Add(new LastAction(rangJoueur, typeTir));
        }

        /// <summary>
        /// Après que ce joueur a pris un autre poste à défendre, le joueur sur le terrain qui le
        /// défendait déjà prend le poste que plus personne ne défend, pour que chaque attaquant
        /// reste défendu par un seul joueur.
        /// </summary>
        public void VerifierDefense(int idJoueur)
        {
            try
            {
                int rang = RechercherRangJoueurAPartirDeLId(idJoueur);
                if (rang < 0 || rang > 4)
                {
                    return;
                }
                for (int i = 0; i < 5; i++)
                {
                    if (i != rang && Joueurs[i].DefenseurPoste == Joueurs[rang].DefenseurPoste)
                    {
                        for (int poste = 1; poste <= 5; poste++)
                        {
                            bool libre = true;
                            for (int j = 0; j < 5; j++)
                            {
                                if (Joueurs[j].DefenseurPoste == poste)
                                {
                                    libre = false;
                                }
                            }
                            if (libre)
                            {
                                Joueurs[i].DefenseurPoste = poste;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Evaluation des joueurs, puis de l'équipe comme leur somme.
        /// </summary>
        public override void CalculerEvaluation(bool victoire)
        {
            Stats._Eval = 0;
            for (int j = 0; j < NbJoueur; j++)
            {
                Joueurs[j].CalculerEvaluation();
                Stats._Eval += Joueurs[j].Stats.Eval;
            }
        }

        private static System.Windows.Media.Color CouleurFromArgb(int argb)
        {
            return System.Windows.Media.Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        private static int ArgbFromCouleur(System.Windows.Media.Color c)
        {
            return (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
        }
    }
}

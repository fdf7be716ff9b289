using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014.Modules.systemes
{
    /// <summary>
    /// Trajectoire de la balle d'un système : les objectifs qui demandent la balle donnent, pour leur
    /// attaquant, les images (de debut à fin) où il la tient ; la balle suit alors ce joueur, va en
    /// ligne droite d'un porteur au suivant entre deux de ces périodes (la passe), reste au premier
    /// porteur avant et au dernier après.
    /// </summary>
    public class SynchronisationBalle
    {
        private class Possession
        {
            public int Joueur;
            public int Debut;
            public int Fin;
        }

        private readonly List<Possession> _possessions = new List<Possession>();

        public void AjouterObjectif(ObjectifARealiser objectif, int debut, int fin, Position depart, int joueur)
        {
            if (fin >= debut)
                _possessions.Add(new Possession { Joueur = joueur, Debut = debut, Fin = fin });
        }

        public void MettreLesPositionsDeLaBalle(VisualiserSysteme visu)
        {
            List<Possession> liste = _possessions.OrderBy(p => p.Debut).ToList();
            if (liste.Count == 0) return;

            int derniere = liste.Max(p => p.Fin);
            for (int image = 0; image <= derniere && image < visu.X_B.Length; image++)
            {
                Possession avant = liste.LastOrDefault(p => p.Debut <= image);
                if (avant == null)
                {
                    Placer(visu, image, liste[0].Joueur, liste[0].Debut);
                }
                else if (image <= avant.Fin)
                {
                    Placer(visu, image, avant.Joueur, image);
                }
                else
                {
                    Possession apres = liste.FirstOrDefault(p => p.Debut > image);
                    if (apres == null)
                    {
                        Placer(visu, image, avant.Joueur, avant.Fin);
                    }
                    else
                    {
                        double t = (double)(image - avant.Fin) / (apres.Debut - avant.Fin);
                        visu.X_B[image] = visu.X[avant.Joueur][avant.Fin] + t * (visu.X[apres.Joueur][apres.Debut] - visu.X[avant.Joueur][avant.Fin]);
                        visu.Y_B[image] = visu.Y[avant.Joueur][avant.Fin] + t * (visu.Y[apres.Joueur][apres.Debut] - visu.Y[avant.Joueur][avant.Fin]);
                    }
                }
            }
            visu.encours[0] = Math.Min(derniere, visu.X_B.Length - 1);
        }

        private static void Placer(VisualiserSysteme visu, int image, int joueur, int imageJoueur)
        {
            visu.X_B[image] = visu.X[joueur][imageJoueur];
            visu.Y_B[image] = visu.Y[joueur][imageJoueur];
        }
    }
}

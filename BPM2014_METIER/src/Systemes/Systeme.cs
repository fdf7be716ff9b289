#region Usings
using System;
using System.IO;
using System.Xml.Serialization;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense;
using BPM2014_METIER.Matchs.Joue;
using System.Reflection;

#endregion

namespace BPM2014_METIER.Systemes
{
    /// <summary>
    /// Système de jeu : ensemble d’actions dont l’objectif final est de finir le système par un tir
    /// </summary>
    /// 
    [Serializable()]
    [XmlRoot("Systeme", Namespace = "BPM2014_METIER.Systemes", IsNullable = false)]
    public class Systeme
    {
        /// <summary>
        /// Constructeur du système
        /// </summary>
        public Systeme()
        {
            // Created here so a new system starts with a sequence object; XML deserialization
            // replaces it through the setter when "ls" is present.
            ListeSequencesSysteme = new SequenceSysteme();
        }

        /// <summary>
        /// Liste des objectifs par joueurs pour le système
        /// </summary>
        [XmlElement("ls")]
        public SequenceSysteme ListeSequencesSysteme { get; set; }

        /// <summary>
        /// Nom du système
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Type de défense lors du lancement du système
        /// </summary>
        public int TypeDeDefense { get; set; }

        /// <summary>
        /// Formation initiale pour le lancement du système (2-3,1-5,3-2,5-1)
        /// </summary>
        public int FormationDepart { get; set; }

        /// <summary>
        /// Indique le premier numéro de séquence attaque du système
        /// </summary>
        public int IdSysteme { get; set; }

        /// <summary>
        /// Type de la défense : zone ou individuelle
        /// </summary>
        public int Protection { get; set; }

        /// <summary>
        /// Joueur qui doit faire le tir ou la pénétration
        /// </summary>
        public int JoueurQuiTire{ get; set; }

        /// <summary>
        /// tir extérieur (1), troisPts (0), interieur (3) ou Pénétration (2)
        /// </summary>
        public int TypeDeFinDuSysteme { get; set; }

        #region Fichier XML

        /// <summary>
        /// sauvegarde le systéme dans un fichier xml
        /// </summary>
        public void SaveToXML()
        {
            try
            {
                // Waits in half-second steps until the file is no longer locked; there is no
                // timeout, so a lock that is never released blocks the caller forever.
                while ( Transverse.Helper.Files.IsFileLocked(new FileInfo("tactiques\\systemes\\" + Nom + ".xml")))
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(0.5));

                XmlSerializer serializer = new XmlSerializer(typeof(Systeme));
                // The file name is built from Nom as is, under a relative folder, so it depends on
                // the current directory and on Nom being a valid file name.
                TextWriter textWriter = new StreamWriter("tactiques\\systemes\\" + Nom + ".xml", false);
                serializer.Serialize(textWriter, this);
                textWriter.Flush();
                textWriter.Close();
            }
            catch (Exception e)
            {
                // Any failure, including a missing folder, is only logged; the caller gets no
                // signal that the save did not happen.
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        #endregion

        /// <summary>
        /// Renvoie la durée du système de base
        /// </summary>
        /// <returns>la durée en ticks de la séquence</returns>
        public int GetDureeSystemeBase()
        {
            try
            {
                // Size 6 so players are indexed 1 to 5 directly; slot 0 is never filled and stays
                // 0.
                int[] listeTempsJoueurs = new int[6];
                for (int i = 1; i < 6; i++)
                {
                    listeTempsJoueurs[i] = GetDureeSystemeBaseFromJoueur(i);
                }
                // Starts from player 1, then scans every slot including the unused 0, which can
                // never win because durations are not below 0 here.
                int length = listeTempsJoueurs[1];
                for (int i = 0; i < 6; i++)
                {
                    if (listeTempsJoueurs[i] > length)
                        length = listeTempsJoueurs[i];
                }
                // The system lasts as long as its slowest player, e.g. players at 40, 55, 30, 0,
                // 20 ticks give 55.
                return length;

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
                // A failure reads as a zero-length system rather than an error.
                return 0;
            }
        }

        /// <summary>
        /// Renvoi le temps calculé en fonction des valeurs en dures pré-définit à partir de l'id d'un joueur
        /// </summary>
        public int GetDureeSystemeBaseFromJoueur(int _joueur)
        {
            //Le nombre total de tick du système
            int nbTickTotal = 0;

            // A player with no objectives throws on index 0 and is logged, so the duration
            // returned for that player is 0.
            try
            {
                //la position de depart est par default celle qui est en premier index.
                Position posDepart = ListeSequencesSysteme.ObjectifsJoueurs[_joueur][0].PositionAAtteindre;

                //Pour tout les objectifs dans la séquence du joueur
                for (int i = 0; i < ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count; i++)
                {
                    //On ajoute aplication de la fonction virtuelle qui change de comportement suivant l'element du systeme.
                    nbTickTotal += ListeSequencesSysteme.ObjectifsJoueurs[_joueur][i].ElementDESystemeAAccomplir.DureeElementEnTicks(posDepart);
                    //on met à jour la position de depart à chaque element de systeme.
                    posDepart = ListeSequencesSysteme.ObjectifsJoueurs[_joueur][i].PositionAAtteindre;
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            // If a later objective fails, the ticks summed so far are still returned.
            return nbTickTotal;
        }

        /// <summary>
        /// Renvoi le premier objectif d'un joueur
        /// </summary>
        /// <param name="_joueur">id du joueur a critiquer</param>
        /// <returns></returns>
        public ObjectifARealiser GetFirstObjectif(int _joueur)
        {
            // Throws if the player has no objectives; nothing is caught here.
            return ListeSequencesSysteme.ObjectifsJoueurs[_joueur][0];
        }

        /// <summary>
        /// Renvoi le dernier objectif d'un joueur
        /// </summary>
        /// <param name="_joueur">id du joueur a critiquer</param>
        /// <returns></returns>
        public ObjectifARealiser GetLastObjectif(int _joueur)
        {
            // Throws on an empty list; callers below rely on every player keeping at least one
            // objective.
            return ListeSequencesSysteme.ObjectifsJoueurs[_joueur][ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count - 1];
        }

        /// <summary>
        /// suppprime le dernier objectif d'un joueur
        /// </summary>
        /// <param name="_joueur">id du joueur a critiquer</param>
        public void SupprimerLastObjectif(int _joueur)
        {
            // Removal keeps passes and receptions paired: deleting one end also strips the partner
            // player back through the matching end.
            try
            {
                //dans le cas où il est possible de supprimer des objectifs
                if (ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count > 1)
                {
                    //récupération du dernier objectif joueur
                    int lastInt = ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count - 1;

                    //vérification si le systéme contient une passe
                    if (ListeSequencesSysteme.ObjectifsJoueurs[_joueur][lastInt].ElementDESystemeAAccomplir is Passe)
                    {
                        //récupération du joueur destinataire de la passe
                        int joueurIndex = ((Passe)ListeSequencesSysteme.ObjectifsJoueurs[_joueur][lastInt].ElementDESystemeAAccomplir).DestinatairePasse;
                        // The receiver's later objectives are removed first, because they depend
                        // on the ball arriving.
                        ObjectifARealiser lastOtherJoueur;

                        //récupération de l'action du destinataire
                        lastOtherJoueur = GetLastObjectif(joueurIndex);

                        //tanque ce n'est point une reception de passe
                        while (!(lastOtherJoueur.ElementDESystemeAAccomplir is ReceptionPasse))
                        {
                            //pour le recursive jusqu'a supprimer
                            SupprimerLastObjectif(joueurIndex);
                            // The recursive call never empties a list below one entry, so if no
                            // reception is found before the first objective, this loop never ends.
                            lastOtherJoueur = GetLastObjectif(joueurIndex);
                        }
                        // Always true after the loop; it removes the matching reception itself.
                        if (lastOtherJoueur.ElementDESystemeAAccomplir is ReceptionPasse)
                        {
                            // This reception points back at the current player's pass, so it is
                            // removed directly; the outer removal below takes the pass.
                            ListeSequencesSysteme.ObjectifsJoueurs[joueurIndex].RemoveAt(ListeSequencesSysteme.ObjectifsJoueurs[joueurIndex].Count - 1);
                        }
                        //on ré-assigne pour la recursion
                        lastOtherJoueur = GetLastObjectif(joueurIndex);
                    }
                    //vérification si le systéme contient une reception de passe.
                    else if (ListeSequencesSysteme.ObjectifsJoueurs[_joueur][lastInt].ElementDESystemeAAccomplir is ReceptionPasse)
                    {
                        //on correspond la reception en tant que passe
                        int joueurIndex = ((ReceptionPasse)ListeSequencesSysteme.ObjectifsJoueurs[_joueur][lastInt].ElementDESystemeAAccomplir).ExpediteurPasse;
                        // Mirror case: the sender's objectives after its pass are unwound, then
                        // the pass itself.
                        ObjectifARealiser lastOtherJoueur = GetLastObjectif(joueurIndex);

                        //jusqu'a que se ne sois pas une passe
                        while (!(lastOtherJoueur.ElementDESystemeAAccomplir is Passe))
                        {
                            //on supprime de facon recusif
                            SupprimerLastObjectif(joueurIndex);
                            // Same risk as above: without a pass in the sender's list beyond index
                            // 0, the loop does not end.
                            lastOtherJoueur = GetLastObjectif(joueurIndex);
                        }
                        // Always true after the loop; it removes the matching pass.
                        if (lastOtherJoueur.ElementDESystemeAAccomplir is Passe)
                        {
                            ListeSequencesSysteme.ObjectifsJoueurs[joueurIndex].RemoveAt(ListeSequencesSysteme.ObjectifsJoueurs[joueurIndex].Count - 1);
                        }
                        //on ré-assigne pour la recursion
                        lastOtherJoueur = GetLastObjectif(joueurIndex);
                    }
                    //on supprime l'action du joueur courant
                    if (ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count > 1)
                    {
                        // Count is read again because the recursive calls may already have removed
                        // this player's last objective.
                        var actionJoueur = ListeSequencesSysteme.ObjectifsJoueurs[_joueur][ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count - 1];
                        // Removing the final shot clears the recorded shooter and finish type.
                        if (actionJoueur.ElementDESystemeAAccomplir is Tir || actionJoueur.ElementDESystemeAAccomplir is Penetration)
                        {
                            //changement des valeurs envoyé dans le systéme par le récupération d'objectif de tir/pénétration
                            JoueurQuiTire = 0;
                            // -1 marks that no finish type is set.
                            TypeDeFinDuSysteme = -1;
                        }
                        // Also refreshes lastInt, although nothing reads it afterwards.
                        ListeSequencesSysteme.ObjectifsJoueurs[_joueur].RemoveAt(lastInt = ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count - 1);
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Défini la position où l'on rajoute un objectif pour un joueur
        /// </summary>
        /// <param name="JoueurChoisi">Numéro du joueur concerné</param>
        /// <param name="objectifARealiser">objectif à ajouter à la séquence du joueur pour le système</param>
        public void AjouterObjectifToJoueur(int JoueurChoisi, ObjectifARealiser objectifARealiser)
        {
            try
            {
                //le systéme ajoute l'objectif à la suite.
                ListeSequencesSysteme.ObjectifsJoueurs[JoueurChoisi].Add(objectifARealiser);

                //si l'element de systéme est un tir ou une pénétration, on change les données du systéme pour l'envoyer au sequenceur de tir
                //Le sequenceur de tir se basera sur les données propre de du systéme et on se servira de se fameu sequenceur pour ajouter la forme du tir.
                if (objectifARealiser.ElementDESystemeAAccomplir is Tir || objectifARealiser.ElementDESystemeAAccomplir is Penetration)
                {
                    // The last shot or penetration added wins; any earlier shooter is overwritten.
                    JoueurQuiTire = JoueurChoisi;
                    //par default c'est un tir exterieur.
                    TypeDeFinDuSysteme = 1;

                    //changement de la valeur du systéme pour l'envoyer au sequenceur
                    if (objectifARealiser.ElementDESystemeAAccomplir is Penetration)
                    {
                        // Penetration is checked before the shot cast, so the cast below only ever
                        // applies to Tir.
                        TypeDeFinDuSysteme = 2;

                    }
                    else
                    {
                        Tir _tir = ((Tir)objectifARealiser.ElementDESystemeAAccomplir);

                        // Three-point is tested before interior; a position matching neither keeps
                        // the exterior default of 1.
                        if (_tir.IsTroisPts(objectifARealiser.PositionAAtteindre, false))
                        {
                            TypeDeFinDuSysteme = 0;
                        }
                        else if (_tir.IsTirInterieur(objectifARealiser.PositionAAtteindre, false))
                            TypeDeFinDuSysteme = 3;
                    }
                }
            }
            catch (Exception e)
            {
                // The objective stays added even if the shot classification throws.
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}

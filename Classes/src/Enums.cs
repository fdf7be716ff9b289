/*
 * Declares the integer-backed enumerations the other classes share: game and report states,
 * languages, packet kinds, game kinds and report kinds. Each Serialisation subclass tags itself
 * with a TypePaquet member, and Probleme keeps a TypePb and an EtatPb.
 */
using System;

namespace Classes {
    public enum Etat {
        attente = 0,
        enCours = 1,
        fini = 2,
        arrete = 3,
    }

    /// <summary>
    /// Probleme writes these values to the database by name through ToString, so renaming a member
    /// changes what is stored.
    /// </summary>
    public enum EtatPb {
        non_lu = 0,
        non_recu = 1,
        recevable = 2,
    }

    public enum Languages {
        FRANCAIS = 0,
        ANGLAIS = 1,
        ALLEMAND = 2,
        ITALIEN = 3,
        ESPAGNOL = 4,
    }

    /// <summary>
    /// SerialisationMessage is tagged MsgChat and SerialisationChat is tagged Chat.
    /// </summary>
    public enum TypePaquet {
        Aucun = 0,
        Partie = 1,
        Joueur = 2,
        Refresh = 3,
        Message = 4,
        String = 5,
        Reponse = 6,
        Ami = 7,
        Probleme = 8,
        Chat = 9,
        MsgChat = 10,
        ListeClassement = 11,
        Classement = 12,
        NouveauMatch = 13,
        InfosMatch = 14,
    }

    public enum TypePartie {
        defaut = 0,
        egality = 1,
        carriere = 2,
        Carriere_joueur = 3,
        Creation_club = 4,
        Carriere_coach = 5,
    }

    public enum TypePb {
        insultes = 0,
        spam = 1,
        triche = 2,
        deconnexion = 3,
        autre = 4,
    }
}

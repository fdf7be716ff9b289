namespace BPM2014 {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ailier n°1.
        /// </summary>
        internal static string POSTE_AILIER_1 {
            get {
                return ResourceManager.GetString("POSTE_AILIER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrière.
        /// </summary>
        internal static string POSTE_ARRIERE {
            get {
                return ResourceManager.GetString("POSTE_ARRIERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrière n°1.
        /// </summary>
        internal static string POSTE_ARRIERE_1 {
            get {
                return ResourceManager.GetString("POSTE_ARRIERE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intérieur.
        /// </summary>
        internal static string POSTE_INTERIEUR {
            get {
                return ResourceManager.GetString("POSTE_INTERIEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intérieur n°1.
        /// </summary>
        internal static string POSTE_INTERIEUR_1 {
            get {
                return ResourceManager.GetString("POSTE_INTERIEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Meneur.
        /// </summary>
        internal static string POSTE_MENEUR {
            get {
                return ResourceManager.GetString("POSTE_MENEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Meneur n°1.
        /// </summary>
        internal static string POSTE_MENEUR_1 {
            get {
                return ResourceManager.GetString("POSTE_MENEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pivot.
        /// </summary>
        internal static string POSTE_PIVOT {
            get {
                return ResourceManager.GetString("POSTE_PIVOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pivot n°1.
        /// </summary>
        internal static string POSTE_PIVOT_1 {
            get {
                return ResourceManager.GetString("POSTE_PIVOT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La composition de votre équipe.
        /// </summary>
        internal static string PREMATCH_COMPOSITION {
            get {
                return ResourceManager.GetString("PREMATCH_COMPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La présentation du match.
        /// </summary>
        internal static string PREMATCH_PRES {
            get {
                return ResourceManager.GetString("PREMATCH_PRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réunion pré-match.
        /// </summary>
        internal static string PREMATCH_RENCONTRE {
            get {
                return ResourceManager.GetString("PREMATCH_RENCONTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La cinq de départ.
        /// </summary>
        internal static string PREMATCH_START {
            get {
                return ResourceManager.GetString("PREMATCH_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les joueurs cibles à suivre en priorité.
        /// </summary>
        internal static string PREMATCH_STATS {
            get {
                return ResourceManager.GetString("PREMATCH_STATS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La tactique principale pour ce match.
        /// </summary>
        internal static string PREMATCH_TACTIQUE {
            get {
                return ResourceManager.GetString("PREMATCH_TACTIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1ère Rencontre.
        /// </summary>
        internal static string PREMIERE_RENCONTRE {
            get {
                return ResourceManager.GetString("PREMIERE_RENCONTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom ?.
        /// </summary>
        internal static string PRENOM_NEW_COACH {
            get {
                return ResourceManager.GetString("PRENOM_NEW_COACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lire l&apos;article sommaire.
        /// </summary>
        internal static string PRESSE_BOUTON_SOMMAIRE {
            get {
                return ResourceManager.GetString("PRESSE_BOUTON_SOMMAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lire l&apos;article à la une.
        /// </summary>
        internal static string PRESSE_BOUTON_UNE {
            get {
                return ResourceManager.GetString("PRESSE_BOUTON_UNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Journal.
        /// </summary>
        internal static string PRESSE_JOURNAL {
            get {
                return ResourceManager.GetString("PRESSE_JOURNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez une date.
        /// </summary>
        internal static string PRESSE_LABEL_CHOIX_DATE {
            get {
                return ResourceManager.GetString("PRESSE_LABEL_CHOIX_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} prend le dessus !.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_GRAND_ECART0 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_GRAND_ECART0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Malgré les airs, {0} s&apos;incline !.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_GRAND_ECART1 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_GRAND_ECART1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} bat {1} nettement !.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_MOYEN_ECART0 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_MOYEN_ECART0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} marque son territoire sur le plancher face à {0}.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_MOYEN_ECART1 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_MOYEN_ECART1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} déplace {0} sur un écart à sens unique.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_MOYEN_ECART2 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_MOYEN_ECART2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} bat {1} d&apos;un rien !.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_PETIT_ECART0 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_PETIT_ECART0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {1} s&apos;incline de peu contre {0}.
        /// </summary>
        internal static string PRESSE_TITRE_MATCH_PETIT_ECART1 {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_MATCH_PETIT_ECART1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sommaire.
        /// </summary>
        internal static string PRESSE_TITRE_SOMMAIRE {
            get {
                return ResourceManager.GetString("PRESSE_TITRE_SOMMAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prêt/fin.
        /// </summary>
        internal static string PRET_FIN_ABREV {
            get {
                return ResourceManager.GetString("PRET_FIN_ABREV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention risque blessure !.
        /// </summary>
        internal static string PROBLEME_COMPOSITION {
            get {
                return ResourceManager.GetString("PROBLEME_COMPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention vous avez des joueurs bléssés dans votre équipe type.
        /// </summary>
        internal static string PROBLEME_COMPOSITION_1 {
            get {
                return ResourceManager.GetString("PROBLEME_COMPOSITION_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention quota recrutement dépassé !.
        /// </summary>
        internal static string PROBLEME_QUOTA_RECRUTEMENT {
            get {
                return ResourceManager.GetString("PROBLEME_QUOTA_RECRUTEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention votre équipe dépasse le quota de joueurs étant arrivés via promesse ou contrat pour cette saison.
        /// </summary>
        internal static string PROBLEME_QUOTA_RECRUTEMENT_1 {
            get {
                return ResourceManager.GetString("PROBLEME_QUOTA_RECRUTEMENT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolonger les contrats.
        /// </summary>
        internal static string PROLONGER_CONTRAT {
            get {
                return ResourceManager.GetString("PROLONGER_CONTRAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La promesse est envisageable si l&apos;IQ du joueur dépasse 10.
        /// </summary>
        internal static string PROMESSE_10 {
            get {
                return ResourceManager.GetString("PROMESSE_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_15 {
            get {
                return ResourceManager.GetString("PROMESSE_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_20 {
            get {
                return ResourceManager.GetString("PROMESSE_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_25 {
            get {
                return ResourceManager.GetString("PROMESSE_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_30 {
            get {
                return ResourceManager.GetString("PROMESSE_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_35 {
            get {
                return ResourceManager.GetString("PROMESSE_35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse sont remplies.
        /// </summary>
        internal static string PROMESSE_40 {
            get {
                return ResourceManager.GetString("PROMESSE_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions pour une promesse ne sont pas remplies.
        /// </summary>
        internal static string PROMESSE_AUCUNE {
            get {
                return ResourceManager.GetString("PROMESSE_AUCUNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promu en {0}.
        /// </summary>
        internal static string PROMU {
            get {
                return ResourceManager.GetString("PROMU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Proposer contrat.
        /// </summary>
        internal static string PROPOSER_CONTRAT {
            get {
                return ResourceManager.GetString("PROPOSER_CONTRAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pts Clt..
        /// </summary>
        internal static string PTS_CLASSEMENT {
            get {
                return ResourceManager.GetString("PTS_CLASSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C.
        /// </summary>
        internal static string PTS_CONTRE {
            get {
                return ResourceManager.GetString("PTS_CONTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à P.
        /// </summary>
        internal static string PTS_POUR {
            get {
                return ResourceManager.GetString("PTS_POUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La qualification en playoff.
        /// </summary>
        internal static string QUALIFICATION_PLAYOFF {
            get {
                return ResourceManager.GetString("QUALIFICATION_PLAYOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quart n°1 NBA.
        /// </summary>
        internal static string QUART_NBA_0 {
            get {
                return ResourceManager.GetString("QUART_NBA_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quart n°2 NBA.
        /// </summary>
        internal static string QUART_NBA_1 {
            get {
                return ResourceManager.GetString("QUART_NBA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter nbamanager.
        /// </summary>
        internal static string QUIT {
            get {
                return ResourceManager.GetString("QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette action mettra fin à votre partie.
        ///
        ///Souhaitez réellement quittez ?.
        /// </summary>
        internal static string QUIT_CONFIRMATION {
            get {
                return ResourceManager.GetString("QUIT_CONFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette action mettra fin à votre partie en ligne.
        ///
        ///Souhaitez réellement quittez ?.
        /// </summary>
        internal static string QUIT_CONFIRMATION_2 {
            get {
                return ResourceManager.GetString("QUIT_CONFIRMATION_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quota ligue..
        /// </summary>
        internal static string QUOTA_LIGUE {
            get {
                return ResourceManager.GetString("QUOTA_LIGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durant la phase régulière vous pourrez uniquement recruter au poste {0}.
        /// </summary>
        internal static string QUOTA_LIGUE_1 {
            get {
                return ResourceManager.GetString("QUOTA_LIGUE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligue ou poste.
        /// </summary>
        internal static string QUOTA_LIGUE_LABEL {
            get {
                return ResourceManager.GetString("QUOTA_LIGUE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Illimité.
        /// </summary>
        internal static string QUOTA_UNLIMITED {
            get {
                return ResourceManager.GetString("QUOTA_UNLIMITED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Nous n&apos;avons pas eu l&apos;occasion de croiser votre équipe depuis votre dernière prise de poste.&quot;.
        /// </summary>
        internal static string RAPPORT_AUCUN {
            get {
                return ResourceManager.GetString("RAPPORT_AUCUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;L&apos;observation de notre équipe ne nous a pas permis d&apos;y relever des progrès.&quot;.
        /// </summary>
        internal static string RAPPORT_AUCUN_1 {
            get {
                return ResourceManager.GetString("RAPPORT_AUCUN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Notre dernier rapport demandait à l&apos;équipe de revoir sa copie.&quot; - &quot;Nous pouvons dire que vous avez fait avancer les choses dans le bon sens qui sera apprécié par la direction&quot;..
        /// </summary>
        internal static string RAPPORT_BLE {
            get {
                return ResourceManager.GetString("RAPPORT_BLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Notre dernier rapport portait de sérieuses lacunes dans l’organisation et le management de l’équipe.&quot; - .
        /// </summary>
        internal static string RAPPORT_DEBUT {
            get {
                return ResourceManager.GetString("RAPPORT_DEBUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Vous n&apos;avez malheureusement pas su faire évoluer l&apos;état de l&apos;équipe en bonne voie.&quot;.
        /// </summary>
        internal static string RAPPORT_FIN {
            get {
                return ResourceManager.GetString("RAPPORT_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Notre dernier rapport portait de sérieuses lacunes dans l’organisation.&quot;.
        /// </summary>
        internal static string RAPPORT_I_0 {
            get {
                return ResourceManager.GetString("RAPPORT_I_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Nous pouvons dire que l&apos;équipe s’est bien organisée, et il en ressort un groupe commençant à prendre ses marques&quot;.
        /// </summary>
        internal static string RAPPORT_I_2 {
            get {
                return ResourceManager.GetString("RAPPORT_I_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Nous pouvons dire que vous faîtes partie des meilleurs entraîneurs de cette division&quot;.
        /// </summary>
        internal static string RAPPORT_I_3 {
            get {
                return ResourceManager.GetString("RAPPORT_I_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Votre équipe n&apos;avait pas envie de lutter face à l&apos;immense machine de guerre que vous avez devant vous &quot;.
        /// </summary>
        internal static string RAPPORT_I_4 {
            get {
                return ResourceManager.GetString("RAPPORT_I_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Notre dernier rapport indiquait de relever la tête, mais les joueurs perçoivent un entraîneur en grandes difficultées dans la gestion de l&apos;équipe.&quot;.
        /// </summary>
        internal static string RAPPORT_OBSERVATION {
            get {
                return ResourceManager.GetString("RAPPORT_OBSERVATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Observez à {0} la masse salariale des équipes du championnat pour la saison {1}.
        /// </summary>
        internal static string RAPPORT_SALAIRE {
            get {
                return ResourceManager.GetString("RAPPORT_SALAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (Salaire moyen {0} / Salaire médian {1}).
        /// </summary>
        internal static string RAPPORT_SALAIRE_1 {
            get {
                return ResourceManager.GetString("RAPPORT_SALAIRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avec une masse salariale de {0}$ [{1}].
        /// </summary>
        internal static string RAPPORT_SALAIRE_11 {
            get {
                return ResourceManager.GetString("RAPPORT_SALAIRE_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez pas sélectionné d&apos;équipe!.
        /// </summary>
        internal static string RECHERCHER_CLUB_ERREUR_SELECTION {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_ERREUR_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demander une postulation via votre agent me permet de postuler en délégant le traitement de mes demandes à mon agent..
        /// </summary>
        internal static string RECHERCHER_CLUB_INFO {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du championnat.
        /// </summary>
        internal static string RECHERCHER_CLUB_NOM_CHAMPIONNAT {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_NOM_CHAMPIONNAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;équipe.
        /// </summary>
        internal static string RECHERCHER_CLUB_NOM_EQUIPE {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_NOM_EQUIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre postulation a été prise en compte.
        /// </summary>
        internal static string RECHERCHER_CLUB_POSTULATION_OK {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_POSTULATION_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Postuler via votre agent à la place actuel.
        /// </summary>
        internal static string RECHERCHER_CLUB_POSTULER {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_POSTULER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher un club.
        /// </summary>
        internal static string RECHERCHER_CLUB_TITRE {
            get {
                return ResourceManager.GetString("RECHERCHER_CLUB_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur rookie.
        /// </summary>
        internal static string RECOMPENSE_ROOKIE {
            get {
                return ResourceManager.GetString("RECOMPENSE_ROOKIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} rookie avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSE_ROOKIE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSE_ROOKIE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur sixième homme.
        /// </summary>
        internal static string RECOMPENSES_6HOMME {
            get {
                return ResourceManager.GetString("RECOMPENSES_6HOMME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} sixième homme avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_6HOMME_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_6HOMME_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur cinq majeur (Première équipe).
        /// </summary>
        internal static string RECOMPENSES_CINQ1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} première équipe est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Première équipe) de la journée.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_JOURNEE {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_JOURNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} première équipe de la journée est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_JOURNEE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_JOURNEE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Première équipe) du mois de {0}.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_MOIS {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_MOIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} première équipe du mois de {1} est composé de: {2}.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_MOIS_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_MOIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Première équipe) de la semaine.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_SEMAINE {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_SEMAINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} première équipe de la semaine est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ1_SEMAINE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ1_SEMAINE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur cinq majeur (Deuxième équipe).
        /// </summary>
        internal static string RECOMPENSES_CINQ2 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} deuxième équipe est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Deuxième équipe) de la journée.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_JOURNEE {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_JOURNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} deuxième équipe de la journée est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_JOURNEE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_JOURNEE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Deuxième équipe) du mois de {0}.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_MOIS {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_MOIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} deuxième équipe du mois de {1} est composé de: {2}.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_MOIS_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_MOIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Deuxième équipe) de la semaine.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_SEMAINE {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_SEMAINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} deuxième équipe de la semaine est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ2_SEMAINE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ2_SEMAINE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur cinq majeur (Troisième équipe).
        /// </summary>
        internal static string RECOMPENSES_CINQ3 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} troisième équipe est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ3_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Troisième équipe) de la journée.
        /// </summary>
        internal static string RECOMPENSES_CINQ3_JOURNEE {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3_JOURNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} troisième équipe de la journée est composé de: {1}.
        /// </summary>
        internal static string RECOMPENSES_CINQ3_JOURNEE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3_JOURNEE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du cinq majeur (Troisième équipe) du mois de {0}.
        /// </summary>
        internal static string RECOMPENSES_CINQ3_MOIS {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3_MOIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le cinq majeur du {0} troisième équipe du mois de {1} est composé de: {2}.
        /// </summary>
        internal static string RECOMPENSES_CINQ3_MOIS_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_CINQ3_MOIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur défenseur.
        /// </summary>
        internal static string RECOMPENSES_DEFENSEUR {
            get {
                return ResourceManager.GetString("RECOMPENSES_DEFENSEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur défenseur avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_DEFENSEUR_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_DEFENSEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur joueur de moins de 22 ans.
        /// </summary>
        internal static string RECOMPENSES_JEUNE {
            get {
                return ResourceManager.GetString("RECOMPENSES_JEUNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur joueur de moins de 22 ans avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_JEUNE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_JEUNE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP de la saison.
        /// </summary>
        internal static string RECOMPENSES_MVP_ANNEE {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_ANNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP de la saison avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_ANNEE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_ANNEE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP de la conférence Est de la saison.
        /// </summary>
        internal static string RECOMPENSES_MVP_EST {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_EST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP de la conférence Est de la saison avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_EST_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_EST_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur joueur non United States de la saison.
        /// </summary>
        internal static string RECOMPENSES_MVP_ETRANGER {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_ETRANGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur joueur non United States de la saison avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_ETRANGER_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_ETRANGER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP de la journée.
        /// </summary>
        internal static string RECOMPENSES_MVP_JOURNEE {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_JOURNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP de la journée avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_JOURNEE_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_JOURNEE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP du mois de {0}.
        /// </summary>
        internal static string RECOMPENSES_MVP_MOIS {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_MOIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP du mois de {1} avec {2} remportée par {3} ({4}).
        /// </summary>
        internal static string RECOMPENSES_MVP_MOIS_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_MOIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP États-uniens de la saison.
        /// </summary>
        internal static string RECOMPENSES_MVP_NAT {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_NAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP États-uniens de la saison avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_NAT_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_NAT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du meilleur MVP de la conférence Ouest de la saison.
        /// </summary>
        internal static string RECOMPENSES_MVP_OUEST {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_OUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le trophée du {0} meilleur MVP de la conférence Ouest de la saison avec {1} remportée par {2} ({3}).
        /// </summary>
        internal static string RECOMPENSES_MVP_OUEST_1 {
            get {
                return ResourceManager.GetString("RECOMPENSES_MVP_OUEST_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Récompense des joueurs.
        /// </summary>
        internal static string RECOMPENSES_RECOMPENSES {
            get {
                return ResourceManager.GetString("RECOMPENSES_RECOMPENSES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tops joueurs.
        /// </summary>
        internal static string RECOMPENSES_TOPS {
            get {
                return ResourceManager.GetString("RECOMPENSES_TOPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Place en régulière.
        /// </summary>
        internal static string REGULIERE {
            get {
                return ResourceManager.GetString("REGULIERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reléguer en {0}.
        /// </summary>
        internal static string RELEGUE {
            get {
                return ResourceManager.GetString("RELEGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répartition budget.
        /// </summary>
        internal static string REPARTITION_BUDGET {
            get {
                return ResourceManager.GetString("REPARTITION_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer.
        /// </summary>
        internal static string RESEAU_ONGLET_CREATION_CREER_PARTIE {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_CREATION_CREER_PARTIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une partie.
        /// </summary>
        internal static string RESEAU_ONGLET_CREATION_TYPE_PARTIE {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_CREATION_TYPE_PARTIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une partie.
        /// </summary>
        internal static string RESEAU_ONGLET_CREER_PARTIE {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_CREER_PARTIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actuellement en ligne.
        /// </summary>
        internal static string RESEAU_ONGLET_ENLIGNE {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_ENLIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Principal.
        /// </summary>
        internal static string RESEAU_ONGLET_PRINCIPAL {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_PRINCIPAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amis.
        /// </summary>
        internal static string RESEAU_ONGLET_VUE_AMIS {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_VUE_AMIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Messages.
        /// </summary>
        internal static string RESEAU_ONGLET_VUE_CHAT {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_VUE_CHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Messages du salon.
        /// </summary>
        internal static string RESEAU_ONGLET_VUE_CHAT1 {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_VUE_CHAT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notifications.
        /// </summary>
        internal static string RESEAU_ONGLET_VUE_NOTIFICATIONS {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_VUE_NOTIFICATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        internal static string RESEAU_ONGLET_VUE_PARTIE {
            get {
                return ResourceManager.GetString("RESEAU_ONGLET_VUE_PARTIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résoudre.
        /// </summary>
        internal static string RESOLUTION {
            get {
                return ResourceManager.GetString("RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résoudre automatiquement le match.
        /// </summary>
        internal static string RESOLUTION_AUTO {
            get {
                return ResourceManager.GetString("RESOLUTION_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour au match.
        /// </summary>
        internal static string RETOUR_MATCH {
            get {
                return ResourceManager.GetString("RETOUR_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour au menu.
        /// </summary>
        internal static string RETOUR_MENU {
            get {
                return ResourceManager.GetString("RETOUR_MENU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Play-in de maintien.
        /// </summary>
        internal static string REUNION_COMBO_MAINTIEN {
            get {
                return ResourceManager.GetString("REUNION_COMBO_MAINTIEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification en playoff.
        /// </summary>
        internal static string REUNION_COMBO_PLAYOFF {
            get {
                return ResourceManager.GetString("REUNION_COMBO_PLAYOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Monter en {0}.
        /// </summary>
        internal static string REUNION_COMBO_PROMU {
            get {
                return ResourceManager.GetString("REUNION_COMBO_PROMU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification pour le top 4.
        /// </summary>
        internal static string REUNION_COMBO_TOP4 {
            get {
                return ResourceManager.GetString("REUNION_COMBO_TOP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventre-mou.
        /// </summary>
        internal static string REUNION_COMBO_VENTREMOU {
            get {
                return ResourceManager.GetString("REUNION_COMBO_VENTREMOU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Finir avec un minimum de {0} victoires.
        /// </summary>
        internal static string REUNION_COMBO_VICTOIRE {
            get {
                return ResourceManager.GetString("REUNION_COMBO_VICTOIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gros budget : {0}.
        /// </summary>
        internal static string REUNION_GROS_BUDGET {
            get {
                return ResourceManager.GetString("REUNION_GROS_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maintien assuré.
        /// </summary>
        internal static string REUNION_MAINTIEN {
            get {
                return ResourceManager.GetString("REUNION_MAINTIEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyen budget : {0}.
        /// </summary>
        internal static string REUNION_MOYEN_BUDGET {
            get {
                return ResourceManager.GetString("REUNION_MOYEN_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif.
        /// </summary>
        internal static string REUNION_OBJECTIF {
            get {
                return ResourceManager.GetString("REUNION_OBJECTIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Petit budget : {0}.
        /// </summary>
        internal static string REUNION_PETIT_BUDGET {
            get {
                return ResourceManager.GetString("REUNION_PETIT_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification en playoff.
        /// </summary>
        internal static string REUNION_PLAYOFF {
            get {
                return ResourceManager.GetString("REUNION_PLAYOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Administratif.
        /// </summary>
        internal static string REUNION_PREVISION_ADMINISTRATIF {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_ADMINISTRATIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget.
        /// </summary>
        internal static string REUNION_PREVISION_BUDGET {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacement.
        /// </summary>
        internal static string REUNION_PREVISION_DEPLACEMENT {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_DEPLACEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctionnement.
        /// </summary>
        internal static string REUNION_PREVISION_FONCTIONNEMENT {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_FONCTIONNEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formation.
        /// </summary>
        internal static string REUNION_PREVISION_FORMATION {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_FORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impôts.
        /// </summary>
        internal static string REUNION_PREVISION_IMPOTS {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_IMPOTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initial.
        /// </summary>
        internal static string REUNION_PREVISION_INITIAL {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_INITIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matchs sup.
        /// </summary>
        internal static string REUNION_PREVISION_MS {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_MS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Restant.
        /// </summary>
        internal static string REUNION_PREVISION_RESTANT {
            get {
                return ResourceManager.GetString("REUNION_PREVISION_RESTANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montée en {0}.
        /// </summary>
        internal static string REUNION_PROMU {
            get {
                return ResourceManager.GetString("REUNION_PROMU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prévision.
        /// </summary>
        internal static string REUNION_REPARTITION {
            get {
                return ResourceManager.GetString("REUNION_REPARTITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répartition.
        /// </summary>
        internal static string REUNION_REPARTITION2 {
            get {
                return ResourceManager.GetString("REUNION_REPARTITION2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revue d&apos;objectifs.
        /// </summary>
        internal static string REUNION_REVUE {
            get {
                return ResourceManager.GetString("REUNION_REVUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top4.
        /// </summary>
        internal static string REUNION_TOP4 {
            get {
                return ResourceManager.GetString("REUNION_TOP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventre-mou.
        /// </summary>
        internal static string REUNION_VENTREMOU {
            get {
                return ResourceManager.GetString("REUNION_VENTREMOU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Victoire.
        /// </summary>
        internal static string REUNION_VICTOIRE {
            get {
                return ResourceManager.GetString("REUNION_VICTOIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à S.
        /// </summary>
        internal static string S {
            get {
                return ResourceManager.GetString("S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salle.
        /// </summary>
        internal static string SALLE_AFFICHAGE {
            get {
                return ResourceManager.GetString("SALLE_AFFICHAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affluence.
        /// </summary>
        internal static string SALLE_AFFLUENCE {
            get {
                return ResourceManager.GetString("SALLE_AFFLUENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyenne affluence.
        /// </summary>
        internal static string SALLE_AFFLUENCE_MOYENNE {
            get {
                return ResourceManager.GetString("SALLE_AFFLUENCE_MOYENNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Animation.
        /// </summary>
        internal static string SALLE_ANIM {
            get {
                return ResourceManager.GetString("SALLE_ANIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extérieur.
        /// </summary>
        internal static string SALLE_AWAY {
            get {
                return ResourceManager.GetString("SALLE_AWAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ballon.
        /// </summary>
        internal static string SALLE_BALLON {
            get {
                return ResourceManager.GetString("SALLE_BALLON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ballons.
        /// </summary>
        internal static string SALLE_BALLONS {
            get {
                return ResourceManager.GetString("SALLE_BALLONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bière.
        /// </summary>
        internal static string SALLE_BIERE {
            get {
                return ResourceManager.GetString("SALLE_BIERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bières.
        /// </summary>
        internal static string SALLE_BIERES {
            get {
                return ResourceManager.GetString("SALLE_BIERES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Billet.
        /// </summary>
        internal static string SALLE_BILLET {
            get {
                return ResourceManager.GetString("SALLE_BILLET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Boutique.
        /// </summary>
        internal static string SALLE_BOUTIQUE {
            get {
                return ResourceManager.GetString("SALLE_BOUTIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenu du budget exterieur.
        /// </summary>
        internal static string SALLE_BUDGET_IN {
            get {
                return ResourceManager.GetString("SALLE_BUDGET_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buvette.
        /// </summary>
        internal static string SALLE_BUVETTE {
            get {
                return ResourceManager.GetString("SALLE_BUVETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Capacité.
        /// </summary>
        internal static string SALLE_CAPACITE {
            get {
                return ResourceManager.GetString("SALLE_CAPACITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Casier.
        /// </summary>
        internal static string SALLE_CASIER {
            get {
                return ResourceManager.GetString("SALLE_CASIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caisse.
        /// </summary>
        internal static string SALLE_CASIER_1 {
            get {
                return ResourceManager.GetString("SALLE_CASIER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caisses.
        /// </summary>
        internal static string SALLE_CASIER_2 {
            get {
                return ResourceManager.GetString("SALLE_CASIER_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Casquette.
        /// </summary>
        internal static string SALLE_CASQUETTE {
            get {
                return ResourceManager.GetString("SALLE_CASQUETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Casquettes.
        /// </summary>
        internal static string SALLE_CASQUETTES {
            get {
                return ResourceManager.GetString("SALLE_CASQUETTES", resourceCulture);
            }
        }
    }
}

namespace BPM2014 {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez de nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_34_1.
        /// </summary>
        internal static string MESSAGE_34_1 {
            get {
                return ResourceManager.GetString("MESSAGE_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à le joueur sélectionné ne lui appartient pas, aucun échange à réaliser.
        /// </summary>
        internal static string MESSAGE_34_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_34_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_34_2.
        /// </summary>
        internal static string MESSAGE_34_2 {
            get {
                return ResourceManager.GetString("MESSAGE_34_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à aucun joueur à échanger n&apos;est sélectionné.
        /// </summary>
        internal static string MESSAGE_34_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_34_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_34_3.
        /// </summary>
        internal static string MESSAGE_34_3 {
            get {
                return ResourceManager.GetString("MESSAGE_34_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à joueur à échanger non rempli.
        /// </summary>
        internal static string MESSAGE_34_3_1 {
            get {
                return ResourceManager.GetString("MESSAGE_34_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_34_4.
        /// </summary>
        internal static string MESSAGE_34_4 {
            get {
                return ResourceManager.GetString("MESSAGE_34_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à offre à valider non renseignée.
        /// </summary>
        internal static string MESSAGE_34_4_1 {
            get {
                return ResourceManager.GetString("MESSAGE_34_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_35_0.
        /// </summary>
        internal static string MESSAGE_35_0 {
            get {
                return ResourceManager.GetString("MESSAGE_35_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_36_0.
        /// </summary>
        internal static string MESSAGE_36_0 {
            get {
                return ResourceManager.GetString("MESSAGE_36_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_37_0.
        /// </summary>
        internal static string MESSAGE_37_0 {
            get {
                return ResourceManager.GetString("MESSAGE_37_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez inscrire ce joueur a ce match , il est déja alignée.
        /// </summary>
        internal static string MESSAGE_37_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_37_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_38_0.
        /// </summary>
        internal static string MESSAGE_38_0 {
            get {
                return ResourceManager.GetString("MESSAGE_38_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le joueur sélectionné a déjà 6 matchs consécutifs , il ne peut plus être aligné.
        /// </summary>
        internal static string MESSAGE_38_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_38_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_39_0.
        /// </summary>
        internal static string MESSAGE_39_0 {
            get {
                return ResourceManager.GetString("MESSAGE_39_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La stratégie défensive ne comporte aucun joueur.
        /// </summary>
        internal static string MESSAGE_39_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_39_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_4_0.
        /// </summary>
        internal static string MESSAGE_4_0 {
            get {
                return ResourceManager.GetString("MESSAGE_4_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;équipe déjà existante.
        /// </summary>
        internal static string MESSAGE_4_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_4_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_40_0.
        /// </summary>
        internal static string MESSAGE_40_0 {
            get {
                return ResourceManager.GetString("MESSAGE_40_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur, Renseignez au moins un joueur.
        /// </summary>
        internal static string MESSAGE_40_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_40_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_40_1.
        /// </summary>
        internal static string MESSAGE_40_1 {
            get {
                return ResourceManager.GetString("MESSAGE_40_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à seul le club est renseigné.
        /// </summary>
        internal static string MESSAGE_40_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_40_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_40_1_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_40_1_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_40_1_2.
        /// </summary>
        internal static string MESSAGE_40_1_2 {
            get {
                return ResourceManager.GetString("MESSAGE_40_1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_40_1_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_40_1_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_41_0.
        /// </summary>
        internal static string MESSAGE_41_0 {
            get {
                return ResourceManager.GetString("MESSAGE_41_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur, Un seul joueur a été sélectionné.
        /// </summary>
        internal static string MESSAGE_41_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_41_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_42_0.
        /// </summary>
        internal static string MESSAGE_42_0 {
            get {
                return ResourceManager.GetString("MESSAGE_42_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stratégies offensive et défensive confondues.
        /// </summary>
        internal static string MESSAGE_42_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_42_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_42_1.
        /// </summary>
        internal static string MESSAGE_42_1 {
            get {
                return ResourceManager.GetString("MESSAGE_42_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_43_0.
        /// </summary>
        internal static string MESSAGE_43_0 {
            get {
                return ResourceManager.GetString("MESSAGE_43_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stratégie définie comme actif.
        /// </summary>
        internal static string MESSAGE_43_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_43_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_44_0.
        /// </summary>
        internal static string MESSAGE_44_0 {
            get {
                return ResourceManager.GetString("MESSAGE_44_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est déjà renseignée.
        /// </summary>
        internal static string MESSAGE_44_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_44_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_45_0.
        /// </summary>
        internal static string MESSAGE_45_0 {
            get {
                return ResourceManager.GetString("MESSAGE_45_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre déjà validée.
        /// </summary>
        internal static string MESSAGE_45_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_45_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_46_0.
        /// </summary>
        internal static string MESSAGE_46_0 {
            get {
                return ResourceManager.GetString("MESSAGE_46_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Match déjà joué ou en attente de résultat.
        /// </summary>
        internal static string MESSAGE_46_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_46_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_46_1.
        /// </summary>
        internal static string MESSAGE_46_1 {
            get {
                return ResourceManager.GetString("MESSAGE_46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_46_2.
        /// </summary>
        internal static string MESSAGE_46_2 {
            get {
                return ResourceManager.GetString("MESSAGE_46_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection opposant la même équipe.
        /// </summary>
        internal static string MESSAGE_46_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_46_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_47_0.
        /// </summary>
        internal static string MESSAGE_47_0 {
            get {
                return ResourceManager.GetString("MESSAGE_47_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tirage au sort déjà réalisé.
        /// </summary>
        internal static string MESSAGE_47_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_47_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_48_0.
        /// </summary>
        internal static string MESSAGE_48_0 {
            get {
                return ResourceManager.GetString("MESSAGE_48_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tirage boycotté car&#xa;Tous les matchs de la saison ont déjà été joués.
        /// </summary>
        internal static string MESSAGE_48_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_48_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_49_0.
        /// </summary>
        internal static string MESSAGE_49_0 {
            get {
                return ResourceManager.GetString("MESSAGE_49_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Match déjà joué ou en attente de résultat.
        /// </summary>
        internal static string MESSAGE_49_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_49_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_5_0.
        /// </summary>
        internal static string MESSAGE_5_0 {
            get {
                return ResourceManager.GetString("MESSAGE_5_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pseudo identifiant déjà utilisé.
        /// </summary>
        internal static string MESSAGE_5_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_5_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_50_0.
        /// </summary>
        internal static string MESSAGE_50_0 {
            get {
                return ResourceManager.GetString("MESSAGE_50_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Resultat deja saisi , aucune modification ne peut avoir lieu.
        /// </summary>
        internal static string MESSAGE_50_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_50_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_50_1.
        /// </summary>
        internal static string MESSAGE_50_1 {
            get {
                return ResourceManager.GetString("MESSAGE_50_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie du résultat réussi. .
        /// </summary>
        internal static string MESSAGE_50_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_50_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_50_2.
        /// </summary>
        internal static string MESSAGE_50_2 {
            get {
                return ResourceManager.GetString("MESSAGE_50_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur, un joueur ne peut faire partie de deux équipes sur un même match. .
        /// </summary>
        internal static string MESSAGE_50_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_50_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_50_3.
        /// </summary>
        internal static string MESSAGE_50_3 {
            get {
                return ResourceManager.GetString("MESSAGE_50_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_51_0.
        /// </summary>
        internal static string MESSAGE_51_0 {
            get {
                return ResourceManager.GetString("MESSAGE_51_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du nombre de points via match le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_51_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_51_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_52_0.
        /// </summary>
        internal static string MESSAGE_52_0 {
            get {
                return ResourceManager.GetString("MESSAGE_52_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;équipe bonne action pour l&apos;équipe : .
        /// </summary>
        internal static string MESSAGE_52_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_52_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_52_1.
        /// </summary>
        internal static string MESSAGE_52_1 {
            get {
                return ResourceManager.GetString("MESSAGE_52_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;entraineur bonne action.
        /// </summary>
        internal static string MESSAGE_52_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_52_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_52_2.
        /// </summary>
        internal static string MESSAGE_52_2 {
            get {
                return ResourceManager.GetString("MESSAGE_52_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du positionnement pour l&apos;équipe.
        /// </summary>
        internal static string MESSAGE_52_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_52_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_53_0.
        /// </summary>
        internal static string MESSAGE_53_0 {
            get {
                return ResourceManager.GetString("MESSAGE_53_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maj équipe adverse ou gagnante aléatoire le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_53_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_53_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_54_0.
        /// </summary>
        internal static string MESSAGE_54_0 {
            get {
                return ResourceManager.GetString("MESSAGE_54_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de la motivation le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_54_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_54_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_55_0.
        /// </summary>
        internal static string MESSAGE_55_0 {
            get {
                return ResourceManager.GetString("MESSAGE_55_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de l&apos;état des blessures le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_55_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_55_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_56_0.
        /// </summary>
        internal static string MESSAGE_56_0 {
            get {
                return ResourceManager.GetString("MESSAGE_56_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du suivi des matchs pour équipe du joueur sélectionné.
        /// </summary>
        internal static string MESSAGE_56_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_56_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_57_0.
        /// </summary>
        internal static string MESSAGE_57_0 {
            get {
                return ResourceManager.GetString("MESSAGE_57_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du suivi des matchs  &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_57_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_57_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_58_0.
        /// </summary>
        internal static string MESSAGE_58_0 {
            get {
                return ResourceManager.GetString("MESSAGE_58_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du nombre de points via match le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_58_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_58_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_59_0.
        /// </summary>
        internal static string MESSAGE_59_0 {
            get {
                return ResourceManager.GetString("MESSAGE_59_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;équipe bonne action pour l&apos;équipe :.
        /// </summary>
        internal static string MESSAGE_59_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_59_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_60_0.
        /// </summary>
        internal static string MESSAGE_60_0 {
            get {
                return ResourceManager.GetString("MESSAGE_60_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du positionnement pour l&apos;équipe.
        /// </summary>
        internal static string MESSAGE_60_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_60_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_61_0.
        /// </summary>
        internal static string MESSAGE_61_0 {
            get {
                return ResourceManager.GetString("MESSAGE_61_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maj équipe adverse ou gagnante aléatoire le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_61_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_61_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_62_0.
        /// </summary>
        internal static string MESSAGE_62_0 {
            get {
                return ResourceManager.GetString("MESSAGE_62_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de la motivation le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_62_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_62_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_63_0.
        /// </summary>
        internal static string MESSAGE_63_0 {
            get {
                return ResourceManager.GetString("MESSAGE_63_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de l&apos;état des blessures le &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_63_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_63_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_64_0.
        /// </summary>
        internal static string MESSAGE_64_0 {
            get {
                return ResourceManager.GetString("MESSAGE_64_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du suivi des matchs pour joueur sélectionné.
        /// </summary>
        internal static string MESSAGE_64_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_64_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_65_0.
        /// </summary>
        internal static string MESSAGE_65_0 {
            get {
                return ResourceManager.GetString("MESSAGE_65_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du suivi des matchs  &lt;DATE_MATCH&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_65_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_65_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_66_0.
        /// </summary>
        internal static string MESSAGE_66_0 {
            get {
                return ResourceManager.GetString("MESSAGE_66_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du nb positions pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_66_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_66_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_67_0.
        /// </summary>
        internal static string MESSAGE_67_0 {
            get {
                return ResourceManager.GetString("MESSAGE_67_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du montant d’achat pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_67_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_67_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_68_0.
        /// </summary>
        internal static string MESSAGE_68_0 {
            get {
                return ResourceManager.GetString("MESSAGE_68_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de la note du joueur pour joueur id = &lt;ID_JOUEUR&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_68_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_68_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_69_0.
        /// </summary>
        internal static string MESSAGE_69_0 {
            get {
                return ResourceManager.GetString("MESSAGE_69_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du montant d&apos;achat pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_69_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_69_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_7_0.
        /// </summary>
        internal static string MESSAGE_7_0 {
            get {
                return ResourceManager.GetString("MESSAGE_7_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ce joueur n&apos;est plus dans votre club .
        /// </summary>
        internal static string MESSAGE_7_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_7_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_70_0.
        /// </summary>
        internal static string MESSAGE_70_0 {
            get {
                return ResourceManager.GetString("MESSAGE_70_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de l&apos;age pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_70_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_70_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_71_0.
        /// </summary>
        internal static string MESSAGE_71_0 {
            get {
                return ResourceManager.GetString("MESSAGE_71_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du montant d&apos;achat pour joueur id_joueur = &lt;ID_JOUEUR&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_71_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_71_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_72_0.
        /// </summary>
        internal static string MESSAGE_72_0 {
            get {
                return ResourceManager.GetString("MESSAGE_72_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de l&apos;evil pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_72_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_72_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_73_0.
        /// </summary>
        internal static string MESSAGE_73_0 {
            get {
                return ResourceManager.GetString("MESSAGE_73_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du montant hors forfait pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_73_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_73_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_74_0.
        /// </summary>
        internal static string MESSAGE_74_0 {
            get {
                return ResourceManager.GetString("MESSAGE_74_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du montant d&apos;achat pour joueurs équipe id = &lt;ID_EQUIPE&gt; bonne action.
        /// </summary>
        internal static string MESSAGE_74_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_74_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_75_0.
        /// </summary>
        internal static string MESSAGE_75_0 {
            get {
                return ResourceManager.GetString("MESSAGE_75_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_76_0.
        /// </summary>
        internal static string MESSAGE_76_0 {
            get {
                return ResourceManager.GetString("MESSAGE_76_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_76_1.
        /// </summary>
        internal static string MESSAGE_76_1 {
            get {
                return ResourceManager.GetString("MESSAGE_76_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_77_0.
        /// </summary>
        internal static string MESSAGE_77_0 {
            get {
                return ResourceManager.GetString("MESSAGE_77_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_77_1.
        /// </summary>
        internal static string MESSAGE_77_1 {
            get {
                return ResourceManager.GetString("MESSAGE_77_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_78_0.
        /// </summary>
        internal static string MESSAGE_78_0 {
            get {
                return ResourceManager.GetString("MESSAGE_78_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_78_1.
        /// </summary>
        internal static string MESSAGE_78_1 {
            get {
                return ResourceManager.GetString("MESSAGE_78_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_79_0.
        /// </summary>
        internal static string MESSAGE_79_0 {
            get {
                return ResourceManager.GetString("MESSAGE_79_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_8_0.
        /// </summary>
        internal static string MESSAGE_8_0 {
            get {
                return ResourceManager.GetString("MESSAGE_8_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à seul le club est renseigné.
        /// </summary>
        internal static string MESSAGE_8_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_8_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_8_1.
        /// </summary>
        internal static string MESSAGE_8_1 {
            get {
                return ResourceManager.GetString("MESSAGE_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_8_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_8_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_8_2.
        /// </summary>
        internal static string MESSAGE_8_2 {
            get {
                return ResourceManager.GetString("MESSAGE_8_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_8_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_8_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_80_0.
        /// </summary>
        internal static string MESSAGE_80_0 {
            get {
                return ResourceManager.GetString("MESSAGE_80_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_81_0.
        /// </summary>
        internal static string MESSAGE_81_0 {
            get {
                return ResourceManager.GetString("MESSAGE_81_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_81_1.
        /// </summary>
        internal static string MESSAGE_81_1 {
            get {
                return ResourceManager.GetString("MESSAGE_81_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_81_2.
        /// </summary>
        internal static string MESSAGE_81_2 {
            get {
                return ResourceManager.GetString("MESSAGE_81_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_82_0.
        /// </summary>
        internal static string MESSAGE_82_0 {
            get {
                return ResourceManager.GetString("MESSAGE_82_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_82_1.
        /// </summary>
        internal static string MESSAGE_82_1 {
            get {
                return ResourceManager.GetString("MESSAGE_82_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_82_2.
        /// </summary>
        internal static string MESSAGE_82_2 {
            get {
                return ResourceManager.GetString("MESSAGE_82_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_83_0.
        /// </summary>
        internal static string MESSAGE_83_0 {
            get {
                return ResourceManager.GetString("MESSAGE_83_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_83_1.
        /// </summary>
        internal static string MESSAGE_83_1 {
            get {
                return ResourceManager.GetString("MESSAGE_83_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_83_2.
        /// </summary>
        internal static string MESSAGE_83_2 {
            get {
                return ResourceManager.GetString("MESSAGE_83_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_84_0.
        /// </summary>
        internal static string MESSAGE_84_0 {
            get {
                return ResourceManager.GetString("MESSAGE_84_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_84_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_84_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_84_1.
        /// </summary>
        internal static string MESSAGE_84_1 {
            get {
                return ResourceManager.GetString("MESSAGE_84_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_84_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_84_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_85_0.
        /// </summary>
        internal static string MESSAGE_85_0 {
            get {
                return ResourceManager.GetString("MESSAGE_85_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la forme est renseignée sans club.
        /// </summary>
        internal static string MESSAGE_85_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_85_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_85_1.
        /// </summary>
        internal static string MESSAGE_85_1 {
            get {
                return ResourceManager.GetString("MESSAGE_85_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la mise à jour de la situation professionnelle pour cause de changement de club est réussie.
        /// </summary>
        internal static string MESSAGE_85_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_85_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_86_0.
        /// </summary>
        internal static string MESSAGE_86_0 {
            get {
                return ResourceManager.GetString("MESSAGE_86_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_87_0.
        /// </summary>
        internal static string MESSAGE_87_0 {
            get {
                return ResourceManager.GetString("MESSAGE_87_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_88_0.
        /// </summary>
        internal static string MESSAGE_88_0 {
            get {
                return ResourceManager.GetString("MESSAGE_88_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_89_0.
        /// </summary>
        internal static string MESSAGE_89_0 {
            get {
                return ResourceManager.GetString("MESSAGE_89_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_9_0.
        /// </summary>
        internal static string MESSAGE_9_0 {
            get {
                return ResourceManager.GetString("MESSAGE_9_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur, vous ne pouvez renseigner la même position par rapport à l&apos;équipe adverse.
        /// </summary>
        internal static string MESSAGE_9_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_9_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_90_0.
        /// </summary>
        internal static string MESSAGE_90_0 {
            get {
                return ResourceManager.GetString("MESSAGE_90_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_90_1.
        /// </summary>
        internal static string MESSAGE_90_1 {
            get {
                return ResourceManager.GetString("MESSAGE_90_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_91_0.
        /// </summary>
        internal static string MESSAGE_91_0 {
            get {
                return ResourceManager.GetString("MESSAGE_91_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_92_0.
        /// </summary>
        internal static string MESSAGE_92_0 {
            get {
                return ResourceManager.GetString("MESSAGE_92_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_93_0.
        /// </summary>
        internal static string MESSAGE_93_0 {
            get {
                return ResourceManager.GetString("MESSAGE_93_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;équipe bonne action pour l&apos;équipe : .
        /// </summary>
        internal static string MESSAGE_93_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_93_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_93_1.
        /// </summary>
        internal static string MESSAGE_93_1 {
            get {
                return ResourceManager.GetString("MESSAGE_93_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_94_0.
        /// </summary>
        internal static string MESSAGE_94_0 {
            get {
                return ResourceManager.GetString("MESSAGE_94_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_94_1.
        /// </summary>
        internal static string MESSAGE_94_1 {
            get {
                return ResourceManager.GetString("MESSAGE_94_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_95_0.
        /// </summary>
        internal static string MESSAGE_95_0 {
            get {
                return ResourceManager.GetString("MESSAGE_95_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;entraineur bonne action.
        /// </summary>
        internal static string MESSAGE_95_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_95_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_95_1.
        /// </summary>
        internal static string MESSAGE_95_1 {
            get {
                return ResourceManager.GetString("MESSAGE_95_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_96_0.
        /// </summary>
        internal static string MESSAGE_96_0 {
            get {
                return ResourceManager.GetString("MESSAGE_96_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des revenus de l&apos;équipe bonne action pour l&apos;équipe : .
        /// </summary>
        internal static string MESSAGE_96_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_96_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_97_0.
        /// </summary>
        internal static string MESSAGE_97_0 {
            get {
                return ResourceManager.GetString("MESSAGE_97_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du statut &quot;PRET OU TRANSFERT&quot; pour les joueurs de l&apos;équipe &lt;ID_EQUIPE&gt;.
        /// </summary>
        internal static string MESSAGE_97_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_97_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_98_0.
        /// </summary>
        internal static string MESSAGE_98_0 {
            get {
                return ResourceManager.GetString("MESSAGE_98_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du statut &quot;PRET dans un club sans offre d&apos;achat&quot; pour le joueur &lt;ID_JOUEUR&gt;.
        /// </summary>
        internal static string MESSAGE_98_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_98_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_99_0.
        /// </summary>
        internal static string MESSAGE_99_0 {
            get {
                return ResourceManager.GetString("MESSAGE_99_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_99_1.
        /// </summary>
        internal static string MESSAGE_99_1 {
            get {
                return ResourceManager.GetString("MESSAGE_99_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_ADMIN.
        /// </summary>
        internal static string MESSAGE_ADMIN {
            get {
                return ResourceManager.GetString("MESSAGE_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_AUTEUR_82.
        /// </summary>
        internal static string MESSAGE_AUTEUR_82 {
            get {
                return ResourceManager.GetString("MESSAGE_AUTEUR_82", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_BIENVENUE.
        /// </summary>
        internal static string MESSAGE_BIENVENUE {
            get {
                return ResourceManager.GetString("MESSAGE_BIENVENUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_DE.
        /// </summary>
        internal static string MESSAGE_DE {
            get {
                return ResourceManager.GetString("MESSAGE_DE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_DEBUT_PRET.
        /// </summary>
        internal static string MESSAGE_DEBUT_PRET {
            get {
                return ResourceManager.GetString("MESSAGE_DEBUT_PRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_ERREUR.
        /// </summary>
        internal static string MESSAGE_ERREUR {
            get {
                return ResourceManager.GetString("MESSAGE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_FIN_PRET.
        /// </summary>
        internal static string MESSAGE_FIN_PRET {
            get {
                return ResourceManager.GetString("MESSAGE_FIN_PRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_FORFAIT_0.
        /// </summary>
        internal static string MESSAGE_FORFAIT_0 {
            get {
                return ResourceManager.GetString("MESSAGE_FORFAIT_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Forfait pour l&apos;équipe :].
        /// </summary>
        internal static string MESSAGE_FORFAIT_1 {
            get {
                return ResourceManager.GetString("MESSAGE_FORFAIT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_INFO_ADMIN.
        /// </summary>
        internal static string MESSAGE_INFO_ADMIN {
            get {
                return ResourceManager.GetString("MESSAGE_INFO_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_JOUEUR_REFUS_OFFRE.
        /// </summary>
        internal static string MESSAGE_JOUEUR_REFUS_OFFRE {
            get {
                return ResourceManager.GetString("MESSAGE_JOUEUR_REFUS_OFFRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le joueur &lt; &gt; a refusé votre offre.
        /// </summary>
        internal static string MESSAGE_JOUEUR_REFUS_OFFRE_1 {
            get {
                return ResourceManager.GetString("MESSAGE_JOUEUR_REFUS_OFFRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_NOUVEAU_JOUEUR.
        /// </summary>
        internal static string MESSAGE_NOUVEAU_JOUEUR {
            get {
                return ResourceManager.GetString("MESSAGE_NOUVEAU_JOUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrivée de nouveaux joueurs suite au refus du joueur &lt; &gt; .
        /// </summary>
        internal static string MESSAGE_NOUVEAU_JOUEUR_1 {
            get {
                return ResourceManager.GetString("MESSAGE_NOUVEAU_JOUEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_OFFRE_ACHAT_ACCEPTE.
        /// </summary>
        internal static string MESSAGE_OFFRE_ACHAT_ACCEPTE {
            get {
                return ResourceManager.GetString("MESSAGE_OFFRE_ACHAT_ACCEPTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_OFFRE_ACHAT_FIN.
        /// </summary>
        internal static string MESSAGE_OFFRE_ACHAT_FIN {
            get {
                return ResourceManager.GetString("MESSAGE_OFFRE_ACHAT_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_OFFRE_ACHAT_REFUSE.
        /// </summary>
        internal static string MESSAGE_OFFRE_ACHAT_REFUSE {
            get {
                return ResourceManager.GetString("MESSAGE_OFFRE_ACHAT_REFUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_OFFRE_PRET_TITRE.
        /// </summary>
        internal static string MESSAGE_OFFRE_PRET_TITRE {
            get {
                return ResourceManager.GetString("MESSAGE_OFFRE_PRET_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_OFFRE_TRANSFERT_TITRE.
        /// </summary>
        internal static string MESSAGE_OFFRE_TRANSFERT_TITRE {
            get {
                return ResourceManager.GetString("MESSAGE_OFFRE_TRANSFERT_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_REFUS_CONTRAT.
        /// </summary>
        internal static string MESSAGE_REFUS_CONTRAT {
            get {
                return ResourceManager.GetString("MESSAGE_REFUS_CONTRAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_REFUSE_PRET.
        /// </summary>
        internal static string MESSAGE_REFUSE_PRET {
            get {
                return ResourceManager.GetString("MESSAGE_REFUSE_PRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET.
        /// </summary>
        internal static string MESSAGE_SUJET {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_82_0.
        /// </summary>
        internal static string MESSAGE_SUJET_82_0 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_82_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_82_1.
        /// </summary>
        internal static string MESSAGE_SUJET_82_1 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_82_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_83_0.
        /// </summary>
        internal static string MESSAGE_SUJET_83_0 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_83_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_83_1.
        /// </summary>
        internal static string MESSAGE_SUJET_83_1 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_83_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_84_0.
        /// </summary>
        internal static string MESSAGE_SUJET_84_0 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_84_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_84_1.
        /// </summary>
        internal static string MESSAGE_SUJET_84_1 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_84_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_85_0.
        /// </summary>
        internal static string MESSAGE_SUJET_85_0 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_85_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_85_1.
        /// </summary>
        internal static string MESSAGE_SUJET_85_1 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_85_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_86.
        /// </summary>
        internal static string MESSAGE_SUJET_86 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_86", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_87.
        /// </summary>
        internal static string MESSAGE_SUJET_87 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_87", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_88.
        /// </summary>
        internal static string MESSAGE_SUJET_88 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_88", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_89.
        /// </summary>
        internal static string MESSAGE_SUJET_89 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_89", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_SUJET_91.
        /// </summary>
        internal static string MESSAGE_SUJET_91 {
            get {
                return ResourceManager.GetString("MESSAGE_SUJET_91", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_TITRE_80.
        /// </summary>
        internal static string MESSAGE_TITRE_80 {
            get {
                return ResourceManager.GetString("MESSAGE_TITRE_80", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_TITRE_81.
        /// </summary>
        internal static string MESSAGE_TITRE_81 {
            get {
                return ResourceManager.GetString("MESSAGE_TITRE_81", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESSAGE_TITRE_DEBUT_PRET.
        /// </summary>
        internal static string MESSAGE_TITRE_DEBUT_PRET {
            get {
                return ResourceManager.GetString("MESSAGE_TITRE_DEBUT_PRET", resourceCulture);
            }
        }
    }
}

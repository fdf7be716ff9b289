namespace BPM2014 {
    
    
    internal partial class BPM {
        
        internal static string COMMENT_329 {
            get {
                return ResourceManager.GetString("COMMENT_329", resourceCulture);
            }
        }
        
        internal static string COMMENT_33 {
            get {
                return ResourceManager.GetString("COMMENT_33", resourceCulture);
            }
        }
        
        internal static string COMMENT_330 {
            get {
                return ResourceManager.GetString("COMMENT_330", resourceCulture);
            }
        }
        
        internal static string COMMENT_331 {
            get {
                return ResourceManager.GetString("COMMENT_331", resourceCulture);
            }
        }
        
        internal static string COMMENT_332 {
            get {
                return ResourceManager.GetString("COMMENT_332", resourceCulture);
            }
        }
        
        internal static string COMMENT_333 {
            get {
                return ResourceManager.GetString("COMMENT_333", resourceCulture);
            }
        }
        
        internal static string COMMENT_334 {
            get {
                return ResourceManager.GetString("COMMENT_334", resourceCulture);
            }
        }
        
        internal static string COMMENT_335 {
            get {
                return ResourceManager.GetString("COMMENT_335", resourceCulture);
            }
        }
        
        internal static string COMMENT_336 {
            get {
                return ResourceManager.GetString("COMMENT_336", resourceCulture);
            }
        }
        
        internal static string COMMENT_337 {
            get {
                return ResourceManager.GetString("COMMENT_337", resourceCulture);
            }
        }
        
        internal static string COMMENT_338 {
            get {
                return ResourceManager.GetString("COMMENT_338", resourceCulture);
            }
        }
        
        internal static string COMMENT_339 {
            get {
                return ResourceManager.GetString("COMMENT_339", resourceCulture);
            }
        }
        
        internal static string COMMENT_34 {
            get {
                return ResourceManager.GetString("COMMENT_34", resourceCulture);
            }
        }
        
        internal static string COMMENT_340 {
            get {
                return ResourceManager.GetString("COMMENT_340", resourceCulture);
            }
        }
        
        internal static string COMMENT_341 {
            get {
                return ResourceManager.GetString("COMMENT_341", resourceCulture);
            }
        }
        
        internal static string COMMENT_342 {
            get {
                return ResourceManager.GetString("COMMENT_342", resourceCulture);
            }
        }
        
        internal static string COMMENT_343 {
            get {
                return ResourceManager.GetString("COMMENT_343", resourceCulture);
            }
        }
        
        internal static string COMMENT_344 {
            get {
                return ResourceManager.GetString("COMMENT_344", resourceCulture);
            }
        }
        
        internal static string COMMENT_345 {
            get {
                return ResourceManager.GetString("COMMENT_345", resourceCulture);
            }
        }
        
        internal static string COMMENT_346 {
            get {
                return ResourceManager.GetString("COMMENT_346", resourceCulture);
            }
        }
        
        internal static string COMMENT_347 {
            get {
                return ResourceManager.GetString("COMMENT_347", resourceCulture);
            }
        }
        
        internal static string COMMENT_348 {
            get {
                return ResourceManager.GetString("COMMENT_348", resourceCulture);
            }
        }
        
        internal static string COMMENT_349 {
            get {
                return ResourceManager.GetString("COMMENT_349", resourceCulture);
            }
        }
        
        internal static string COMMENT_35 {
            get {
                return ResourceManager.GetString("COMMENT_35", resourceCulture);
            }
        }
        
        internal static string COMMENT_350 {
            get {
                return ResourceManager.GetString("COMMENT_350", resourceCulture);
            }
        }
        
        internal static string COMMENT_351 {
            get {
                return ResourceManager.GetString("COMMENT_351", resourceCulture);
            }
        }
        
        internal static string COMMENT_352 {
            get {
                return ResourceManager.GetString("COMMENT_352", resourceCulture);
            }
        }
        
        internal static string COMMENT_353 {
            get {
                return ResourceManager.GetString("COMMENT_353", resourceCulture);
            }
        }
        
        internal static string COMMENT_354 {
            get {
                return ResourceManager.GetString("COMMENT_354", resourceCulture);
            }
        }
        
        internal static string COMMENT_355 {
            get {
                return ResourceManager.GetString("COMMENT_355", resourceCulture);
            }
        }
        
        internal static string COMMENT_356 {
            get {
                return ResourceManager.GetString("COMMENT_356", resourceCulture);
            }
        }
        
        internal static string COMMENT_357 {
            get {
                return ResourceManager.GetString("COMMENT_357", resourceCulture);
            }
        }
        
        internal static string COMMENT_358 {
            get {
                return ResourceManager.GetString("COMMENT_358", resourceCulture);
            }
        }
        
        internal static string COMMENT_359 {
            get {
                return ResourceManager.GetString("COMMENT_359", resourceCulture);
            }
        }
        
        internal static string COMMENT_36 {
            get {
                return ResourceManager.GetString("COMMENT_36", resourceCulture);
            }
        }
        
        internal static string COMMENT_360 {
            get {
                return ResourceManager.GetString("COMMENT_360", resourceCulture);
            }
        }
        
        internal static string COMMENT_37 {
            get {
                return ResourceManager.GetString("COMMENT_37", resourceCulture);
            }
        }
        
        internal static string COMMENT_38 {
            get {
                return ResourceManager.GetString("COMMENT_38", resourceCulture);
            }
        }
        
        internal static string COMMENT_39 {
            get {
                return ResourceManager.GetString("COMMENT_39", resourceCulture);
            }
        }
        
        internal static string COMMENT_4 {
            get {
                return ResourceManager.GetString("COMMENT_4", resourceCulture);
            }
        }
        
        internal static string COMMENT_40 {
            get {
                return ResourceManager.GetString("COMMENT_40", resourceCulture);
            }
        }
        
        internal static string COMMENT_41 {
            get {
                return ResourceManager.GetString("COMMENT_41", resourceCulture);
            }
        }
        
        internal static string COMMENT_42 {
            get {
                return ResourceManager.GetString("COMMENT_42", resourceCulture);
            }
        }
        
        internal static string COMMENT_43 {
            get {
                return ResourceManager.GetString("COMMENT_43", resourceCulture);
            }
        }
        
        internal static string COMMENT_44 {
            get {
                return ResourceManager.GetString("COMMENT_44", resourceCulture);
            }
        }
        
        internal static string COMMENT_45 {
            get {
                return ResourceManager.GetString("COMMENT_45", resourceCulture);
            }
        }
        
        internal static string COMMENT_46 {
            get {
                return ResourceManager.GetString("COMMENT_46", resourceCulture);
            }
        }
        
        internal static string COMMENT_47 {
            get {
                return ResourceManager.GetString("COMMENT_47", resourceCulture);
            }
        }
        
        internal static string COMMENT_48 {
            get {
                return ResourceManager.GetString("COMMENT_48", resourceCulture);
            }
        }
        
        internal static string COMMENT_49 {
            get {
                return ResourceManager.GetString("COMMENT_49", resourceCulture);
            }
        }
        
        internal static string COMMENT_5 {
            get {
                return ResourceManager.GetString("COMMENT_5", resourceCulture);
            }
        }
        
        internal static string COMMENT_50 {
            get {
                return ResourceManager.GetString("COMMENT_50", resourceCulture);
            }
        }
        
        internal static string COMMENT_500 {
            get {
                return ResourceManager.GetString("COMMENT_500", resourceCulture);
            }
        }
        
        internal static string COMMENT_501 {
            get {
                return ResourceManager.GetString("COMMENT_501", resourceCulture);
            }
        }
        
        internal static string COMMENT_502 {
            get {
                return ResourceManager.GetString("COMMENT_502", resourceCulture);
            }
        }
        
        internal static string COMMENT_503 {
            get {
                return ResourceManager.GetString("COMMENT_503", resourceCulture);
            }
        }
        
        internal static string COMMENT_504 {
            get {
                return ResourceManager.GetString("COMMENT_504", resourceCulture);
            }
        }
        
        internal static string COMMENT_505 {
            get {
                return ResourceManager.GetString("COMMENT_505", resourceCulture);
            }
        }
        
        internal static string COMMENT_506 {
            get {
                return ResourceManager.GetString("COMMENT_506", resourceCulture);
            }
        }
        
        internal static string COMMENT_507 {
            get {
                return ResourceManager.GetString("COMMENT_507", resourceCulture);
            }
        }
        
        internal static string COMMENT_508 {
            get {
                return ResourceManager.GetString("COMMENT_508", resourceCulture);
            }
        }
        
        internal static string COMMENT_509 {
            get {
                return ResourceManager.GetString("COMMENT_509", resourceCulture);
            }
        }
        
        internal static string COMMENT_51 {
            get {
                return ResourceManager.GetString("COMMENT_51", resourceCulture);
            }
        }
        
        internal static string COMMENT_510 {
            get {
                return ResourceManager.GetString("COMMENT_510", resourceCulture);
            }
        }
        
        internal static string COMMENT_52 {
            get {
                return ResourceManager.GetString("COMMENT_52", resourceCulture);
            }
        }
        
        internal static string COMMENT_53 {
            get {
                return ResourceManager.GetString("COMMENT_53", resourceCulture);
            }
        }
        
        internal static string COMMENT_54 {
            get {
                return ResourceManager.GetString("COMMENT_54", resourceCulture);
            }
        }
        
        internal static string COMMENT_55 {
            get {
                return ResourceManager.GetString("COMMENT_55", resourceCulture);
            }
        }
        
        internal static string COMMENT_56 {
            get {
                return ResourceManager.GetString("COMMENT_56", resourceCulture);
            }
        }
        
        internal static string COMMENT_57 {
            get {
                return ResourceManager.GetString("COMMENT_57", resourceCulture);
            }
        }
        
        internal static string COMMENT_58 {
            get {
                return ResourceManager.GetString("COMMENT_58", resourceCulture);
            }
        }
        
        internal static string COMMENT_59 {
            get {
                return ResourceManager.GetString("COMMENT_59", resourceCulture);
            }
        }
        
        internal static string COMMENT_6 {
            get {
                return ResourceManager.GetString("COMMENT_6", resourceCulture);
            }
        }
        
        internal static string COMMENT_60 {
            get {
                return ResourceManager.GetString("COMMENT_60", resourceCulture);
            }
        }
        
        internal static string COMMENT_600 {
            get {
                return ResourceManager.GetString("COMMENT_600", resourceCulture);
            }
        }
        
        internal static string COMMENT_601 {
            get {
                return ResourceManager.GetString("COMMENT_601", resourceCulture);
            }
        }
        
        internal static string COMMENT_602 {
            get {
                return ResourceManager.GetString("COMMENT_602", resourceCulture);
            }
        }
        
        internal static string COMMENT_603 {
            get {
                return ResourceManager.GetString("COMMENT_603", resourceCulture);
            }
        }
        
        internal static string COMMENT_604 {
            get {
                return ResourceManager.GetString("COMMENT_604", resourceCulture);
            }
        }
        
        internal static string COMMENT_605 {
            get {
                return ResourceManager.GetString("COMMENT_605", resourceCulture);
            }
        }
        
        internal static string COMMENT_606 {
            get {
                return ResourceManager.GetString("COMMENT_606", resourceCulture);
            }
        }
        
        internal static string COMMENT_607 {
            get {
                return ResourceManager.GetString("COMMENT_607", resourceCulture);
            }
        }
        
        internal static string COMMENT_608 {
            get {
                return ResourceManager.GetString("COMMENT_608", resourceCulture);
            }
        }
        
        internal static string COMMENT_609 {
            get {
                return ResourceManager.GetString("COMMENT_609", resourceCulture);
            }
        }
        
        internal static string COMMENT_61 {
            get {
                return ResourceManager.GetString("COMMENT_61", resourceCulture);
            }
        }
        
        internal static string COMMENT_610 {
            get {
                return ResourceManager.GetString("COMMENT_610", resourceCulture);
            }
        }
        
        internal static string COMMENT_62 {
            get {
                return ResourceManager.GetString("COMMENT_62", resourceCulture);
            }
        }
        
        internal static string COMMENT_621 {
            get {
                return ResourceManager.GetString("COMMENT_621", resourceCulture);
            }
        }
        
        internal static string COMMENT_622 {
            get {
                return ResourceManager.GetString("COMMENT_622", resourceCulture);
            }
        }
        
        internal static string COMMENT_623 {
            get {
                return ResourceManager.GetString("COMMENT_623", resourceCulture);
            }
        }
        
        internal static string COMMENT_624 {
            get {
                return ResourceManager.GetString("COMMENT_624", resourceCulture);
            }
        }
        
        internal static string COMMENT_625 {
            get {
                return ResourceManager.GetString("COMMENT_625", resourceCulture);
            }
        }
        
        internal static string COMMENT_626 {
            get {
                return ResourceManager.GetString("COMMENT_626", resourceCulture);
            }
        }
        
        internal static string COMMENT_627 {
            get {
                return ResourceManager.GetString("COMMENT_627", resourceCulture);
            }
        }
        
        internal static string COMMENT_628 {
            get {
                return ResourceManager.GetString("COMMENT_628", resourceCulture);
            }
        }
        
        internal static string COMMENT_629 {
            get {
                return ResourceManager.GetString("COMMENT_629", resourceCulture);
            }
        }
        
        internal static string COMMENT_63 {
            get {
                return ResourceManager.GetString("COMMENT_63", resourceCulture);
            }
        }
        
        internal static string COMMENT_630 {
            get {
                return ResourceManager.GetString("COMMENT_630", resourceCulture);
            }
        }
        
        internal static string COMMENT_631 {
            get {
                return ResourceManager.GetString("COMMENT_631", resourceCulture);
            }
        }
        
        internal static string COMMENT_64 {
            get {
                return ResourceManager.GetString("COMMENT_64", resourceCulture);
            }
        }
        
        internal static string COMMENT_65 {
            get {
                return ResourceManager.GetString("COMMENT_65", resourceCulture);
            }
        }
        
        internal static string COMMENT_651 {
            get {
                return ResourceManager.GetString("COMMENT_651", resourceCulture);
            }
        }
        
        internal static string COMMENT_652 {
            get {
                return ResourceManager.GetString("COMMENT_652", resourceCulture);
            }
        }
        
        internal static string COMMENT_653 {
            get {
                return ResourceManager.GetString("COMMENT_653", resourceCulture);
            }
        }
        
        internal static string COMMENT_654 {
            get {
                return ResourceManager.GetString("COMMENT_654", resourceCulture);
            }
        }
        
        internal static string COMMENT_655 {
            get {
                return ResourceManager.GetString("COMMENT_655", resourceCulture);
            }
        }
        
        internal static string COMMENT_656 {
            get {
                return ResourceManager.GetString("COMMENT_656", resourceCulture);
            }
        }
        
        internal static string COMMENT_657 {
            get {
                return ResourceManager.GetString("COMMENT_657", resourceCulture);
            }
        }
        
        internal static string COMMENT_658 {
            get {
                return ResourceManager.GetString("COMMENT_658", resourceCulture);
            }
        }
        
        internal static string COMMENT_659 {
            get {
                return ResourceManager.GetString("COMMENT_659", resourceCulture);
            }
        }
        
        internal static string COMMENT_66 {
            get {
                return ResourceManager.GetString("COMMENT_66", resourceCulture);
            }
        }
        
        internal static string COMMENT_660 {
            get {
                return ResourceManager.GetString("COMMENT_660", resourceCulture);
            }
        }
        
        internal static string COMMENT_67 {
            get {
                return ResourceManager.GetString("COMMENT_67", resourceCulture);
            }
        }
        
        internal static string COMMENT_68 {
            get {
                return ResourceManager.GetString("COMMENT_68", resourceCulture);
            }
        }
        
        internal static string COMMENT_681 {
            get {
                return ResourceManager.GetString("COMMENT_681", resourceCulture);
            }
        }
        
        internal static string COMMENT_682 {
            get {
                return ResourceManager.GetString("COMMENT_682", resourceCulture);
            }
        }
        
        internal static string COMMENT_683 {
            get {
                return ResourceManager.GetString("COMMENT_683", resourceCulture);
            }
        }
        
        internal static string COMMENT_684 {
            get {
                return ResourceManager.GetString("COMMENT_684", resourceCulture);
            }
        }
        
        internal static string COMMENT_685 {
            get {
                return ResourceManager.GetString("COMMENT_685", resourceCulture);
            }
        }
        
        internal static string COMMENT_69 {
            get {
                return ResourceManager.GetString("COMMENT_69", resourceCulture);
            }
        }
        
        internal static string COMMENT_7 {
            get {
                return ResourceManager.GetString("COMMENT_7", resourceCulture);
            }
        }
        
        internal static string COMMENT_70 {
            get {
                return ResourceManager.GetString("COMMENT_70", resourceCulture);
            }
        }
        
        internal static string COMMENT_71 {
            get {
                return ResourceManager.GetString("COMMENT_71", resourceCulture);
            }
        }
        
        internal static string COMMENT_72 {
            get {
                return ResourceManager.GetString("COMMENT_72", resourceCulture);
            }
        }
        
        internal static string COMMENT_73 {
            get {
                return ResourceManager.GetString("COMMENT_73", resourceCulture);
            }
        }
        
        internal static string COMMENT_74 {
            get {
                return ResourceManager.GetString("COMMENT_74", resourceCulture);
            }
        }
        
        internal static string COMMENT_75 {
            get {
                return ResourceManager.GetString("COMMENT_75", resourceCulture);
            }
        }
        
        internal static string COMMENT_76 {
            get {
                return ResourceManager.GetString("COMMENT_76", resourceCulture);
            }
        }
        
        internal static string COMMENT_77 {
            get {
                return ResourceManager.GetString("COMMENT_77", resourceCulture);
            }
        }
        
        internal static string COMMENT_78 {
            get {
                return ResourceManager.GetString("COMMENT_78", resourceCulture);
            }
        }
        
        internal static string COMMENT_79 {
            get {
                return ResourceManager.GetString("COMMENT_79", resourceCulture);
            }
        }
        
        internal static string COMMENT_8 {
            get {
                return ResourceManager.GetString("COMMENT_8", resourceCulture);
            }
        }
        
        internal static string COMMENT_80 {
            get {
                return ResourceManager.GetString("COMMENT_80", resourceCulture);
            }
        }
        
        internal static string COMMENT_800 {
            get {
                return ResourceManager.GetString("COMMENT_800", resourceCulture);
            }
        }
        
        internal static string COMMENT_801 {
            get {
                return ResourceManager.GetString("COMMENT_801", resourceCulture);
            }
        }
        
        internal static string COMMENT_802 {
            get {
                return ResourceManager.GetString("COMMENT_802", resourceCulture);
            }
        }
        
        internal static string COMMENT_803 {
            get {
                return ResourceManager.GetString("COMMENT_803", resourceCulture);
            }
        }
        
        internal static string COMMENT_804 {
            get {
                return ResourceManager.GetString("COMMENT_804", resourceCulture);
            }
        }
        
        internal static string COMMENT_805 {
            get {
                return ResourceManager.GetString("COMMENT_805", resourceCulture);
            }
        }
        
        internal static string COMMENT_806 {
            get {
                return ResourceManager.GetString("COMMENT_806", resourceCulture);
            }
        }
        
        internal static string COMMENT_807 {
            get {
                return ResourceManager.GetString("COMMENT_807", resourceCulture);
            }
        }
        
        internal static string COMMENT_808 {
            get {
                return ResourceManager.GetString("COMMENT_808", resourceCulture);
            }
        }
        
        internal static string COMMENT_809 {
            get {
                return ResourceManager.GetString("COMMENT_809", resourceCulture);
            }
        }
        
        internal static string COMMENT_81 {
            get {
                return ResourceManager.GetString("COMMENT_81", resourceCulture);
            }
        }
        
        internal static string COMMENT_810 {
            get {
                return ResourceManager.GetString("COMMENT_810", resourceCulture);
            }
        }
        
        internal static string COMMENT_82 {
            get {
                return ResourceManager.GetString("COMMENT_82", resourceCulture);
            }
        }
        
        internal static string COMMENT_83 {
            get {
                return ResourceManager.GetString("COMMENT_83", resourceCulture);
            }
        }
        
        internal static string COMMENT_84 {
            get {
                return ResourceManager.GetString("COMMENT_84", resourceCulture);
            }
        }
        
        internal static string COMMENT_85 {
            get {
                return ResourceManager.GetString("COMMENT_85", resourceCulture);
            }
        }
        
        internal static string COMMENT_86 {
            get {
                return ResourceManager.GetString("COMMENT_86", resourceCulture);
            }
        }
        
        internal static string COMMENT_87 {
            get {
                return ResourceManager.GetString("COMMENT_87", resourceCulture);
            }
        }
        
        internal static string COMMENT_88 {
            get {
                return ResourceManager.GetString("COMMENT_88", resourceCulture);
            }
        }
        
        internal static string COMMENT_89 {
            get {
                return ResourceManager.GetString("COMMENT_89", resourceCulture);
            }
        }
        
        internal static string COMMENT_9 {
            get {
                return ResourceManager.GetString("COMMENT_9", resourceCulture);
            }
        }
        
        internal static string COMMENT_90 {
            get {
                return ResourceManager.GetString("COMMENT_90", resourceCulture);
            }
        }
        
        internal static string COMMENT_91 {
            get {
                return ResourceManager.GetString("COMMENT_91", resourceCulture);
            }
        }
        
        internal static string COMMENT_92 {
            get {
                return ResourceManager.GetString("COMMENT_92", resourceCulture);
            }
        }
        
        internal static string COMMENT_93 {
            get {
                return ResourceManager.GetString("COMMENT_93", resourceCulture);
            }
        }
        
        internal static string COMMENT_94 {
            get {
                return ResourceManager.GetString("COMMENT_94", resourceCulture);
            }
        }
        
        internal static string COMMENT_95 {
            get {
                return ResourceManager.GetString("COMMENT_95", resourceCulture);
            }
        }
        
        internal static string COMMENT_96 {
            get {
                return ResourceManager.GetString("COMMENT_96", resourceCulture);
            }
        }
        
        internal static string COMMENT_97 {
            get {
                return ResourceManager.GetString("COMMENT_97", resourceCulture);
            }
        }
        
        internal static string COMMENT_98 {
            get {
                return ResourceManager.GetString("COMMENT_98", resourceCulture);
            }
        }
        
        internal static string COMMENT_99 {
            get {
                return ResourceManager.GetString("COMMENT_99", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_ENTRE_DEUX {
            get {
                return ResourceManager.GetString("COMMENTAIRE_ENTRE_DEUX", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_ENTRE_DEUX_VICTOIRE_DEBUT {
            get {
                return ResourceManager.GetString("COMMENTAIRE_ENTRE_DEUX_VICTOIRE_DEBUT", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_MONTER_BALLE_0 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_MONTER_BALLE_0", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_MONTER_BALLE_1 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_MONTER_BALLE_1", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_MONTER_BALLE_2 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_MONTER_BALLE_2", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_PASSE_0 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_PASSE_0", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_PASSE_1 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_PASSE_1", resourceCulture);
            }
        }
        
        internal static string COMMENTAIRE_PASSE_2 {
            get {
                return ResourceManager.GetString("COMMENTAIRE_PASSE_2", resourceCulture);
            }
        }
        
        internal static string COMPARAISON_BUTTON_COMPARER_AVEC {
            get {
                return ResourceManager.GetString("COMPARAISON_BUTTON_COMPARER_AVEC", resourceCulture);
            }
        }
        
        internal static string COMPARAISON_LIBELLE_ATTRIBUT {
            get {
                return ResourceManager.GetString("COMPARAISON_LIBELLE_ATTRIBUT", resourceCulture);
            }
        }
        
        internal static string COMPARAISON_LIBELLE_DIFFERENCE {
            get {
                return ResourceManager.GetString("COMPARAISON_LIBELLE_DIFFERENCE", resourceCulture);
            }
        }
        
        internal static string COMPARAISON_LIBELLE_NOTE {
            get {
                return ResourceManager.GetString("COMPARAISON_LIBELLE_NOTE", resourceCulture);
            }
        }
        
        internal static string COMPARAISON_TITRE_PAGE {
            get {
                return ResourceManager.GetString("COMPARAISON_TITRE_PAGE", resourceCulture);
            }
        }
        
        internal static string COMPETITION {
            get {
                return ResourceManager.GetString("COMPETITION", resourceCulture);
            }
        }
        
        internal static string COMPO_ASTUCE {
            get {
                return ResourceManager.GetString("COMPO_ASTUCE", resourceCulture);
            }
        }
        
        internal static string COMPO_ASTUCE_1 {
            get {
                return ResourceManager.GetString("COMPO_ASTUCE_1", resourceCulture);
            }
        }
        
        internal static string COMPORTEMENT_0 {
            get {
                return ResourceManager.GetString("COMPORTEMENT_0", resourceCulture);
            }
        }
        
        internal static string COMPORTEMENT_0_1 {
            get {
                return ResourceManager.GetString("COMPORTEMENT_0_1", resourceCulture);
            }
        }
        
        internal static string COMPORTEMENT_1 {
            get {
                return ResourceManager.GetString("COMPORTEMENT_1", resourceCulture);
            }
        }
        
        internal static string COMPORTEMENT_2 {
            get {
                return ResourceManager.GetString("COMPORTEMENT_2", resourceCulture);
            }
        }
        
        internal static string COMPORTEMENT_2_1 {
            get {
                return ResourceManager.GetString("COMPORTEMENT_2_1", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_CARAC {
            get {
                return ResourceManager.GetString("COMPOSITION_CARAC", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_DELETE {
            get {
                return ResourceManager.GetString("COMPOSITION_DELETE", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_EVAL {
            get {
                return ResourceManager.GetString("COMPOSITION_EVAL", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_INF {
            get {
                return ResourceManager.GetString("COMPOSITION_INF", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_MOR {
            get {
                return ResourceManager.GetString("COMPOSITION_MOR", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_MORAL {
            get {
                return ResourceManager.GetString("COMPOSITION_MORAL", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_NAT {
            get {
                return ResourceManager.GetString("COMPOSITION_NAT", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_NOM {
            get {
                return ResourceManager.GetString("COMPOSITION_NOM", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_POSTE {
            get {
                return ResourceManager.GetString("COMPOSITION_POSTE", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_PRENOM {
            get {
                return ResourceManager.GetString("COMPOSITION_PRENOM", resourceCulture);
            }
        }
        
        internal static string COMPOSITION_TAILLE {
            get {
                return ResourceManager.GetString("COMPOSITION_TAILLE", resourceCulture);
            }
        }
        
        internal static string CONFERENCE {
            get {
                return ResourceManager.GetString("CONFERENCE", resourceCulture);
            }
        }
        
        internal static string CONFERENCE_NBA_0 {
            get {
                return ResourceManager.GetString("CONFERENCE_NBA_0", resourceCulture);
            }
        }
        
        internal static string CONFERENCE_NBA_0_ABREV {
            get {
                return ResourceManager.GetString("CONFERENCE_NBA_0_ABREV", resourceCulture);
            }
        }
        
        internal static string CONFERENCE_NBA_1 {
            get {
                return ResourceManager.GetString("CONFERENCE_NBA_1", resourceCulture);
            }
        }
        
        internal static string CONFERENCE_NBA_1_ABREV {
            get {
                return ResourceManager.GetString("CONFERENCE_NBA_1_ABREV", resourceCulture);
            }
        }
        
        internal static string CONFIRMATION_SUPPRESSION {
            get {
                return ResourceManager.GetString("CONFIRMATION_SUPPRESSION", resourceCulture);
            }
        }
        
        internal static string CONTRAT_1 {
            get {
                return ResourceManager.GetString("CONTRAT_1", resourceCulture);
            }
        }
        
        internal static string CONTRAT_2 {
            get {
                return ResourceManager.GetString("CONTRAT_2", resourceCulture);
            }
        }
        
        internal static string CONTRAT_3 {
            get {
                return ResourceManager.GetString("CONTRAT_3", resourceCulture);
            }
        }
        
        internal static string CONTRAT_ENCOURS {
            get {
                return ResourceManager.GetString("CONTRAT_ENCOURS", resourceCulture);
            }
        }
        
        internal static string CONTRAT_ERREUR_MS {
            get {
                return ResourceManager.GetString("CONTRAT_ERREUR_MS", resourceCulture);
            }
        }
        
        internal static string CONTRAT_ERREUR_MS_1 {
            get {
                return ResourceManager.GetString("CONTRAT_ERREUR_MS_1", resourceCulture);
            }
        }
        
        internal static string CONTRAT_FINI {
            get {
                return ResourceManager.GetString("CONTRAT_FINI", resourceCulture);
            }
        }
        
        internal static string CONTRAT_FINISSANT {
            get {
                return ResourceManager.GetString("CONTRAT_FINISSANT", resourceCulture);
            }
        }
        
        internal static string COUPE {
            get {
                return ResourceManager.GetString("COUPE", resourceCulture);
            }
        }
        
        internal static string COUPE_1 {
            get {
                return ResourceManager.GetString("COUPE_1", resourceCulture);
            }
        }
        
        internal static string COUPE_10 {
            get {
                return ResourceManager.GetString("COUPE_10", resourceCulture);
            }
        }
        
        internal static string COUPE_11 {
            get {
                return ResourceManager.GetString("COUPE_11", resourceCulture);
            }
        }
        
        internal static string COUPE_12 {
            get {
                return ResourceManager.GetString("COUPE_12", resourceCulture);
            }
        }
        
        internal static string COUPE_13 {
            get {
                return ResourceManager.GetString("COUPE_13", resourceCulture);
            }
        }
        
        internal static string COUPE_14 {
            get {
                return ResourceManager.GetString("COUPE_14", resourceCulture);
            }
        }
        
        internal static string COUPE_15 {
            get {
                return ResourceManager.GetString("COUPE_15", resourceCulture);
            }
        }
        
        internal static string COUPE_16 {
            get {
                return ResourceManager.GetString("COUPE_16", resourceCulture);
            }
        }
        
        internal static string COUPE_17 {
            get {
                return ResourceManager.GetString("COUPE_17", resourceCulture);
            }
        }
        
        internal static string COUPE_18 {
            get {
                return ResourceManager.GetString("COUPE_18", resourceCulture);
            }
        }
        
        internal static string COUPE_19 {
            get {
                return ResourceManager.GetString("COUPE_19", resourceCulture);
            }
        }
        
        internal static string COUPE_20 {
            get {
                return ResourceManager.GetString("COUPE_20", resourceCulture);
            }
        }
        
        internal static string COUPE_21 {
            get {
                return ResourceManager.GetString("COUPE_21", resourceCulture);
            }
        }
        
        internal static string COUPE_22 {
            get {
                return ResourceManager.GetString("COUPE_22", resourceCulture);
            }
        }
        
        internal static string COUPE_23 {
            get {
                return ResourceManager.GetString("COUPE_23", resourceCulture);
            }
        }
        
        internal static string COUPE_24 {
            get {
                return ResourceManager.GetString("COUPE_24", resourceCulture);
            }
        }
        
        internal static string COUPE_25 {
            get {
                return ResourceManager.GetString("COUPE_25", resourceCulture);
            }
        }
        
        internal static string COUPE_26 {
            get {
                return ResourceManager.GetString("COUPE_26", resourceCulture);
            }
        }
        
        internal static string COUPE_28 {
            get {
                return ResourceManager.GetString("COUPE_28", resourceCulture);
            }
        }
        
        internal static string COUPE_29 {
            get {
                return ResourceManager.GetString("COUPE_29", resourceCulture);
            }
        }
        
        internal static string COUPE_3 {
            get {
                return ResourceManager.GetString("COUPE_3", resourceCulture);
            }
        }
    }
}

namespace BPM2014 {
    internal partial class BPM {
        
        internal static string MESSAGE_TITRE_DEBUT_PRET_1 {
            get {
                return ResourceManager.GetString("MESSAGE_TITRE_DEBUT_PRET_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_VS {
            get {
                return ResourceManager.GetString("MESSAGE_VS", resourceCulture);
            }
        }
        
        internal static string MESSAGES_24_3 {
            get {
                return ResourceManager.GetString("MESSAGES_24_3", resourceCulture);
            }
        }
        
        internal static string MI_TEMPS {
            get {
                return ResourceManager.GetString("MI_TEMPS", resourceCulture);
            }
        }
        
        internal static string MILLIER {
            get {
                return ResourceManager.GetString("MILLIER", resourceCulture);
            }
        }
        
        internal static string MILLION {
            get {
                return ResourceManager.GetString("MILLION", resourceCulture);
            }
        }
        
        internal static string NATION_AFG {
            get {
                return ResourceManager.GetString("NATION_AFG", resourceCulture);
            }
        }
        
        internal static string NATION_AFG_1 {
            get {
                return ResourceManager.GetString("NATION_AFG_1", resourceCulture);
            }
        }
        
        internal static string NATION_AFS {
            get {
                return ResourceManager.GetString("NATION_AFS", resourceCulture);
            }
        }
        
        internal static string NATION_AFS_1 {
            get {
                return ResourceManager.GetString("NATION_AFS_1", resourceCulture);
            }
        }
        
        internal static string NATION_AGO {
            get {
                return ResourceManager.GetString("NATION_AGO", resourceCulture);
            }
        }
        
        internal static string NATION_AGO_1 {
            get {
                return ResourceManager.GetString("NATION_AGO_1", resourceCulture);
            }
        }
        
        internal static string NATION_ALB {
            get {
                return ResourceManager.GetString("NATION_ALB", resourceCulture);
            }
        }
        
        internal static string NATION_ALB_1 {
            get {
                return ResourceManager.GetString("NATION_ALB_1", resourceCulture);
            }
        }
        
        internal static string NATION_ALG {
            get {
                return ResourceManager.GetString("NATION_ALG", resourceCulture);
            }
        }
        
        internal static string NATION_ALG_1 {
            get {
                return ResourceManager.GetString("NATION_ALG_1", resourceCulture);
            }
        }
        
        internal static string NATION_ALL {
            get {
                return ResourceManager.GetString("NATION_ALL", resourceCulture);
            }
        }
        
        internal static string NATION_ALL_1 {
            get {
                return ResourceManager.GetString("NATION_ALL_1", resourceCulture);
            }
        }
        
        internal static string NATION_AND {
            get {
                return ResourceManager.GetString("NATION_AND", resourceCulture);
            }
        }
        
        internal static string NATION_AND_1 {
            get {
                return ResourceManager.GetString("NATION_AND_1", resourceCulture);
            }
        }
        
        internal static string NATION_ANG {
            get {
                return ResourceManager.GetString("NATION_ANG", resourceCulture);
            }
        }
        
        internal static string NATION_ANG_1 {
            get {
                return ResourceManager.GetString("NATION_ANG_1", resourceCulture);
            }
        }
        
        internal static string NATION_ARG {
            get {
                return ResourceManager.GetString("NATION_ARG", resourceCulture);
            }
        }
        
        internal static string NATION_ARG_1 {
            get {
                return ResourceManager.GetString("NATION_ARG_1", resourceCulture);
            }
        }
        
        internal static string NATION_ARM {
            get {
                return ResourceManager.GetString("NATION_ARM", resourceCulture);
            }
        }
        
        internal static string NATION_ARM_1 {
            get {
                return ResourceManager.GetString("NATION_ARM_1", resourceCulture);
            }
        }
        
        internal static string NATION_ARS {
            get {
                return ResourceManager.GetString("NATION_ARS", resourceCulture);
            }
        }
        
        internal static string NATION_ARS_1 {
            get {
                return ResourceManager.GetString("NATION_ARS_1", resourceCulture);
            }
        }
        
        internal static string NATION_AUS {
            get {
                return ResourceManager.GetString("NATION_AUS", resourceCulture);
            }
        }
        
        internal static string NATION_AUS_1 {
            get {
                return ResourceManager.GetString("NATION_AUS_1", resourceCulture);
            }
        }
        
        internal static string NATION_AUT {
            get {
                return ResourceManager.GetString("NATION_AUT", resourceCulture);
            }
        }
        
        internal static string NATION_AUT_1 {
            get {
                return ResourceManager.GetString("NATION_AUT_1", resourceCulture);
            }
        }
        
        internal static string NATION_AZE {
            get {
                return ResourceManager.GetString("NATION_AZE", resourceCulture);
            }
        }
        
        internal static string NATION_AZE_1 {
            get {
                return ResourceManager.GetString("NATION_AZE_1", resourceCulture);
            }
        }
        
        internal static string NATION_BEL {
            get {
                return ResourceManager.GetString("NATION_BEL", resourceCulture);
            }
        }
        
        internal static string NATION_BEL_1 {
            get {
                return ResourceManager.GetString("NATION_BEL_1", resourceCulture);
            }
        }
        
        internal static string NATION_BEN {
            get {
                return ResourceManager.GetString("NATION_BEN", resourceCulture);
            }
        }
        
        internal static string NATION_BEN_1 {
            get {
                return ResourceManager.GetString("NATION_BEN_1", resourceCulture);
            }
        }
        
        internal static string NATION_BIE {
            get {
                return ResourceManager.GetString("NATION_BIE", resourceCulture);
            }
        }
        
        internal static string NATION_BIE_1 {
            get {
                return ResourceManager.GetString("NATION_BIE_1", resourceCulture);
            }
        }
        
        internal static string NATION_BOL {
            get {
                return ResourceManager.GetString("NATION_BOL", resourceCulture);
            }
        }
        
        internal static string NATION_BOL_1 {
            get {
                return ResourceManager.GetString("NATION_BOL_1", resourceCulture);
            }
        }
        
        internal static string NATION_BOS {
            get {
                return ResourceManager.GetString("NATION_BOS", resourceCulture);
            }
        }
        
        internal static string NATION_BOS_1 {
            get {
                return ResourceManager.GetString("NATION_BOS_1", resourceCulture);
            }
        }
        
        internal static string NATION_BRA {
            get {
                return ResourceManager.GetString("NATION_BRA", resourceCulture);
            }
        }
        
        internal static string NATION_BRA_1 {
            get {
                return ResourceManager.GetString("NATION_BRA_1", resourceCulture);
            }
        }
        
        internal static string NATION_BUL {
            get {
                return ResourceManager.GetString("NATION_BUL", resourceCulture);
            }
        }
        
        internal static string NATION_BUL_1 {
            get {
                return ResourceManager.GetString("NATION_BUL_1", resourceCulture);
            }
        }
        
        internal static string NATION_BUR {
            get {
                return ResourceManager.GetString("NATION_BUR", resourceCulture);
            }
        }
        
        internal static string NATION_BUR_1 {
            get {
                return ResourceManager.GetString("NATION_BUR_1", resourceCulture);
            }
        }
        
        internal static string NATION_CAF {
            get {
                return ResourceManager.GetString("NATION_CAF", resourceCulture);
            }
        }
        
        internal static string NATION_CAF_1 {
            get {
                return ResourceManager.GetString("NATION_CAF_1", resourceCulture);
            }
        }
        
        internal static string NATION_CAM {
            get {
                return ResourceManager.GetString("NATION_CAM", resourceCulture);
            }
        }
        
        internal static string NATION_CAM_1 {
            get {
                return ResourceManager.GetString("NATION_CAM_1", resourceCulture);
            }
        }
        
        internal static string NATION_CAN {
            get {
                return ResourceManager.GetString("NATION_CAN", resourceCulture);
            }
        }
        
        internal static string NATION_CAN_1 {
            get {
                return ResourceManager.GetString("NATION_CAN_1", resourceCulture);
            }
        }
        
        internal static string NATION_CHI {
            get {
                return ResourceManager.GetString("NATION_CHI", resourceCulture);
            }
        }
        
        internal static string NATION_CHI_1 {
            get {
                return ResourceManager.GetString("NATION_CHI_1", resourceCulture);
            }
        }
        
        internal static string NATION_CHN {
            get {
                return ResourceManager.GetString("NATION_CHN", resourceCulture);
            }
        }
        
        internal static string NATION_CHN_1 {
            get {
                return ResourceManager.GetString("NATION_CHN_1", resourceCulture);
            }
        }
        
        internal static string NATION_CHY {
            get {
                return ResourceManager.GetString("NATION_CHY", resourceCulture);
            }
        }
        
        internal static string NATION_CHY_1 {
            get {
                return ResourceManager.GetString("NATION_CHY_1", resourceCulture);
            }
        }
        
        internal static string NATION_CIV {
            get {
                return ResourceManager.GetString("NATION_CIV", resourceCulture);
            }
        }
        
        internal static string NATION_CIV_1 {
            get {
                return ResourceManager.GetString("NATION_CIV_1", resourceCulture);
            }
        }
        
        internal static string NATION_COG {
            get {
                return ResourceManager.GetString("NATION_COG", resourceCulture);
            }
        }
        
        internal static string NATION_COG_1 {
            get {
                return ResourceManager.GetString("NATION_COG_1", resourceCulture);
            }
        }
        
        internal static string NATION_COL {
            get {
                return ResourceManager.GetString("NATION_COL", resourceCulture);
            }
        }
        
        internal static string NATION_COL_1 {
            get {
                return ResourceManager.GetString("NATION_COL_1", resourceCulture);
            }
        }
        
        internal static string NATION_COR {
            get {
                return ResourceManager.GetString("NATION_COR", resourceCulture);
            }
        }
        
        internal static string NATION_COR_1 {
            get {
                return ResourceManager.GetString("NATION_COR_1", resourceCulture);
            }
        }
        
        internal static string NATION_CRO {
            get {
                return ResourceManager.GetString("NATION_CRO", resourceCulture);
            }
        }
        
        internal static string NATION_CRO_1 {
            get {
                return ResourceManager.GetString("NATION_CRO_1", resourceCulture);
            }
        }
        
        internal static string NATION_CZE {
            get {
                return ResourceManager.GetString("NATION_CZE", resourceCulture);
            }
        }
        
        internal static string NATION_CZE_1 {
            get {
                return ResourceManager.GetString("NATION_CZE_1", resourceCulture);
            }
        }
        
        internal static string NATION_DAN {
            get {
                return ResourceManager.GetString("NATION_DAN", resourceCulture);
            }
        }
        
        internal static string NATION_DAN_1 {
            get {
                return ResourceManager.GetString("NATION_DAN_1", resourceCulture);
            }
        }
        
        internal static string NATION_DOM {
            get {
                return ResourceManager.GetString("NATION_DOM", resourceCulture);
            }
        }
        
        internal static string NATION_DOM_1 {
            get {
                return ResourceManager.GetString("NATION_DOM_1", resourceCulture);
            }
        }
        
        internal static string NATION_EGY {
            get {
                return ResourceManager.GetString("NATION_EGY", resourceCulture);
            }
        }
        
        internal static string NATION_EGY_1 {
            get {
                return ResourceManager.GetString("NATION_EGY_1", resourceCulture);
            }
        }
        
        internal static string NATION_EQU {
            get {
                return ResourceManager.GetString("NATION_EQU", resourceCulture);
            }
        }
        
        internal static string NATION_EQU_1 {
            get {
                return ResourceManager.GetString("NATION_EQU_1", resourceCulture);
            }
        }
        
        internal static string NATION_ESP {
            get {
                return ResourceManager.GetString("NATION_ESP", resourceCulture);
            }
        }
        
        internal static string NATION_ESP_1 {
            get {
                return ResourceManager.GetString("NATION_ESP_1", resourceCulture);
            }
        }
        
        internal static string NATION_EST {
            get {
                return ResourceManager.GetString("NATION_EST", resourceCulture);
            }
        }
        
        internal static string NATION_EST_1 {
            get {
                return ResourceManager.GetString("NATION_EST_1", resourceCulture);
            }
        }
        
        internal static string NATION_ETH {
            get {
                return ResourceManager.GetString("NATION_ETH", resourceCulture);
            }
        }
        
        internal static string NATION_ETH_1 {
            get {
                return ResourceManager.GetString("NATION_ETH_1", resourceCulture);
            }
        }
        
        internal static string NATION_FIN {
            get {
                return ResourceManager.GetString("NATION_FIN", resourceCulture);
            }
        }
        
        internal static string NATION_FIN_1 {
            get {
                return ResourceManager.GetString("NATION_FIN_1", resourceCulture);
            }
        }
        
        internal static string NATION_FRA {
            get {
                return ResourceManager.GetString("NATION_FRA", resourceCulture);
            }
        }
        
        internal static string NATION_FRA_1 {
            get {
                return ResourceManager.GetString("NATION_FRA_1", resourceCulture);
            }
        }
        
        internal static string NATION_GAB {
            get {
                return ResourceManager.GetString("NATION_GAB", resourceCulture);
            }
        }
        
        internal static string NATION_GAB_1 {
            get {
                return ResourceManager.GetString("NATION_GAB_1", resourceCulture);
            }
        }
        
        internal static string NATION_GEO {
            get {
                return ResourceManager.GetString("NATION_GEO", resourceCulture);
            }
        }
        
        internal static string NATION_GEO_1 {
            get {
                return ResourceManager.GetString("NATION_GEO_1", resourceCulture);
            }
        }
        
        internal static string NATION_GHA {
            get {
                return ResourceManager.GetString("NATION_GHA", resourceCulture);
            }
        }
        
        internal static string NATION_GHA_1 {
            get {
                return ResourceManager.GetString("NATION_GHA_1", resourceCulture);
            }
        }
        
        internal static string NATION_GRE {
            get {
                return ResourceManager.GetString("NATION_GRE", resourceCulture);
            }
        }
        
        internal static string NATION_GRE_1 {
            get {
                return ResourceManager.GetString("NATION_GRE_1", resourceCulture);
            }
        }
        
        internal static string NATION_GUI {
            get {
                return ResourceManager.GetString("NATION_GUI", resourceCulture);
            }
        }
        
        internal static string NATION_GUI_1 {
            get {
                return ResourceManager.GetString("NATION_GUI_1", resourceCulture);
            }
        }
        
        internal static string NATION_HOL {
            get {
                return ResourceManager.GetString("NATION_HOL", resourceCulture);
            }
        }
        
        internal static string NATION_HOL_1 {
            get {
                return ResourceManager.GetString("NATION_HOL_1", resourceCulture);
            }
        }
        
        internal static string NATION_HON {
            get {
                return ResourceManager.GetString("NATION_HON", resourceCulture);
            }
        }
        
        internal static string NATION_HON_1 {
            get {
                return ResourceManager.GetString("NATION_HON_1", resourceCulture);
            }
        }
        
        internal static string NATION_IDO {
            get {
                return ResourceManager.GetString("NATION_IDO", resourceCulture);
            }
        }
        
        internal static string NATION_IDO_1 {
            get {
                return ResourceManager.GetString("NATION_IDO_1", resourceCulture);
            }
        }
        
        internal static string NATION_IND {
            get {
                return ResourceManager.GetString("NATION_IND", resourceCulture);
            }
        }
        
        internal static string NATION_IND_1 {
            get {
                return ResourceManager.GetString("NATION_IND_1", resourceCulture);
            }
        }
        
        internal static string NATION_IRA {
            get {
                return ResourceManager.GetString("NATION_IRA", resourceCulture);
            }
        }
        
        internal static string NATION_IRA_1 {
            get {
                return ResourceManager.GetString("NATION_IRA_1", resourceCulture);
            }
        }
        
        internal static string NATION_IRL {
            get {
                return ResourceManager.GetString("NATION_IRL", resourceCulture);
            }
        }
        
        internal static string NATION_IRL_1 {
            get {
                return ResourceManager.GetString("NATION_IRL_1", resourceCulture);
            }
        }
        
        internal static string NATION_ISL {
            get {
                return ResourceManager.GetString("NATION_ISL", resourceCulture);
            }
        }
        
        internal static string NATION_ISL_1 {
            get {
                return ResourceManager.GetString("NATION_ISL_1", resourceCulture);
            }
        }
        
        internal static string NATION_ISR {
            get {
                return ResourceManager.GetString("NATION_ISR", resourceCulture);
            }
        }
        
        internal static string NATION_ISR_1 {
            get {
                return ResourceManager.GetString("NATION_ISR_1", resourceCulture);
            }
        }
        
        internal static string NATION_ITA {
            get {
                return ResourceManager.GetString("NATION_ITA", resourceCulture);
            }
        }
        
        internal static string NATION_ITA_1 {
            get {
                return ResourceManager.GetString("NATION_ITA_1", resourceCulture);
            }
        }
        
        internal static string NATION_JAM {
            get {
                return ResourceManager.GetString("NATION_JAM", resourceCulture);
            }
        }
        
        internal static string NATION_JAM_1 {
            get {
                return ResourceManager.GetString("NATION_JAM_1", resourceCulture);
            }
        }
        
        internal static string NATION_JAP {
            get {
                return ResourceManager.GetString("NATION_JAP", resourceCulture);
            }
        }
        
        internal static string NATION_JAP_1 {
            get {
                return ResourceManager.GetString("NATION_JAP_1", resourceCulture);
            }
        }
        
        internal static string NATION_KEN {
            get {
                return ResourceManager.GetString("NATION_KEN", resourceCulture);
            }
        }
        
        internal static string NATION_KEN_1 {
            get {
                return ResourceManager.GetString("NATION_KEN_1", resourceCulture);
            }
        }
        
        internal static string NATION_KOS {
            get {
                return ResourceManager.GetString("NATION_KOS", resourceCulture);
            }
        }
        
        internal static string NATION_KOS_1 {
            get {
                return ResourceManager.GetString("NATION_KOS_1", resourceCulture);
            }
        }
        
        internal static string NATION_LCA {
            get {
                return ResourceManager.GetString("NATION_LCA", resourceCulture);
            }
        }
        
        internal static string NATION_LCA_1 {
            get {
                return ResourceManager.GetString("NATION_LCA_1", resourceCulture);
            }
        }
        
        internal static string NATION_LET {
            get {
                return ResourceManager.GetString("NATION_LET", resourceCulture);
            }
        }
        
        internal static string NATION_LET_1 {
            get {
                return ResourceManager.GetString("NATION_LET_1", resourceCulture);
            }
        }
        
        internal static string NATION_LIC {
            get {
                return ResourceManager.GetString("NATION_LIC", resourceCulture);
            }
        }
        
        internal static string NATION_LIC_1 {
            get {
                return ResourceManager.GetString("NATION_LIC_1", resourceCulture);
            }
        }
        
        internal static string NATION_LUT {
            get {
                return ResourceManager.GetString("NATION_LUT", resourceCulture);
            }
        }
        
        internal static string NATION_LUT_1 {
            get {
                return ResourceManager.GetString("NATION_LUT_1", resourceCulture);
            }
        }
        
        internal static string NATION_LUX {
            get {
                return ResourceManager.GetString("NATION_LUX", resourceCulture);
            }
        }
        
        internal static string NATION_LUX_1 {
            get {
                return ResourceManager.GetString("NATION_LUX_1", resourceCulture);
            }
        }
        
        internal static string NATION_LYB {
            get {
                return ResourceManager.GetString("NATION_LYB", resourceCulture);
            }
        }
        
        internal static string NATION_LYB_1 {
            get {
                return ResourceManager.GetString("NATION_LYB_1", resourceCulture);
            }
        }
        
        internal static string NATION_MAC {
            get {
                return ResourceManager.GetString("NATION_MAC", resourceCulture);
            }
        }
        
        internal static string NATION_MAC_1 {
            get {
                return ResourceManager.GetString("NATION_MAC_1", resourceCulture);
            }
        }
        
        internal static string NATION_MAL {
            get {
                return ResourceManager.GetString("NATION_MAL", resourceCulture);
            }
        }
        
        internal static string NATION_MAL_1 {
            get {
                return ResourceManager.GetString("NATION_MAL_1", resourceCulture);
            }
        }
        
        internal static string NATION_MAR {
            get {
                return ResourceManager.GetString("NATION_MAR", resourceCulture);
            }
        }
        
        internal static string NATION_MAR_1 {
            get {
                return ResourceManager.GetString("NATION_MAR_1", resourceCulture);
            }
        }
        
        internal static string NATION_MEX {
            get {
                return ResourceManager.GetString("NATION_MEX", resourceCulture);
            }
        }
        
        internal static string NATION_MEX_1 {
            get {
                return ResourceManager.GetString("NATION_MEX_1", resourceCulture);
            }
        }
        
        internal static string NATION_MON {
            get {
                return ResourceManager.GetString("NATION_MON", resourceCulture);
            }
        }
        
        internal static string NATION_MON_1 {
            get {
                return ResourceManager.GetString("NATION_MON_1", resourceCulture);
            }
        }
        
        internal static string NATION_NAM {
            get {
                return ResourceManager.GetString("NATION_NAM", resourceCulture);
            }
        }
        
        internal static string NATION_NAM_1 {
            get {
                return ResourceManager.GetString("NATION_NAM_1", resourceCulture);
            }
        }
        
        internal static string NATION_NGR {
            get {
                return ResourceManager.GetString("NATION_NGR", resourceCulture);
            }
        }
        
        internal static string NATION_NGR_1 {
            get {
                return ResourceManager.GetString("NATION_NGR_1", resourceCulture);
            }
        }
        
        internal static string NATION_NOR {
            get {
                return ResourceManager.GetString("NATION_NOR", resourceCulture);
            }
        }
        
        internal static string NATION_NOR_1 {
            get {
                return ResourceManager.GetString("NATION_NOR_1", resourceCulture);
            }
        }
        
        internal static string NATION_NZL {
            get {
                return ResourceManager.GetString("NATION_NZL", resourceCulture);
            }
        }
        
        internal static string NATION_NZL_1 {
            get {
                return ResourceManager.GetString("NATION_NZL_1", resourceCulture);
            }
        }
        
        internal static string NATION_POL {
            get {
                return ResourceManager.GetString("NATION_POL", resourceCulture);
            }
        }
        
        internal static string NATION_POL_1 {
            get {
                return ResourceManager.GetString("NATION_POL_1", resourceCulture);
            }
        }
        
        internal static string NATION_POR {
            get {
                return ResourceManager.GetString("NATION_POR", resourceCulture);
            }
        }
        
        internal static string NATION_POR_1 {
            get {
                return ResourceManager.GetString("NATION_POR_1", resourceCulture);
            }
        }
        
        internal static string NATION_PRT {
            get {
                return ResourceManager.GetString("NATION_PRT", resourceCulture);
            }
        }
        
        internal static string NATION_PRT_1 {
            get {
                return ResourceManager.GetString("NATION_PRT_1", resourceCulture);
            }
        }
        
        internal static string NATION_QAT {
            get {
                return ResourceManager.GetString("NATION_QAT", resourceCulture);
            }
        }
        
        internal static string NATION_QAT_1 {
            get {
                return ResourceManager.GetString("NATION_QAT_1", resourceCulture);
            }
        }
        
        internal static string NATION_ROU {
            get {
                return ResourceManager.GetString("NATION_ROU", resourceCulture);
            }
        }
        
        internal static string NATION_ROU_1 {
            get {
                return ResourceManager.GetString("NATION_ROU_1", resourceCulture);
            }
        }
        
        internal static string NATION_RUS {
            get {
                return ResourceManager.GetString("NATION_RUS", resourceCulture);
            }
        }
        
        internal static string NATION_RUS_1 {
            get {
                return ResourceManager.GetString("NATION_RUS_1", resourceCulture);
            }
        }
        
        internal static string NATION_SEN {
            get {
                return ResourceManager.GetString("NATION_SEN", resourceCulture);
            }
        }
        
        internal static string NATION_SEN_1 {
            get {
                return ResourceManager.GetString("NATION_SEN_1", resourceCulture);
            }
        }
        
        internal static string NATION_SER {
            get {
                return ResourceManager.GetString("NATION_SER", resourceCulture);
            }
        }
        
        internal static string NATION_SER_1 {
            get {
                return ResourceManager.GetString("NATION_SER_1", resourceCulture);
            }
        }
        
        internal static string NATION_SLO {
            get {
                return ResourceManager.GetString("NATION_SLO", resourceCulture);
            }
        }
        
        internal static string NATION_SLO_1 {
            get {
                return ResourceManager.GetString("NATION_SLO_1", resourceCulture);
            }
        }
        
        internal static string NATION_SLQ {
            get {
                return ResourceManager.GetString("NATION_SLQ", resourceCulture);
            }
        }
        
        internal static string NATION_SLQ_1 {
            get {
                return ResourceManager.GetString("NATION_SLQ_1", resourceCulture);
            }
        }
        
        internal static string NATION_SOM {
            get {
                return ResourceManager.GetString("NATION_SOM", resourceCulture);
            }
        }
        
        internal static string NATION_SOM_1 {
            get {
                return ResourceManager.GetString("NATION_SOM_1", resourceCulture);
            }
        }
        
        internal static string NATION_SOU {
            get {
                return ResourceManager.GetString("NATION_SOU", resourceCulture);
            }
        }
        
        internal static string NATION_SOU_1 {
            get {
                return ResourceManager.GetString("NATION_SOU_1", resourceCulture);
            }
        }
        
        internal static string NATION_SUE {
            get {
                return ResourceManager.GetString("NATION_SUE", resourceCulture);
            }
        }
        
        internal static string NATION_SUE_1 {
            get {
                return ResourceManager.GetString("NATION_SUE_1", resourceCulture);
            }
        }
        
        internal static string NATION_SUI {
            get {
                return ResourceManager.GetString("NATION_SUI", resourceCulture);
            }
        }
        
        internal static string NATION_SUI_1 {
            get {
                return ResourceManager.GetString("NATION_SUI_1", resourceCulture);
            }
        }
        
        internal static string NATION_TOG {
            get {
                return ResourceManager.GetString("NATION_TOG", resourceCulture);
            }
        }
        
        internal static string NATION_TOG_1 {
            get {
                return ResourceManager.GetString("NATION_TOG_1", resourceCulture);
            }
        }
        
        internal static string NATION_TUR {
            get {
                return ResourceManager.GetString("NATION_TUR", resourceCulture);
            }
        }
        
        internal static string NATION_TUR_1 {
            get {
                return ResourceManager.GetString("NATION_TUR_1", resourceCulture);
            }
        }
        
        internal static string NATION_UKR {
            get {
                return ResourceManager.GetString("NATION_UKR", resourceCulture);
            }
        }
        
        internal static string NATION_UKR_1 {
            get {
                return ResourceManager.GetString("NATION_UKR_1", resourceCulture);
            }
        }
        
        internal static string NATION_URU {
            get {
                return ResourceManager.GetString("NATION_URU", resourceCulture);
            }
        }
        
        internal static string NATION_URU_1 {
            get {
                return ResourceManager.GetString("NATION_URU_1", resourceCulture);
            }
        }
        
        internal static string NATION_USA {
            get {
                return ResourceManager.GetString("NATION_USA", resourceCulture);
            }
        }
        
        internal static string NATION_USA_1 {
            get {
                return ResourceManager.GetString("NATION_USA_1", resourceCulture);
            }
        }
        
        internal static string NATION_VEN {
            get {
                return ResourceManager.GetString("NATION_VEN", resourceCulture);
            }
        }
        
        internal static string NATION_VEN_1 {
            get {
                return ResourceManager.GetString("NATION_VEN_1", resourceCulture);
            }
        }
        
        internal static string NATION_YOU {
            get {
                return ResourceManager.GetString("NATION_YOU", resourceCulture);
            }
        }
        
        internal static string NATION_YOU_1 {
            get {
                return ResourceManager.GetString("NATION_YOU_1", resourceCulture);
            }
        }
        
        internal static string NATIONALITE_NEW_COACH {
            get {
                return ResourceManager.GetString("NATIONALITE_NEW_COACH", resourceCulture);
            }
        }
        
        internal static string NCAA_TOURNOI_FINAL {
            get {
                return ResourceManager.GetString("NCAA_TOURNOI_FINAL", resourceCulture);
            }
        }
        
        internal static string NEW_CHOOSE_TEAM {
            get {
                return ResourceManager.GetString("NEW_CHOOSE_TEAM", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_AVERTISSEMENT {
            get {
                return ResourceManager.GetString("NEW_PARTIE_AVERTISSEMENT", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_AVERTISSEMENT2 {
            get {
                return ResourceManager.GetString("NEW_PARTIE_AVERTISSEMENT2", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_AVERTISSEMENT3 {
            get {
                return ResourceManager.GetString("NEW_PARTIE_AVERTISSEMENT3", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_MENU {
            get {
                return ResourceManager.GetString("NEW_PARTIE_MENU", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_SUPPR {
            get {
                return ResourceManager.GetString("NEW_PARTIE_SUPPR", resourceCulture);
            }
        }
        
        internal static string NEW_PARTIE_TITRE {
            get {
                return ResourceManager.GetString("NEW_PARTIE_TITRE", resourceCulture);
            }
        }
        
        internal static string NEWSYS_0 {
            get {
                return ResourceManager.GetString("NEWSYS_0", resourceCulture);
            }
        }
        
        internal static string NEWSYS_1 {
            get {
                return ResourceManager.GetString("NEWSYS_1", resourceCulture);
            }
        }
        
        internal static string NEWSYS_10 {
            get {
                return ResourceManager.GetString("NEWSYS_10", resourceCulture);
            }
        }
        
        internal static string NEWSYS_11 {
            get {
                return ResourceManager.GetString("NEWSYS_11", resourceCulture);
            }
        }
        
        internal static string NEWSYS_12 {
            get {
                return ResourceManager.GetString("NEWSYS_12", resourceCulture);
            }
        }
        
        internal static string NEWSYS_13 {
            get {
                return ResourceManager.GetString("NEWSYS_13", resourceCulture);
            }
        }
        
        internal static string NEWSYS_14 {
            get {
                return ResourceManager.GetString("NEWSYS_14", resourceCulture);
            }
        }
        
        internal static string NEWSYS_2 {
            get {
                return ResourceManager.GetString("NEWSYS_2", resourceCulture);
            }
        }
        
        internal static string NEWSYS_3 {
            get {
                return ResourceManager.GetString("NEWSYS_3", resourceCulture);
            }
        }
        
        internal static string NEWSYS_4 {
            get {
                return ResourceManager.GetString("NEWSYS_4", resourceCulture);
            }
        }
        
        internal static string NEWSYS_6 {
            get {
                return ResourceManager.GetString("NEWSYS_6", resourceCulture);
            }
        }
        
        internal static string NEWSYS_7 {
            get {
                return ResourceManager.GetString("NEWSYS_7", resourceCulture);
            }
        }
        
        internal static string NEWSYS_AC {
            get {
                return ResourceManager.GetString("NEWSYS_AC", resourceCulture);
            }
        }
        
        internal static string NEWSYS_ACTION {
            get {
                return ResourceManager.GetString("NEWSYS_ACTION", resourceCulture);
            }
        }
        
        internal static string NEWSYS_ACTIONS {
            get {
                return ResourceManager.GetString("NEWSYS_ACTIONS", resourceCulture);
            }
        }
        
        internal static string NEWSYS_ANNULER {
            get {
                return ResourceManager.GetString("NEWSYS_ANNULER", resourceCulture);
            }
        }
        
        internal static string NEWSYS_ATTENDRE {
            get {
                return ResourceManager.GetString("NEWSYS_ATTENDRE", resourceCulture);
            }
        }
        
        internal static string NEWSYS_BB {
            get {
                return ResourceManager.GetString("NEWSYS_BB", resourceCulture);
            }
        }
        
        internal static string NEWSYS_CHARGER {
            get {
                return ResourceManager.GetString("NEWSYS_CHARGER", resourceCulture);
            }
        }
        
        internal static string NEWSYS_CHOISIRTEMPS {
            get {
                return ResourceManager.GetString("NEWSYS_CHOISIRTEMPS", resourceCulture);
            }
        }
        
        internal static string NEWSYS_CHOISIRVITESSE {
            get {
                return ResourceManager.GetString("NEWSYS_CHOISIRVITESSE", resourceCulture);
            }
        }
        
        internal static string NEWSYS_CHOIXDESTINATAIRE {
            get {
                return ResourceManager.GetString("NEWSYS_CHOIXDESTINATAIRE", resourceCulture);
            }
        }
        
        internal static string NEWSYS_CHOIXTEMPS {
            get {
                return ResourceManager.GetString("NEWSYS_CHOIXTEMPS", resourceCulture);
            }
        }
    }
}

namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        public static string RS_Brasilien_Energieversorger_ELFSM_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ELFSM_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELFSM_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMG_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMG_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMS_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMS_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EMT_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EMT_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_CE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_CE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENEL_RJ_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ENF_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ENF_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_EPB_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_EPB_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ESS_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ESS_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_ETO_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_ETO_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_FORCEL_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_FORCEL_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_FORCEL_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_FORCEL_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_FORCEL_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_FORCEL_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_FORCEL_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_FORCEL_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_FORCEL_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_FORCEL_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_HIDROPAN_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_HIDROPAN_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_IENERGIA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_IENERGIA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_IENERGIA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_IENERGIA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_IENERGIA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_IENERGIA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_IENERGIA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_IENERGIA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_IENERGIA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_IENERGIA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_Light_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_Light_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_MUXENERGIA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_MUXENERGIA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_MUXENERGIA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_MUXENERGIA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_MUXENERGIA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_MUXENERGIA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_MUXENERGIA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_MUXENERGIA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_MUXENERGIA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_MUXENERGIA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Industrie_2018_", resourceCulture);
            }
        }
    }
}

namespace BravoMex.Infrastructure.Resources.Properties {

    /// <summary>Provides access to the program resources</summary>
    public partial class Resources {
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_MOCOCA_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_MOCOCA_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_MOCOCA_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A3_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A3_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A3_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PAULISTA_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_PIRA_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A3_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A3_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A3_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SANTA_CRUZ_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_SUL_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DEMEI_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DEMEI_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DEMEI_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DEMEI_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DEMEI_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DEMEI_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DEMEI_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DEMEI_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DEMEI_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DEMEI_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DEMEI_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DEMEI_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DEMEI_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DEMEI_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DEMEI_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_DMED_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_DMED_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_DMED_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDEVP_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDEVP_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDEVP_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Tarif_A3_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Tarif_A3_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Tarif_A3_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPES_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPES_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPES_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EDPSP_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EDPSP_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EDPSP_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EEB_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EEB_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EEB_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFJLC_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFJLC_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFJLC_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFJLC_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFJLC_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFJLC_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFJLC_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFJLC_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFJLC_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFJLC_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFJLC_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFJLC_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_EFLUL_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_EFLUL_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_EFLUL_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A3_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A3_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A3_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELEKTRO_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Öffentliche_Dienste_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Öffentliche_Dienste_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Öffentliche_Dienste_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROCAR_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROCAR_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROCAR_Tarif_A4_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Handel_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Handel_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Handel_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Industrie_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Industrie_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Industrie_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Landwirtschaft_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Landwirtschaft_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Landwirtschaft_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Privat_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Privat_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Privat_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Straßenbeleuchtung_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Straßenbeleuchtung_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Straßenbeleuchtung_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A2_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A2_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A2_2018_", resourceCulture); } }
        /// <summary>
        /// RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A4_2018_
        /// </summary>
        public static string RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A4_2018_ { get { return ResourceManager.GetString("RS_Brasilien_Energieversorger_ELETROPAULO_Tarif_A4_2018_", resourceCulture); } }
    }
}

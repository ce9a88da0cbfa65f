using System.Collections.Generic;
using Newtonsoft.Json;


namespace BravoMex.PV.Models
{
    /// <summary>
    /// Model, welches die Daten der Berichtsgenerierung repräsentiert.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ReportModel
    {
        /// <summary>
        /// Liste möglicher Fehler bei der Berichtsgenerierung.
        /// </summary>
        public enum ReportErrors
        {
            SchematicDiagramCreationFailed,
            CircuitDiagramCreationFailed
        };

        private ReportModelData data;
        /// <summary>
        /// Not marked JsonProperty, so this flag is not serialized and starts false after
        /// deserialization.
        /// </summary>
        private bool reportCreationFailed;
        /// <summary>
        /// Readonly and created in the constructor, so the list is never null and can only be
        /// filled or cleared, not replaced. It is not marked JsonProperty and is therefore not
        /// serialized.
        /// </summary>
        private readonly List<ReportErrors> reportCreationErrors; 

        [JsonProperty]
        public ReportModelData Data
        {
            get { return data; }
            set { data = value; }
        }
        
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public ReportModel()
        {
            Data = new ReportModelData();
            reportCreationErrors = new List<ReportErrors>();
        }

        /// <summary>
        /// Gibt die aktuell selektierte Berichtskonfiguration zurück.
        /// </summary>
        public ReportDocumentConfigModel SelectedDocumentConfig
        {
            // The indexer of the keyed collection throws KeyNotFoundException when no config has
            // the selected id, including when the id is still Guid.Empty.
            get { return Data.DocumentConfigCollection[Data.SelectedDocumentConfigId]; }
        }

        /// <summary>
        /// Indikator, der angibt, dass es Probleme bei der Berichtgenerierung gegeben hat.
        /// </summary>
        public bool ReportCreationFailed
        {
            get { return reportCreationFailed; }
            set { reportCreationFailed = value; }
        }

        /// <summary>
        /// Eine Liste aller Fehler, die bei der Berichtsgenerierung aufgetreten sind. 
        /// </summary>
        public List<ReportErrors> ReportCreationErrors
        {
            get { return reportCreationErrors; }
        }
    }  
}

using System;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Model, welches die Daten der Berichtsgenerierung repräsentiert.
    /// </summary>
    public class ReportModelData
    {
        /// <summary>
        /// Guid.Empty until set, which matches no config since the collection rejects empty ids.
        /// </summary>
        private Guid selectedDocumentConfigId;
        private ReportDocumentConfigCollection documentConfigCollection;

        /// <summary>
        /// Die Id der aktuell ausgewählten Konfiguration aus der Liste DocumentConfigs.
        /// </summary>
        public Guid SelectedDocumentConfigId
        {
            get { return selectedDocumentConfigId; }
            set { selectedDocumentConfigId = value; }
        }
        
        /// <summary>
        /// Liste aller aktuellen Berichtskonfigurationen.
        /// </summary>
        public ReportDocumentConfigCollection DocumentConfigCollection
        {
            get { return documentConfigCollection; }
            set { documentConfigCollection = value; }
        }

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public ReportModelData()
        {
            // Only the collection is created here; the selected id stays empty until a caller
            // picks a config.
            DocumentConfigCollection = new ReportDocumentConfigCollection();
        }
    }
}

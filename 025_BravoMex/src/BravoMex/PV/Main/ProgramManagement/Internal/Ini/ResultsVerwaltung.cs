/*
 * Holds the result-output settings: which simulation results to save, caps on how many inverters,
 * MPPs and module areas get detailed results, the feed-in model, and IV-curve logging. It maps
 * these to and from a "ResultsManagement" XML element. The constructor sets defaults, Load
 * overwrites them from attributes when the element exists, and Save writes every property back as
 * a string attribute. The IV logging enum is stored as its integer value in both directions.
 */
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Parameter zur Ergebnisverwaltung
    /// </summary>
    internal class ResultsVerwaltung : IResultsConfig
    {
        /// <summary>
        /// The defaults apply whenever Load finds no ResultsManagement element. SaveIVCurves is not
        /// set here, so it starts as the bool default, false. The result caps default to 20
        /// inverters, 40 MPPs and 20 module areas.
        /// </summary>
        public ResultsVerwaltung()
        {
            SaveHourlySimulationResults = false;
            SaveOneMinuteSimulationResults = false;
            CalculateYieldLossDueToShading = true;
            MaxNumberOfInvertersForResults = 20;
            MaxNumberOfMppsForResults = 40;
            MaxNumberOfModuleAreasForResults = 20;
            FeedInModel = 1;
            WithIvCurves = IvLoggingEnum.None;
            IvCurvesMppTrackerNr = 1;
        }

        #region IReadWriteOnlyResults Members

        /// <summary>
        /// stündliche Einzellösung speichern
        /// "ResultsVerwaltung", "speichereStunden"
        /// </summary>
        public bool SaveHourlySimulationResults { get; set; }
        /// <summary>
        /// 1-Minuten Einzellösung speichern
        /// "ResultsVerwaltung", "speichereMinuten"
        /// </summary>
        public bool SaveOneMinuteSimulationResults { get; set; }
        /// <summary>
        /// "ResultsVerwaltung", "IVKennlinienSpeichern"
        /// </summary>
        public bool SaveIVCurves { get; set; }

        /// <summary>
        /// true=sollen die Ertragsausfälle durch Verschattung berechnet werden, false=andernfalls
        /// </summary>
        public bool CalculateYieldLossDueToShading { get; set; }

        /// <summary>
        /// maximale Anzahl der WRs, für die detaillierte USpannungsergebnisse im PvPPRogramm verfügbar gemacht werden
        /// "ResultsVerwaltung", "numWRErgebniss"
        /// </summary>
        public int MaxNumberOfInvertersForResults { get; set; }
        /// <summary>
        /// maximale Anzahl der MPPs, für die detaillierte USpannungsergebnisse im PvPPRogramm verfügbar gemacht werden
        /// "ResultsVerwaltung", "numMPPErgebniss"
        /// </summary>
        public int MaxNumberOfMppsForResults { get; set; }
        /// <summary>
        /// maximale Anzahl der Modulflächen, für die detaillierte USpannungsergebnisse im PvPPRogramm verfügbar gemacht werden
        /// "ResultsVerwaltung", "numModulflaecheErgebniss"
        /// </summary>
        public int MaxNumberOfModuleAreasForResults { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "EinspeiseModell"
        /// </summary>
        public int FeedInModel { get; set; }
        /// <summary>
        /// "ResultsVerwaltung", "KennliniensegmentModell"
        /// </summary>
        public IvLoggingEnum WithIvCurves { get; set; }
        /// <summary>
        /// "ResultsVerwaltung", "MppTrackerNRKennliniensegmentModell"
        /// </summary>
        public int IvCurvesMppTrackerNr { get; set; }

        #endregion

        #region implementation Iloadable

        public void Load(XElement parent)
        {
            // If the element is missing, Load returns without changes and the constructor defaults
            // or earlier values stay. Each read passes the property's current value as its third
            // argument.
            XElement element = parent.Element("ResultsManagement");
            if (element != null)
            {
                SaveHourlySimulationResults = AlsavexXmlReader.ReadAttribute(element, "SaveHourlySimulationResults", SaveHourlySimulationResults);
                SaveOneMinuteSimulationResults = AlsavexXmlReader.ReadAttribute(element, "SaveOneMinuteSimulationResults", SaveOneMinuteSimulationResults);
                SaveIVCurves = AlsavexXmlReader.ReadAttribute(element, "SaveIVCurves", SaveIVCurves);
                CalculateYieldLossDueToShading = AlsavexXmlReader.ReadAttribute(element, "CalculateYieldLossDueToShading", CalculateYieldLossDueToShading);
                MaxNumberOfInvertersForResults = AlsavexXmlReader.ReadAttribute(element, "MaxNumberOfInvertersForResults", MaxNumberOfInvertersForResults);
                MaxNumberOfMppsForResults = AlsavexXmlReader.ReadAttribute(element, "MaxNumberOfMppsForResults", MaxNumberOfMppsForResults);
                MaxNumberOfModuleAreasForResults = AlsavexXmlReader.ReadAttribute(element, "MaxNumberOfModuleAreasForResults", MaxNumberOfModuleAreasForResults);
                FeedInModel = AlsavexXmlReader.ReadAttribute(element, "FeedInModel", FeedInModel);
                // The enum is read as an int and cast back. C# allows casting an integer that
                // matches no named member of IvLoggingEnum, and no check is made here.
                WithIvCurves = (IvLoggingEnum)AlsavexXmlReader.ReadAttribute(element, "WithIvCurves", (int)WithIvCurves);
                IvCurvesMppTrackerNr = AlsavexXmlReader.ReadAttribute(element, "IvCurvesMppTrackerNr", IvCurvesMppTrackerNr);
            }
        }

        /// <summary>
        /// Each call appends a new ResultsManagement element to the parent. Booleans are written
        /// with bool.ToString, which gives "True" or "False". The enum is written as its number so
        /// that the int read in Load matches it.
        /// </summary>
        public void Save(XElement parent)
        {
            XElement element = new XElement("ResultsManagement",
                new XAttribute("SaveHourlySimulationResults", SaveHourlySimulationResults.ToString()),
                new XAttribute("SaveOneMinuteSimulationResults", SaveOneMinuteSimulationResults.ToString()),
                new XAttribute("SaveIVCurves", SaveIVCurves.ToString()),
                new XAttribute("CalculateYieldLossDueToShading", CalculateYieldLossDueToShading.ToString()),
                     new XAttribute("MaxNumberOfInvertersForResults", MaxNumberOfInvertersForResults.ToString()),
                     new XAttribute("MaxNumberOfMppsForResults", MaxNumberOfMppsForResults.ToString()),
                     new XAttribute("MaxNumberOfModuleAreasForResults", MaxNumberOfModuleAreasForResults.ToString()),
                     new XAttribute("FeedInModel", FeedInModel.ToString()),
                     new XAttribute("WithIvCurves", ((int)WithIvCurves).ToString()),
                     new XAttribute("IvCurvesMppTrackerNr", IvCurvesMppTrackerNr.ToString())
                );
            parent.Add(element);
        }
        #endregion
    }
}

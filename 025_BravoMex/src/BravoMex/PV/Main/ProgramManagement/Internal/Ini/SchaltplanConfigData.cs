/*
 * Holds the settings for drawing a plan (on/off drawing flags, paper and page data, legend colour,
 * colour mode and option ids) and stores them as attributes of one XML element through Load and
 * Save. Separately, LoadTemplates and SaveTemplates move a Guid-keyed dictionary of security
 * device templates to and from a JSON file at templateFilePath. The constructor sets every
 * default, including the page fields from the supplied page properties. Load then overwrites only
 * the values it finds, so defaults survive for absent attributes. A failed template save is
 * reported to the user through a blocking error dialog rather than thrown.
 */
using Newtonsoft.Json;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

using QuareTix.Common.Helper;
using QuareTix.Common.Logger;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class SchaltplanConfigData : ISchaltplanConfigData
    {
        /// <summary>
        /// Target of SaveTemplates; LoadTemplates may instead read a same-named file from the
        /// folder that IniSettingsController returns when this path does not exist.
        /// </summary>
        private readonly string templateFilePath;
        private readonly IAlsavexLogger logger;

        public SchaltplanConfigData(string planLegendPositionId, string fitOptionId, string consumersDrawingOptionId, IPageProperties pageProperties, string templateFilePath)
        {
            logger = AlsavexLoggingConfiguration.GetLogger<SchaltplanConfigData>();
            this.templateFilePath = templateFilePath;

            // Starts empty so SecurityDeviceTemplates is non-null even when LoadTemplates is never
            // called or returns early.
            SecurityDeviceTemplates = new Dictionary<Guid, SecurityDeviceTemplate>();

            MitZeichungsRahmen = true;
            MitLegende = false;
            MitBemassungen = true;
            MitVSchaltText = true;
            MitSperrflaechen = true;
            MitAktivenBauwerken = true;
            MitUmgebung = true;

            PaperSize = 0; //1=A2    0=A3

            PlanLegendPositionId = planLegendPositionId;
            FitOptionId = fitOptionId;
            ConsumersDrawingOptionId = consumersDrawingOptionId;
            ColorOption = ColorOption.BackgroundColored;
            LegendColor = Color.FromArgb(91, 155, 213);

            // Fills the Page_ fields at construction so Save has page values before any Load has
            // run.
            SetPageProperties(pageProperties);
        }

        public Dictionary<Guid, SecurityDeviceTemplate> SecurityDeviceTemplates { get; private set; }
        public bool MitZeichungsRahmen { get; set; }
        public bool MitLegende { get; set; }
        public bool MitBemassungen { get; set; }
        public bool MitVSchaltText { get; set; }
        public bool MitSperrflaechen { get; set; }
        public bool MitAktivenBauwerken { get; set; }
        public bool MitUmgebung { get; set; }
        public bool MitSchwarzWeissMassPl { get; set; }
        public bool MitSchwarzWeissStrPl { get; set; }
        public int PaperSize { get; set; }
        public Color LegendColor { get; set; }

        public string PlanLegendPositionId { get; set; }
        public string FitOptionId { get; set; }
        public string ConsumersDrawingOptionId { get; set; }
        public ColorOption ColorOption { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null unless Load finds a ColorOptionId
        /// attribute.
        /// </summary>
        public string ColorOptionId { get; set; }
        public string Page_PaperFormatId { get; private set; }
        public string Page_UnitId { get; private set; }
        public float Page_Width { get; private set; }
        public float Page_Height { get; private set; }
        public bool Page_IsLandscape { get; private set; }

        /// <summary>
        /// Stores the paper format and unit as id strings produced by EnumIdStringAttribute; width
        /// and height are copied as given in the page unit.
        /// </summary>
        public void SetPageProperties(IPageProperties pageProperties)
        {
            Page_PaperFormatId = EnumIdStringAttribute.GetIdStringByEnumValue(pageProperties.PaperFormat);
            Page_UnitId = EnumIdStringAttribute.GetIdStringByEnumValue(pageProperties.Unit);
            Page_Width = pageProperties.SizeInUnit.Width;
            Page_Height = pageProperties.SizeInUnit.Height;
            Page_IsLandscape = pageProperties.IsLandscape;
        }

        /// <summary>
        /// Replaces SecurityDeviceTemplates with the dictionary read from JSON; every early return
        /// keeps the current dictionary unchanged.
        /// </summary>
        public void LoadTemplates()
        {
            var filePath = templateFilePath;
            // Fallback lookup uses only the file name, so the alternative location is searched for
            // a file of the same name.
            if (!File.Exists(filePath))
            {
                var fileName = Path.GetFileName(filePath);
                filePath = IniSettingsController.GetPathOfFileExpectedInOldVersionsIniFolder(fileName);
                if (!File.Exists(filePath))
                {
                    // No file in either place is not an error; the current templates stay in
                    // effect.
                    return;
                }
            }

            string jsonString;
            try
            {
                // Retry.Do is given a 110 ms delay and a count of 5, which rides over short-lived
                // read locks on the file.
                jsonString = Retry.Do(() => File.ReadAllText(filePath), TimeSpan.FromMilliseconds(110), 5);
            }
            catch (Exception e)
            {
                logger.Error($"File read issue '{filePath}'", e);
                // Read failures are logged and rethrown, unlike save failures, which are shown to
                // the user and swallowed.
                throw;
            }
            if (string.IsNullOrEmpty(jsonString)) { return; }

            // Malformed JSON makes Newtonsoft throw, and that exception is not caught here; the
            // literal text "null" deserializes to null and is ignored below.
            var securityDeviceTemplatesResult = JsonConvert.DeserializeObject<Dictionary<Guid, SecurityDeviceTemplate>>(jsonString);
            if (securityDeviceTemplatesResult != null)
            {
                SecurityDeviceTemplates = securityDeviceTemplatesResult;
            }
        }

        /// <summary>
        /// Serializes the dictionary, writes it with retries, then reads the file back to confirm
        /// that the stored text matches exactly.
        /// </summary>
        public void SaveTemplates()
        {
            var securityDeviceTemplates = JsonConvert.SerializeObject(SecurityDeviceTemplates);

            try
            {
                Retry.Do(() => File.WriteAllText(templateFilePath, securityDeviceTemplates), TimeSpan.FromMilliseconds(100), 5);
                // The read-back catches a write that finished but left different content; a
                // mismatch is routed into the same catch block as an IO failure.
                var result = File.ReadAllText(templateFilePath);

                if (!result.Equals(securityDeviceTemplates))
                    throw new Exception("Result not equal to expected.");
            }
            catch (Exception e)
            {
                logger.Error($"File write issue {templateFilePath}", e);

                var errorMessage = new StringBuilder();

                var isOneDrive = false;
                // Only an AggregateException is inspected for the lock message, so a plain
                // exception, including the read-back mismatch, gets the generic "could not save"
                // text.
                if (e is AggregateException aggregateException)
                {
                    // Matches the English wording of the file-in-use IO message in lower case;
                    // when found, the message points to the file being in use on OneDrive.
                    if (aggregateException.InnerExceptions.Any(ie => ie.Message.ToLower().Contains("used by another process")))
                    {
                        errorMessage.AppendLine(BravoMex.Infrastructure.Resources.Properties.Resources.RS_IniDateiAufOneDriveGeradeInBenutzung + Environment.NewLine + templateFilePath).AppendLine();
                        isOneDrive = true;
                    }
                }
                // The generic save-failure line and the restart hint are added only when the
                // in-use case was not detected; the note about write rights is always added.
                if (!isOneDrive)
                {
                    errorMessage.AppendFormat(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, Path.GetFileName(this.templateFilePath)).AppendLine().AppendLine();
                }
                errorMessage.AppendLine(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hinweis);
                errorMessage.AppendFormat(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_, Path.GetDirectoryName(this.templateFilePath)).AppendLine().AppendLine();
                if (!isOneDrive)
                {
                    errorMessage.AppendLine(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben).AppendLine();
                }

                //If this fails in a loop we have async dialogs and high risk of overflows, and corrupted files. (#12063)
                //Because of user feedback we do this blocking
                ProgramManagement.ShowErrorWithMantisReporting(errorMessage.ToString(), e);
            }
        }

        /// <summary>
        /// Looks for a child element named after this type, the same name Save writes, and reads
        /// each setting with its current value as the fallback.
        /// </summary>
        public void Load(XElement parent)
        {
            XElement schaltplanConfigDataElement = parent.Element(typeof(SchaltplanConfigData).Name);
            // Without the element, every setting keeps its constructor or earlier value.
            if (schaltplanConfigDataElement == null) { return; }

            MitZeichungsRahmen = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitZeichungsRahmen), MitZeichungsRahmen);
            MitLegende = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitLegende), MitLegende);
            MitBemassungen = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitBemassungen), MitBemassungen);
            MitVSchaltText = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitVSchaltText), MitVSchaltText);
            MitSchwarzWeissMassPl = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitSchwarzWeissMassPl), MitSchwarzWeissMassPl);
            MitSchwarzWeissStrPl = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(MitSchwarzWeissStrPl), MitSchwarzWeissStrPl);
            PaperSize = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(PaperSize), PaperSize);
            // The colour is stored as a signed ARGB integer; the default legend colour (255, 91,
            // 155, 213) is 0xFF5B9BD5, saved as -10773547.
            LegendColor = Color.FromArgb(AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(LegendColor), LegendColor.ToArgb()));
            try
            {
                // If reading this attribute throws, the message goes to the console and
                // ColorOption keeps its previous value instead of aborting the rest of Load.
                ColorOption = (ColorOption)AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(ColorOption), (int)ColorOption);
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex.Message);
            }

            //Defaults will not be present, due to the intended update mechanism
            //XML stores new settings and we put in Defaults now before the user can set the value based on them.
            PlanLegendPositionId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(PlanLegendPositionId), PlanLegendPositionId);
            FitOptionId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(FitOptionId), FitOptionId);
            ColorOptionId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(ColorOptionId), ColorOptionId);
            ConsumersDrawingOptionId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(ConsumersDrawingOptionId), ConsumersDrawingOptionId);

            // Stored page values override those taken from the page properties given to the
            // constructor.
            Page_PaperFormatId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(Page_PaperFormatId), Page_PaperFormatId);
            Page_UnitId = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(Page_UnitId), Page_UnitId);
            Page_Width = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(Page_Width), Page_Width);
            Page_Height = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(Page_Height), Page_Height);
            Page_IsLandscape = AlsavexXmlReader.ReadAttribute(schaltplanConfigDataElement, nameof(Page_IsLandscape), Page_IsLandscape);
        }

        /// <summary>
        /// Builds a new element and appends it; an existing element of the same name is not
        /// replaced, so a second call on the same parent adds a duplicate, and Load then reads the
        /// first.
        /// </summary>
        public void Save(XElement parent)
        {
            // Booleans are written with ToString, giving "True" or "False", and ColorOption is
            // written as its integer value so that Load can cast it back.
            var schaltplanConfigDataElement = new XElement(typeof(SchaltplanConfigData).Name,
                new XAttribute(nameof(MitZeichungsRahmen), MitZeichungsRahmen.ToString()),
                new XAttribute(nameof(MitLegende), MitLegende.ToString()),
                new XAttribute(nameof(PaperSize), PaperSize.ToString()),
                new XAttribute(nameof(MitBemassungen), MitBemassungen.ToString()),
                new XAttribute(nameof(MitVSchaltText), MitVSchaltText.ToString()),
                new XAttribute(nameof(MitSchwarzWeissMassPl), MitSchwarzWeissMassPl.ToString()),
                new XAttribute(nameof(MitSchwarzWeissStrPl), MitSchwarzWeissStrPl.ToString()),
                new XAttribute(nameof(LegendColor), LegendColor.ToArgb()),
                new XAttribute(nameof(ColorOption), (int)ColorOption),
                new XAttribute(nameof(FitOptionId), FitOptionId),
                new XAttribute(nameof(PlanLegendPositionId), PlanLegendPositionId),
                new XAttribute(nameof(ConsumersDrawingOptionId), ConsumersDrawingOptionId),

                new XAttribute(nameof(Page_PaperFormatId), Page_PaperFormatId),
                new XAttribute(nameof(Page_UnitId), Page_UnitId),
                new XAttribute(nameof(Page_Width), Page_Width),
                new XAttribute(nameof(Page_Height), Page_Height),
                new XAttribute(nameof(Page_IsLandscape), Page_IsLandscape)
            );

            // The caller owns the parent element and decides when the surrounding XML document is
            // written out.
            parent.Add(schaltplanConfigDataElement);
        }
    }
}

/*
 * Holds the circuit-plan settings (legend position, fit option, consumer drawing option and page
 * setup) as typed values, backed by a shared data object that stores them as id strings. The
 * constructor fills in defaults and seeds the data object with them. Load lets the data object
 * read the templates and the XML first, then converts its id strings back into typed values. Save
 * goes the other way: it copies the typed values into the data object as id strings, then has it
 * write the XML and the templates. Values that cannot be converted keep their previous value.
 */
using System.Xml.Linq;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using System.Drawing;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    public class SchaltplanConfig : ISchaltplanConfig
    {
        #region Members

        /// <summary>
        /// Single backing object for the stored strings and the templates; the Data property
        /// exposes this same instance, so writes through Data land here.
        /// </summary>
        private readonly SchaltplanConfigData schaltplanConfigData;
        private PlanLegendPosition planLegendPosition;
        private FitOption fitOption;
        private IPageProperties pageProperties;
        private ConsumersDrawingOption consumersDrawingOption;

        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Defaults are set first because their id strings are what the data object starts with;
        /// before any Load, Data and the typed properties agree.
        /// </summary>
        public SchaltplanConfig(string templateFilePath)
        {
            // Each default goes through the property setter and is then converted to its id string
            // with EnumIdStringAttribute, the same mapping that LoadEnum reverses.
            PlanLegendPosition = PlanLegendPosition.Right;
            string planLegendPositionId = EnumIdStringAttribute.GetIdStringByEnumValue(PlanLegendPosition);

            ConsumersDrawingOption = ConsumersDrawingOption.Single;
            string consumersDrawingOptionId = EnumIdStringAttribute.GetIdStringByEnumValue(ConsumersDrawingOption);

            FitOption = FitOption.GrowAndShrink;
            string fitOptionId = EnumIdStringAttribute.GetIdStringByEnumValue(FitOption);

            // The default page is A4 landscape; it is also the fallback that LoadPageProperties
            // returns if the stored page data cannot be read.
            PageProperties = new PageProperties(PaperFormat.DINA4) { IsLandscape = true };
            schaltplanConfigData = new SchaltplanConfigData(planLegendPositionId, fitOptionId, consumersDrawingOptionId, PageProperties, templateFilePath);
        }

        #endregion

        #region Implemented Interfaces

        #region ISchaltplanConfig

        public ISchaltplanConfigData Data
        {
            get { return schaltplanConfigData; }
        }

        public PlanLegendPosition PlanLegendPosition
        {
            get { return planLegendPosition; }
            set { planLegendPosition = value; }
        }

        public FitOption FitOption
        {
            get { return fitOption; }
            set { fitOption = value; }
        }

        public IPageProperties PageProperties
        {
            get { return pageProperties; }
            set { pageProperties = value; }
        }

        public ConsumersDrawingOption ConsumersDrawingOption
        {
            get { return consumersDrawingOption; }
            set { consumersDrawingOption = value; }
        }

        /// <inheritdoc />
        public void Load(XElement parent)
        {
            // Templates are loaded before the XML values, and both must be read before the
            // conversions below, because those read only from Data.
            schaltplanConfigData.LoadTemplates();
            schaltplanConfigData.Load(parent);

            // The current value is passed as the fallback in each call, so a bad or missing id
            // keeps the default or the previously loaded value instead of failing the whole load.
            PageProperties = LoadPageProperties(PageProperties);
            PlanLegendPosition = LoadEnum(Data.PlanLegendPositionId, PlanLegendPosition);
            FitOption = LoadEnum(Data.FitOptionId, FitOption);
            ConsumersDrawingOption = LoadEnum(Data.ConsumersDrawingOptionId, ConsumersDrawingOption);
        }

        /// <inheritdoc />
        public void Save(XElement parent)
        {
            // The typed properties are the ones callers edit, so they are copied into Data before
            // writing; without this step Save would write what was last loaded.
            Data.ConsumersDrawingOptionId = EnumIdStringAttribute.GetIdStringByEnumValue(ConsumersDrawingOption);
            Data.PlanLegendPositionId = EnumIdStringAttribute.GetIdStringByEnumValue(PlanLegendPosition);
            Data.FitOptionId = EnumIdStringAttribute.GetIdStringByEnumValue(FitOption);
            Data.SetPageProperties(PageProperties);

            // XML is written before the templates, the reverse of the order in Load.
            schaltplanConfigData.Save(parent);
            schaltplanConfigData.SaveTemplates();
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Builds page settings from the stored strings and numbers. Any exception, such as an
        /// unknown format or unit id, returns defaultValue unchanged.
        /// </summary>
        private IPageProperties LoadPageProperties(IPageProperties defaultValue)
        {
            try
            {
                PaperFormat format = EnumIdStringAttribute.GetEnumValueByIdString<PaperFormat>(Data.Page_PaperFormatId);
                // A named format carries its own size, so only orientation is taken from the data.
                // Stored width, height and unit are ignored here.
                if (format != PaperFormat.Custom)
                {
                    return new PageProperties(format) { IsLandscape = Data.Page_IsLandscape };
                }

                // For Custom, size and unit come from the data: a stored width of 210 and height
                // of 297 give SizeF(210, 297) in the parsed unit.
                PageUnits pageUnits = EnumIdStringAttribute.GetEnumValueByIdString<PageUnits>(Data.Page_UnitId);
                SizeF pageSize = new SizeF(Data.Page_Width, Data.Page_Height);
                return new PageProperties(pageUnits, pageSize) { IsLandscape = Data.Page_IsLandscape };
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Converts an id string to enum value T through EnumIdStringAttribute; the struct
        /// constraint matches the enum types passed by Load.
        /// </summary>
        private T LoadEnum<T>(string value, T defaultValue) where T : struct
        {
            try
            {
                return EnumIdStringAttribute.GetEnumValueByIdString<T>(value);
            }
            catch
            {
                // Any failure, including a null or unknown id string, yields the caller's current
                // value, so one bad entry never resets the others.
                return defaultValue;
            }
        }

        #endregion
    }
}

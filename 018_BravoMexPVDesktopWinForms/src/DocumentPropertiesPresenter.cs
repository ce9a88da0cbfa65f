/*
 * Holds an editable copy of a config object's page and print settings for a properties dialog, and
 * writes them back on request. The constructor copies paper format, orientation, fit option,
 * legend color and color option out of the settings, then builds caption lookups for the
 * paper-format and fit-option choices. Edits change only the presenter's own fields until Save
 * copies them into the same settings object.
 */
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using ColorOption = BravoMex.Infrastructure.Common.Enums.ColorOption;

namespace BravoMex.PV.Desktop.WinForms
{
    internal class DocumentPropertiesPresenter
    {
        #region Member
        /// <summary>
        /// Kept so that Save writes back into the exact object passed to the constructor.
        /// </summary>
        private readonly ISchaltplanConfig settings;
        private PaperFormat paperFormat;
        private FitOption fitOption;
        private ColorOption colorOption;
        private bool isLandscape;
        private Color legendColor;
        private readonly Dictionary<PaperFormat, string> paperFormats;
        private readonly Dictionary<FitOption, string> fitOptions;
        #endregion

        #region Properties
        public ISchaltplanConfig Settings { get { return settings; } }

        public PaperFormat PaperFormat { get { return paperFormat; } set { paperFormat = value; } }
        public FitOption FitOption { get { return fitOption; } set { fitOption = value; } }
        public ColorOption ColorOption { get { return colorOption; } set { colorOption = value; } }
        public bool IsLandscape { get { return isLandscape; } set { isLandscape = value; } }
        public Color LegendColor { get { return legendColor; } set { legendColor = value; } }

        public Dictionary<PaperFormat, string> PaperFormats { get { return paperFormats; } }
        public Dictionary<FitOption, string> FitOptions { get { return fitOptions; } }
        #endregion

        #region Konstruktoren
        public DocumentPropertiesPresenter(ISchaltplanConfig settings)
        {
            this.settings = settings;
            // Copying values here means that discarding the presenter without calling Save leaves
            // the settings untouched.
            PaperFormat = settings.PageProperties.PaperFormat;
            IsLandscape = settings.PageProperties.IsLandscape;
            FitOption = settings.FitOption;
            LegendColor = settings.Data.LegendColor;
            ColorOption = settings.Data.ColorOption;

            // Built once per presenter, so captions reflect the resource strings current at
            // construction.
            paperFormats = FillPaperFormats();
            fitOptions = FillFitOptions();
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Offers only two choices, growing and shrinking to the page format or no fitting.
        /// </summary>
        private Dictionary<FitOption, string> FillFitOptions()
        {
            return new Dictionary<FitOption, string>
                      {
                          { FitOption.GrowAndShrink, Resources.RS_AnSeitenformatAnpassen },
                          { FitOption.None, Resources.RS_Keine }
                      };
        }

        public void Save()
        {
            // Replaces the page-properties object instead of editing it, building it from the
            // chosen format and then applying the orientation.
            Settings.PageProperties = new PageProperties(PaperFormat) { IsLandscape = IsLandscape };
            Settings.FitOption = FitOption;

            // Color option and legend color live under Data, so they are written there rather than
            // on the settings root.
            Settings.Data.ColorOption = ColorOption;
            Settings.Data.LegendColor = LegendColor;
        }

        /// <summary>
        /// Lists eight formats, four DIN A sizes and three US sizes, each captioned with its
        /// measured size via ItemText.
        /// </summary>
        private Dictionary<PaperFormat, string> FillPaperFormats()
        {
            return new Dictionary<PaperFormat, string>
            {
                { PaperFormat.DINA0, ItemText(new PageProperties(PaperFormat.DINA0), Resources.RS_DINA0) },
                { PaperFormat.DINA1, ItemText(new PageProperties(PaperFormat.DINA1), Resources.RS_DINA1) },
                { PaperFormat.DINA2, ItemText(new PageProperties(PaperFormat.DINA2), Resources.RS_DINA2) },
                { PaperFormat.DINA3, ItemText(new PageProperties(PaperFormat.DINA3), Resources.RS_DINA3) },
                { PaperFormat.DINA4, ItemText(new PageProperties(PaperFormat.DINA4), Resources.RS_DINA4) },
                { PaperFormat.USLetter, ItemText(new PageProperties(PaperFormat.USLetter), Resources.RS_USLetter) },
                { PaperFormat.USLegal, ItemText(new PageProperties(PaperFormat.USLegal), Resources.RS_USLegal) },
                { PaperFormat.USLedger, ItemText(new PageProperties(PaperFormat.USLedger), Resources.RS_USLedger) }
            };
        }

        private string ItemText(IPageProperties pageProperties, string itemCaption)
        {
            // A caption "X" with a width of 210, a height of 297 and the Millimeter unit gives "X
            // 210 x 297 mm". Every other unit is labeled "inch", and the numbers are formatted
            // with the current culture.
            return string.Format("{0} {1} x {2} {3}", itemCaption, pageProperties.SizeInUnit.Width, pageProperties.SizeInUnit.Height, (pageProperties.Unit == PageUnits.Millimeter ? "mm" : "inch"));
        }
        #endregion
    }
}

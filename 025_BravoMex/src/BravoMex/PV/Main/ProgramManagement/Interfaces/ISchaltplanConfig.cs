/*
 * Splits plan settings into two contracts. ISchaltplanConfig holds enum-typed legend position, fit
 * option and consumer drawing option plus page properties. ISchaltplanConfigData holds flags,
 * paper size, legend colour and security device templates, and carries string *Id members whose
 * names mirror those enums. On the Data side, page values are read-only and change only through
 * SetPageProperties.
 */
#region
using System.Drawing;
using JetBrains.Annotations;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Interfaces;

#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface ISchaltplanConfig
    {
        [NotNull]
        ISchaltplanConfigData Data { get; }

        PlanLegendPosition PlanLegendPosition { get; set; }

        FitOption FitOption { get; set; }

        IPageProperties PageProperties { get; set; }

        ConsumersDrawingOption ConsumersDrawingOption { get; set; }
    }

    public interface ISchaltplanConfigData
    {
        /// <summary>
        /// The dictionary is keyed by Guid and has no setter, so callers change its contents, never
        /// the dictionary itself.
        /// </summary>
        [NotNull]
        System.Collections.Generic.Dictionary<System.Guid, BravoMex.PV.Models.SecurityDeviceTemplate>
            SecurityDeviceTemplates { get; }

        bool MitZeichungsRahmen { get; set; }

        bool MitLegende { get; set; }

        bool MitBemassungen { get; set; }

        bool MitVSchaltText { get; set; }

        bool MitSperrflaechen { get; set; }

        bool MitAktivenBauwerken { get; set; }

        bool MitUmgebung { get; set; }

        bool MitSchwarzWeissMassPl { get; set; }

        bool MitSchwarzWeissStrPl { get; set; }

        int PaperSize { get; set; }

        [NotNull]
        Color LegendColor { get; set; }

        ColorOption ColorOption { get; set; }

        [NotNull]
        string PlanLegendPositionId { get; set; }

        [NotNull]
        string FitOptionId { get; set; }

        [NotNull]
        string ConsumersDrawingOptionId { get; set; }

        [NotNull]
        string ColorOptionId { get; set; }

        /// <summary>
        /// The Page_* members have getters only. SetPageProperties is the only member here that
        /// takes an IPageProperties, so format, unit, width, height and orientation arrive together
        /// from one object.
        /// </summary>
        [NotNull]
        string Page_PaperFormatId { get; }

        [NotNull]
        string Page_UnitId { get; }

        float Page_Width { get; }

        float Page_Height { get; }

        bool Page_IsLandscape { get; }
        void SetPageProperties(IPageProperties pageProperties);
    }
}

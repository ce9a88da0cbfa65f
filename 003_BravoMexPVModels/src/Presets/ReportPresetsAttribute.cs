using System;

namespace BravoMex.PV.Models.Presets
{
    /// <summary>
    /// Put on ReportConfigItemId members: lists the presets in which the entry starts unchecked
    /// (none given: checked in every preset). ReportConfigItemModel reads it as its
    /// ReportConfigItemNotCheckedForPresetAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class ReportPresetsAttribute : ReportConfigItemNotCheckedForPresetAttribute
    {
        public ReportPresetsAttribute(params ReportPresetType[] notCheckedForPreset)
            : base(notCheckedForPreset)
        {
        }
    }
}

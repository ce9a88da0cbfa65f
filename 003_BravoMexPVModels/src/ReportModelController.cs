/*
 * Builds the preset choices for a combo box by pairing every ReportPresetType value with its
 * localized display text from Resources, keyed by the enum value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Diese Klasse dient zum Steuern der Anwendungslogik für alle Berichtskonten ReportModel
    /// </summary>
    public class ReportModelController
    {
        // PresetTypeToSting
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string PresetTypeToSting(ReportPresetType presetPresetType)
        {
            switch (presetPresetType)
            {
                case ReportPresetType.CustomerExtended:
                    return Resources.RS_Kundenpraesentation;
                case ReportPresetType.SystemPlanner:
                    return Resources.RS_Dokumentation;
                default:
                    // Only CustomerExtended and SystemPlanner have texts. If the enum holds any
                    // other value, PresetDataSourceForCombobox throws from here as well.
                    throw new ArgumentOutOfRangeException(nameof(presetPresetType), presetPresetType, null);
            }
        }

        // PresetDataSourceForCombobox
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<ReportPresetType, string> PresetDataSourceForCombobox()
        {
            var presetsList = new Dictionary<ReportPresetType, string>();
            foreach (ReportPresetType presetPresetType in Enum.GetValues(typeof(ReportPresetType)))
            {
                // Add throws on a duplicate key, but Enum.GetValues yields the same value twice
                // only if two enum names share one number.
                presetsList.Add(presetPresetType,
                    PresetTypeToSting(presetPresetType));
            }

            return presetsList;
        }
    }
}

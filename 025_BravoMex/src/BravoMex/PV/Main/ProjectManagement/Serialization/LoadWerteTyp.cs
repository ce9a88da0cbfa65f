/*
 * Copies a saved value into a GUI value holder, with one overload for each value type.
 */
using System;
using QuareTix.Common;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization;

internal class LoadWerteTyp
{
    /// <summary>
    /// Expects xmlData to be present; its text is parsed with Convert.ToInt32.
    /// </summary>
    internal static void Load(ValueForGui<int> entityData, WerteType xmlData)
    {
        entityData.Value = Convert.ToInt32(xmlData.Value);
    }

    internal static void Load(ValueForGui<double> entityData, WerteType xmlData)
    {
        // Missing data keeps the holder's current value. NaN, and values that fail to convert,
        // both become 0.
        if (xmlData == null) return;
        try
        {
            entityData.Value = double.IsNaN(xmlData.Value.ToDouble()) ? 0.0 : xmlData.Value.ToDouble();
        }
        catch
        {
            entityData.Value = 0;
        }
    }

    internal static void Load(ValueForGui<string> entityData, WerteType xmlData)
    {
        // A missing section or value leaves the current string unchanged.
        if (xmlData?.Value == null) return;
        entityData.Value = xmlData.Value;
    }
}

/*
 * Turns the system type string saved in a project into one of the known system types. Legacy names
 * are first rewritten into the combined form, then the "-" separator is removed. The result is
 * matched against the member names of SystemTypeId, and the matching entry from ProjectTypeList
 * becomes the current system type.
 */
using System;
using System.Linq;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProjectManagement.Serialization;

public class LoadSystemType
{
    public static void Load(SystemTypeInfoData systemTypeInfoData, PVDataAnlagenTyp anlagenTyp)
    {
        // A file without this section is treated like one saved with the plain "Einspeisemessung"
        // type.
        if (anlagenTyp == null) 
            anlagenTyp = new PVDataAnlagenTyp { SystemType = "Einspeisemessung" };
        if (anlagenTyp.SystemType == "AC-direkt")                             // alte Daten wurden mit |~Einspeisemessung gespeichert
            anlagenTyp.SystemType = "Einspeisemessung|~Einspeisemessung";
        if (anlagenTyp.SystemType == "AC-direkt*")                            // alte Daten wurden mit |*Einspeisemessung gespeichert
            anlagenTyp.SystemType = "Einspeisemessung|*Einspeisemessung";
        if (anlagenTyp.SystemType == "Volleinspeisung")                       // alte Daten wurden mit -Einspeisemessung gespeichert
            anlagenTyp.SystemType = "Einspeisemessung-Einspeisemessung";
        if (anlagenTyp.SystemType == "AC-gekoppelt")                          // alte Daten wurden mit -Volleinspeisung gespeichert
            anlagenTyp.SystemType = "Einspeisemessung-Volleinspeisung";
        if (anlagenTyp.SystemType == "AC-gekoppelt*")                         // alte Daten wurden mit *Volleinspeisung gespeichert
            anlagenTyp.SystemType = "Einspeisemessung*Volleinspeisung";

        // This default stays when no enum name matches. For example, "AC-gekoppelt" becomes
        // "EinspeisemessungVolleinspeisung", which is used only if SystemTypeId has a member of
        // exactly that name; otherwise OnGridPVAdvanced stays.
        var type = SystemTypeId.OnGridPVAdvanced;
        // The first member whose name equals the cleaned string wins. string.Equals compares
        // ordinally and case-sensitively, and only "-" is removed, so any other separator stays
        // part of the compared text.
        foreach (SystemTypeId sysType in Enum.GetValues(typeof(SystemTypeId)))
        {
            if (sysType.ToString().Equals(anlagenTyp.SystemType.Replace("-", "")))     // -Trennzeichen bei 2 Einspeiserzählern entfernen
            {
                type = sysType;
                break;
            }
        }

        // Looks up the full type description by id in the project type list.
        systemTypeInfoData.CurrentSystemType = ProjectTypeList.GetListOfSystemTypes().FirstOrDefault(x => x.Id.Equals(type))!;
    }
}

/*
 * Bundles a PvModuleModel reference with the surface number and id and several numeric and flag
 * settings. The constructor gives empty strings, ForKennlinie true and a one-element Verschmutzung
 * array; PvModuleModel remains null until assigned.
 */
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.Models
{
    public class PVRefModulDto
    {
        public string ModelflaechenNr { get; set; }
        public string ModulflaechenId { get; set; }
        public bool ForKennlinie { get; set; }

        public PvModuleModel PvModuleModel { get; set; }

        public double MismatchHersteller { get; set; }
        public double VerlusteInDioden { get; set; }
        public double[] Verschmutzung { get; set; }
        public int Einbausituation { get; set; }
        public double BifacialityFactor { get; set; }
        public bool HasInternalSEPowerOptimizerAndInverter { get; set; }

        public PVRefModulDto()
        {
            ModelflaechenNr = string.Empty;
            ModulflaechenId = string.Empty;
            ForKennlinie = true;
            MismatchHersteller = 0;
            VerlusteInDioden = 0;
            // Verschmutzung holds one element of 0; Einbausituation and
            // HasInternalSEPowerOptimizerAndInverter keep their defaults of 0 and false.
            Verschmutzung = new double[1];
            BifacialityFactor = 0;
        }

    }
}

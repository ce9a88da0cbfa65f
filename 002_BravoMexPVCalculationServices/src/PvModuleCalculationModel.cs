/*
 * Carries a PV module's data as settable properties with no logic of its own. Every numeric value
 * is a nullable double, so an unset value stays null rather than becoming zero. The cell type is a
 * required Guid, while the power optimizer reference is a nullable Guid that may be absent.
 */
using System;

namespace BravoMex.PV.Calculation.Services
{
    public class PvModuleCalculationModel
    {
        public double? Width { get; set; }

        public double? Height { get; set; }

        public Guid PV_CellTypeID { get; set; }

        public double? OpenCircuitVoltage { get; set; }

        public double? ShortCircuitCurrent { get; set; }

        public double? MPP_Voltage { get; set; }

        public double? MPP_Current { get; set; }

        public double? G2 { get; set; }

        public double? Uoc2 { get; set; }

        public double? Isc2 { get; set; }

        public double? Umpp2 { get; set; }

        public double? Impp2 { get; set; }

        public double? Egap { get; set; }

        public double? M1 { get; set; }
        
        public double? M2 { get; set; }

        public double? C1 { get; set; }

        public double? C2 { get; set; }

        public double? CS1 { get; set; }

        public double? CS2 { get; set; }

        public double? Rs { get; set; }

        public double? Rp { get; set; }

        public double? Iph { get; set; }

        /// <summary>
        /// Both cell and string counts are stored as nullable doubles rather than integers, so
        /// callers must round or convert them where whole numbers are needed.
        /// </summary>
        public double? NrOfCellsPerString { get; set; }

        public double? NrOfStrings { get; set; }

        public Guid? PowerOptimizerId { get; set; }

        public double? VoltageCoefficient { get; set; }

        public double? CurrentCoefficient { get; set; }

        public double? BifacialityFactor { get; set; }
    }
}

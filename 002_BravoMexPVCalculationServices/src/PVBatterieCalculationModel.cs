/*
 * Holds a battery's parameters for validation and derives classification flags from them. The type
 * flags compare Type with shared default Guids, the material flags compare AktivMaterial, and
 * IsClosed combines the lead-acid flag with Construction. The verification class reads these
 * values and flags to pick its limits.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Calculation.Services
{
    public class PVBatterieCalculationModel
    {
        public double InternalResistance { get; set; }

        public double RatedVoltage { get; set; }

        public double SelfDischarge { get; set; }

        public Guid Type { get; set; }

        public Guid AktivMaterial { get; set; }

        /// <summary>
        /// Item2 is read as a cycle count, and verification skips entries whose Item2 is -1; Item1
        /// is never read there.
        /// </summary>
        public List<Tuple<int, int>> LifeCycles { get; set; }

        /// <summary>
        /// Item1 is used as a time that divides Item2, the capacity; verification sorts this list
        /// in place by Item1.
        /// </summary>
        public List<Tuple<double, double>> DurationCapacities { get; set; }

        public Guid Construction { get; set; }

        public bool IsLeadAcidBattery => this.Type.Equals(Infrastructure.Shared.DefaultGuids.LeadAcidBattery);

        public bool IsLithiumBattery => this.Type.Equals(Infrastructure.Shared.DefaultGuids.LithiumBattery);

        public bool IsLiFePO4 => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumLiFePO4);

        public bool IsLiNiO2 => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumLiNiO2);

        public bool IsLiNiCO => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumLiNiCO);

        public bool IsLiNiCO_T => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumLiNiCO_T);

        public bool IsLiTitanat => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumTitanat);

        public bool IsLiNiMgCO => this.AktivMaterial.Equals(Infrastructure.Shared.DefaultGuids.LithiumLiNiMgCO);

        /// <summary>
        /// Only a lead-acid battery can be closed; for any other type this is false whatever
        /// Construction holds.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                if (this.IsLeadAcidBattery)
                {
                    return this.Construction.Equals(Infrastructure.Shared.DefaultGuids.Geschlossen);
                }

                return false;
            }
        }

        /// <summary>
        /// Both lists start empty rather than null, so the verification loops can read Count
        /// without a null check.
        /// </summary>
        public PVBatterieCalculationModel()
        {
            this.DurationCapacities = new List<Tuple<double, double>>();
            this.LifeCycles = new List<Tuple<int, int>>();
        }
    }
}

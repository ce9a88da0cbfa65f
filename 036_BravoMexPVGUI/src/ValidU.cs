/*
 * Works out the voltage bounds and drawing range for a DC voltage check. The module's system
 * voltage, capped by the project limit when one is set, and the inverter's maximum DC voltage are
 * ordered into Maximum and KleinereMaximum, each paired with a matching resource text. The range
 * is then widened 20% either side for painting, and the Differenz properties are stored as offsets
 * from that lower painting bound. Everything is computed once in Init from
 * ProjectController.ProjectModel and the DTO, so later changes to either are not reflected.
 */
using QuareTix.PV.Common;
using QuareTix.Common.UnitConversion;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI
{
    public class ValidU
    {
        /// <summary>
        /// Copy of data.ULeer, set at the end of Init.
        /// </summary>
        public double Uleer;

        public ValidU(MppPruefungDTO anObj, ValidationMppTracker val)
        {
            Val = val;
            Init(anObj);
        }

        public double MaximumForThePainting { get; set; }

        public double DifferenzPaintingMinimumMaximum { get; set; }

        public double MinimumForThePainting { get; set; }

        public double DifferenzMaximumuMinimum { get; set; }

        public double DifferenzKleineresMaximumMinimum { get; set; }

        public double Maximum { get; set; }

        public string MaximumText { get; set; }

        public double Minimum { get; set; }

        public double KleinereMaximum { get; set; }

        public string TextKleineresMaximum { get; set; }

        public string Pruefstellen { get; set; }

        public ValidationMppTracker Val { get; set; }

        private void Init(MppPruefungDTO data)
        {
            var verschaltungsgrenzen = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            var moduleText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SystemspannungModul;
            var inverterText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SystemspannungWechselrichter;
            var maxDcVoltage = data.MaxDcVoltage;
            var systemVoltage = data.PvModuleModel.MaxSystemspannung();
            // A limit of 0.0 stands for "no limit configured", both here and in the checks below.
            var limitVoltage = verschaltungsgrenzen.IstMaxSystemSpannung ? verschaltungsgrenzen.MaxSystemSpannung.Value : 0.0;
            // A module voltage of 0.0 is left as is rather than replaced by the limit; e.g. module
            // 1500 with limit 1000 gives 1000, while module 0 stays 0.
            if (systemVoltage != 0.0)
            {
                systemVoltage = ((limitVoltage != 0.0) ? System.Math.Min(systemVoltage, limitVoltage) : systemVoltage);
            }

            // When the limit wins (or equals the module value), the module label switches to the
            // general system-voltage text.
            if (limitVoltage != 0.0 && systemVoltage == limitVoltage)
            {
                moduleText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Systemspannung;
            }

            // Uses >= so a tie is labelled with the inverter text as the maximum.
            var inverterIsHigher = maxDcVoltage >= systemVoltage;
            this.Maximum = System.Math.Max(maxDcVoltage, systemVoltage);
            this.KleinereMaximum = System.Math.Min(maxDcVoltage, systemVoltage);
            // Example: inverter 1000, system 600, ULeer 700 gives Minimum 600, painting bounds
            // 1200 and 480, and differences 720, 520 and 120.
            this.MaximumForThePainting = 1.2 * this.Maximum;
            this.MaximumText = (inverterIsHigher ? inverterText : moduleText);
            this.TextKleineresMaximum = (inverterIsHigher ? moduleText : inverterText);
            this.Minimum = System.Math.Min(data.ULeer, this.KleinereMaximum);
            this.MinimumForThePainting = this.Minimum * 0.8;
            this.Uleer = data.ULeer;
            this.DifferenzPaintingMinimumMaximum = this.MaximumForThePainting - this.MinimumForThePainting;
            this.DifferenzMaximumuMinimum = this.Maximum - this.MinimumForThePainting;
            this.DifferenzKleineresMaximumMinimum = this.KleinereMaximum - this.MinimumForThePainting;
            var necTemperatures = new NecTemperatures(ProjectController.ProjectModel);
            // Adds 273.15, the Celsius-to-Kelvin offset, before formatting as a temperature with
            // no decimals.
            var arg = (necTemperatures.TLeerlauf + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, Quantity.Temperatur);
            this.Pruefstellen = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SpannungBeiGundT, BravoMex.Infrastructure.Resources.Properties.Resources.RS_U0, arg + "/" + verschaltungsgrenzen.GLeerU.ValueAndUnit);
        }
    }
}

/*
 * Builds the MPP voltage window for one tracker and the values drawn against it. UmppMin and
 * UmppMax from data.MppWrapper are the limits, and the tolerance factors in the project's
 * Verschaltungsgrenzen widen them into relative and absolute bounds. The painting range pads the
 * absolute bounds by 10% of the absolute maximum. The check voltages come from Val, with
 * per-string lists only for multi-string trackers. Most Differenz properties are offsets from
 * MinimumForThePainting, so a consumer can place everything on one axis starting there. Two of
 * them, DifferenzAbsoluteMPPSpannungen and DifferenzRelMaximumMinimum, are widths instead.
 */
using System.Collections.Generic;
using QuareTix.Common.UnitConversion;
using QuareTix.PV.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Inverter;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI
{
    public class ValidateMppU
    {
        /// <summary>
        /// Val must be assigned before Init, because Init reads Val; with the order swapped, Val
        /// would still be null there.
        /// </summary>
        public ValidateMppU(MppPruefungDTO data, ValidationMppTracker val)
        {
            Val = val;
            Init(data);
        }

        public double AbsolutesMaximum { get; set; }

        public double AbsolutesMinimum { get; set; }

        public double DifferenzAbsoluteMPPSpannungen { get; set; }

        public double DifferenzObereGrenzeMinimum { get; set; }

        public double DifferenzObererWertMinimum { get; set; }

        public double DifferenzRelMaximumMinimum { get; set; }

        public double DifferenzRelMinimumMinimum { get; set; }

        public double DifferenzUntereGrenzeMinimum { get; set; }

        public double DifferenzUntererWertMinimum { get; set; }

        public string MPPTrackingBereich { get; set; }

        public double ObereGrenze { get; set; }

        public string UnterePruefstelle { get; set; }

        public double UntererWert { get; set; }

        public double ObererWert { get; set; }

        public List<double> UntereStrangWerte { get; set; }

        public List<double> ObereStrangWerte { get; set; }

        public string OberePruefstelle { get; set; }

        public double UntereGrenze { get; set; }

        public double MaximumForThePainting { get; set; }

        public double MinimumForThePainting { get; set; }

        public double DifferenzPaintingMinimumMaximum { get; set; }

        public double DifferenzAbsMinimuMinimum { get; set; }

        public ValidationMppTracker Val { get; set; }

        private void Init(MppPruefungDTO data)
        {
            var verschaltungsgrenzen = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            var single = data.MppWrapper;
            var min = single.UmppMin;
            var max = single.UmppMax;
            this.UntereGrenze = min;
            this.ObereGrenze = max;
            // Relative bounds are kept only as locals for two of the differences. Example: min 200
            // and max 800 with factors 0.05 give 190 and 840.
            var untereGrenzeRelInclTolerance = min * (1 - verschaltungsgrenzen.RelMinMppUFaktor.Value);
            var obereGrenzeRelInclTolerance = max * (1 + verschaltungsgrenzen.RelMaxMppUFaktor.Value);

            // Example: factors 0.1 turn 200 and 800 into 180 and 880.
            this.AbsolutesMinimum = this.UntereGrenze * (1 - verschaltungsgrenzen.AbsMinMppUFaktor.Value);
            this.AbsolutesMaximum = this.ObereGrenze * (1 + verschaltungsgrenzen.AbsMaxMppUFaktor.Value);
            // Both margins use 10% of the absolute maximum, not of the minimum. With 180 and 880
            // the pad is 88, giving 92 and 968.
            var wert = this.AbsolutesMaximum * 0.1;
            this.MaximumForThePainting = this.AbsolutesMaximum + wert;
            this.MinimumForThePainting = this.AbsolutesMinimum - wert;
            // The plain double-to-string concatenation follows the current culture and carries no
            // unit.
            this.MPPTrackingBereich = this.UntereGrenze + " - " + this.ObereGrenze;

            var necTemp = new NecTemperatures(ProjectController.ProjectModel);
            var pruefstellen = new PruefstellenDTO
            {
                Einbausituation = data.AreaModel.UsedEinbausituation, PvModuleModel = data.PvModuleModel, GLeer = verschaltungsgrenzen.GLeerU.Value, GMax = verschaltungsgrenzen.GMaxMppU.Value, GMin = verschaltungsgrenzen.GMinMppU.Value, TLeer = necTemp.TLeerlauf, TMax = necTemp.TMax, TMin = necTemp.TMin
            };

            // Runs before the check voltages are read from Val; this method reads nothing back
            // from the pruefstellen DTO.
            CalculatePruefstellen.Instance.Calculate(pruefstellen);
            var uMinPruef = this.Val.GetUMinPruef;
            var uMPPMaxPruef = this.Val.GetUMPPMaxPruef;
            var gMinText = verschaltungsgrenzen.GMinMppU.ValueAndUnit;
            // Same 273.15 offset as the upper label, for the minimum temperature.
            var tMinText = (necTemp.TMin + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, Quantity.Temperatur);
            var gMaxText = verschaltungsgrenzen.GMaxMppU.ValueAndUnit;
            var tMaxText = (necTemp.TMax + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, Quantity.Temperatur);
            this.UntererWert = uMinPruef;
            this.ObererWert = uMPPMaxPruef;
            // Reset to null; the lists are filled only for poly-string trackers whose string count
            // and GetStringCount(false, true) both exceed one, so consumers must handle null.
            this.UntereStrangWerte = null;
            this.ObereStrangWerte = null;
            if (this.Val.MPP.Data.IsPolyString && this.Val.MPP.Data.Strings.Count > 1 && this.Val.MPP.Data.Strings.GetStringCount(false, true) > 1)
            {
                this.UntereStrangWerte = this.Val.GetSpannungPruef(StromSpannungstyp.Min);
                this.ObereStrangWerte = this.Val.GetSpannungPruef(StromSpannungstyp.Max);
            }

            this.UnterePruefstelle = $"[{tMinText}, {gMinText}]";
            this.OberePruefstelle = $"[{tMaxText}, {gMaxText}]";
            // Continuing the example: painting span 876, DifferenzAbsMinimuMinimum 88,
            // DifferenzRelMinimumMinimum 98, DifferenzUntereGrenzeMinimum 108,
            // DifferenzObereGrenzeMinimum 708, absolute width 700 and relative width 650.
            this.DifferenzPaintingMinimumMaximum = this.MaximumForThePainting - this.MinimumForThePainting;
            this.DifferenzAbsMinimuMinimum = this.AbsolutesMinimum - this.MinimumForThePainting;
            this.DifferenzRelMinimumMinimum = untereGrenzeRelInclTolerance - this.MinimumForThePainting;
            this.DifferenzUntererWertMinimum = uMinPruef - this.MinimumForThePainting;
            this.DifferenzObererWertMinimum = uMPPMaxPruef - this.MinimumForThePainting;
            this.DifferenzAbsoluteMPPSpannungen = this.AbsolutesMaximum - this.AbsolutesMinimum;
            this.DifferenzUntereGrenzeMinimum = this.UntereGrenze - this.MinimumForThePainting;
            this.DifferenzObereGrenzeMinimum = this.ObereGrenze - this.MinimumForThePainting;
            this.DifferenzRelMaximumMinimum = obereGrenzeRelInclTolerance - untereGrenzeRelInclTolerance;
        }
    }
}

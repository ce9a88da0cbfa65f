/*
 * Derives the kilowatt range used to check and draw one MPP tracker's power. The upper limit comes
 * from MppPruefungDTO.MaxLeistung and the check value from the tracker validation's STC power. The
 * minimum and drawing maximum, and their differences, are then computed once in the constructor.
 */
using System;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ValidateMppPower
    {
        #region Properties

        public double AbsolutesMaximum { get; set; }
        public double DifferenzAbsMaximumMinimum { get; set; }
        public double DifferenzObereGrenzeMinimum { get; set; }
        public double DifferenzOberePruefungMinimum { get; set; }
        public double DifferenzRelMaximumMinimum { get; set; }
        public double Leistung { get; set; }
        public double Minimum { get; set; }
        public double ObereGrenzeInKW { get; set; }
        public double OberePruefunginKW { get; set; }
        public double MaximumForThePainting { get; set; }
        public double DifferenzPaintMaximumMinimum { get; set; }

        public Tools.InverterConfiguration.ValidationMppTracker Val { get; set; }

        #endregion Properties

        #region Construct

        public ValidateMppPower(MppPruefungDTO data, Tools.InverterConfiguration.ValidationMppTracker val)
        {
            Val = val;
            // MaxLeistung reads MppWrapper when OneMpp is false, so the DTO must be fully set
            // first.
            ObereGrenzeInKW = data.MaxLeistung / 1000;
            OberePruefunginKW = Val.GetSTCPowerInKW;
            // The minimum is 60% of the smaller of the two values. For example, with a limit of 5
            // kW and an STC power of 4 kW, the minimum is 2.4, the drawing maximum is 5.5, the
            // paint span is 3.1, the limit span is 2.6 and the STC span is 1.6.
            Minimum = 0.6 * Math.Min(ObereGrenzeInKW, OberePruefunginKW);

            AbsolutesMaximum = ObereGrenzeInKW;
            MaximumForThePainting = 1.1 * AbsolutesMaximum;

            DifferenzPaintMaximumMinimum = MaximumForThePainting - Minimum;
            DifferenzRelMaximumMinimum = AbsolutesMaximum - Minimum;
            // Both spans are equal because AbsolutesMaximum is the upper limit itself.
            DifferenzAbsMaximumMinimum = DifferenzRelMaximumMinimum;
            DifferenzObereGrenzeMinimum = ObereGrenzeInKW - Minimum;
            DifferenzOberePruefungMinimum = OberePruefunginKW - Minimum;
        }

        #endregion Construct
    }
}

/*
 * Works out, in its constructor, the figures for the DC power bar of one inverter. The upper limit
 * is the inverter's maximum DC power divided by 1000, and the checked value is the generator power
 * reported by ValidationWr. The bar starts at 60 percent of the lower of the two and ends 10
 * percent above the limit. Every offset is measured from that start, for
 * InverterValidation.PaintLeistung.
 */
using System;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using BravoMex.PV.Tools.InverterConfiguration;

namespace QuareTix.PV.Main.Inverter
{
    public class ValidatePower
    {
        #region Constructor

        public ValidatePower(WrModel wrModel, ModuleAreaList areaListWR, ProjectModel model)
        {
            // The factory is called with ProjectController.ProjectModel, not the model parameter.
            // The same global model is read inside InverterValidation as well.
            var validationFactory = ValidationFactory.GetValidationWr(wrModel, areaListWR, ProjectController.ProjectModel);
            this.Val = validationFactory;
            this.ObereGrenzeInKW = wrModel.Data.Inverter.Data.DbInverter.MaxDC_Power / 1000;
            this.OberePruefunginKW = this.Val.GeneratorleistungWr;
            // For example, MaxDC_Power 5000 gives a limit of 5. A generator power of 5.5 then
            // gives a minimum of 3, a painted maximum of 5.5 and a span of 2.5.
            this.Minimum = 0.6 * Math.Min(this.ObereGrenzeInKW, this.OberePruefunginKW);
            this.AbsolutesMaximum = this.ObereGrenzeInKW;
            this.MaximumForThePainting = 1.1 * this.AbsolutesMaximum;
            this.DifferenzPaintMaximumMinimum = this.MaximumForThePainting - this.Minimum;
            this.DifferenzAbsMaximumMinimum = this.AbsolutesMaximum - this.Minimum;
            // The design span and the tolerance span are both the limit minus the minimum, 2 in
            // the example above. The checked value's marker sits at 2.5.
            this.DifferenzRelMaximumMinimum = this.AbsolutesMaximum - this.Minimum;
            this.DifferenzObereGrenzeMinimum = this.ObereGrenzeInKW - this.Minimum;
            this.DifferenzOberePruefungMinimum = this.OberePruefunginKW - this.Minimum;
        }
        #endregion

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

        public ValidationWr Val { get; set; }
        #endregion
    }
}

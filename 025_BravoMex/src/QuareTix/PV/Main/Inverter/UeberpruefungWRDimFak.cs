/*
 * Turns the project's sizing-factor limits and one inverter's actual sizing factor into
 * percentages and offsets for a bar chart. All work happens in the constructor, and the results
 * are read back through the properties. Absolute limits bound the tolerance band and relative
 * limits bound the design band. The painted range reaches 10 points beyond the absolute limits on
 * each side, and every offset is measured from the painted minimum.
 */
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using BravoMex.PV.Tools.InverterConfiguration;

namespace QuareTix.PV.Main.Inverter
{
    public class UeberpruefungWRDimFak
    {
        #region Constructor

        public UeberpruefungWRDimFak(WrModel anObj, ModuleAreaList areaListWR, ProjectModel model)
        {
            this.Calculate(anObj, areaListWR, model);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Limit factors are multiplied by 100 to give percentages. For example, AbsMin 0.8, AbsMax
        /// 1.2, RelMin 0.9 and RelMax 1.1 become 80, 120, 90 and 110.
        /// </summary>
        private void Calculate(WrModel inverter, ModuleAreaList areaList, ProjectModel model)
        {
            var grenzen = model.AllInverterModel.Verschaltungsgrenzen;
            double absMaxDimFak = (grenzen.AbsMaxDimFaktor.Value) * 100;
            double relMaxDimFak = (grenzen.RelMaxDimFaktor.Value) * 100;

            // For this inverter kind, both maximums come from the inverter's own limits. The two
            // minimums still come from the project.
            if (inverter.IsHerstellerZalbeRa)
            {
                var validationFactory = ValidationFactory.GetValidationWr(inverter, areaList, ProjectController.ProjectModel);
                absMaxDimFak = (validationFactory.Grenze.GetWRGrenzenDTO.AbsMaxFaktor) * 100;
                relMaxDimFak = (validationFactory.Grenze.GetWRGrenzenDTO.RelMaxFaktor) * 100;
            }

            double relMinDimFak = (grenzen.RelMinDimFaktor.Value) * 100;
            this.AbsolutesMaximum = absMaxDimFak;
            this.AbsolutesMinimum = (grenzen.AbsMinDimFaktor.Value) * 100;
            // With 80 and 120, the bar is painted from 70 to 130, a span of 60. The tolerance band
            // spans 40 and starts 10 above the bar's minimum.
            this.MinimumForThePainting = this.AbsolutesMinimum - 10;
            this.MaximumForThePainting = this.AbsolutesMaximum + 10;
            this.DifferenzPaintingMinimumMaximum = this.MaximumForThePainting - this.MinimumForThePainting;
            this.DifferenzMinimumMaximum = this.AbsolutesMaximum - this.AbsolutesMinimum;

            double dimFak = ValidationFactory.GetValidationWr(inverter, areaList, ProjectController.ProjectModel).DimensionierungsfaktorInProz(ProjectController.ProjectModel);
            // A sizing factor of 100 percent puts the marker 30 above the bar's minimum. With
            // relative limits of 90 and 110, the design band starts at 20 and spans 20.
            this.DifferenzMinimumDimensionierungsfaktor = dimFak - this.MinimumForThePainting;
            this.DifferenzRelMinimumRelMaximum = relMaxDimFak - relMinDimFak;
            this.DifferenzRelMinimumPaintMinimum = (relMinDimFak - this.MinimumForThePainting);
            this.DifferenzAbsMinimumPaintMinimum = this.AbsolutesMinimum - this.MinimumForThePainting;
        }
        #endregion

        #region Properties

        public double DifferenzAbsMinimumPaintMinimum { get; set; }

        public double MinimumForThePainting { get; set; }

        public double MaximumForThePainting { get; set; }

        public double DifferenzPaintingMinimumMaximum { get; set; }

        public double AbsolutesMaximum { get; set; }

        public double AbsolutesMinimum { get; set; }

        public double DifferenzMinimumMaximum { get; set; }

        public double DifferenzMinimumDimensionierungsfaktor { get; set; }

        public double DifferenzRelMinimumRelMaximum { get; set; }

        public double DifferenzRelMinimumPaintMinimum { get; set; }
        #endregion
    }
}

/*
 * Works out the figures for the current bar chart of one inverter. The constructor reads the
 * inverter's current and short-circuit limits. It builds an input of module type, mounting
 * situation, project irradiance and NEC temperatures for each connected module area. Each input
 * goes through the shared CalculatePruefstellen cache, and the results, keyed by area ID, are
 * passed to StromWr to get the delivered current. Everything is then expressed as offsets from a
 * painting minimum, for InverterValidation.PaintStrom.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace QuareTix.PV.Main.Inverter
{
    public class ValidI
    {
        #region Constructor

        public ValidI(WrModel anObj, ModuleAreaList areaList)
        {
            Elements(anObj, areaList);
        }
        #endregion

        #region Private Methodes
        private void Elements(WrModel inverter, ModuleAreaList areaList)
        {
            var projectModel = ProjectController.ProjectModel;
            this.GrenzeI = inverter.Data.Inverter.Data.DbInverter.MaxCurrentDC;
            this.GrenzeIsc = inverter.Data.Inverter.Data.DbInverter.MaxShortCircuitCurrentDC;
            VerschaltungsGrenzen limits = projectModel.AllInverterModel.Verschaltungsgrenzen;

            var pruefstellen = new Dictionary<System.Guid, PruefstellenResultsDTO>();
            var calculator = new NecTemperatures(projectModel);
            // Every connected area ID must be present in areaList. If one is missing, currentArea
            // is null and reading its members throws. A repeated ID makes Dictionary.Add throw.
            foreach (var anArea2 in inverter.ConnectedModulAreaIDs)
            {
                var currentArea = areaList.FirstOrDefault(x => x.Data.Id.Equals(anArea2));

                var input = new PruefstellenDTO
                {
                    Einbausituation = currentArea.UsedEinbausituation,
                    PvModuleModel = currentArea.Data.PvModuleModel,
                    GLeer = limits.GLeerU.Value,
                    GMax = limits.GMaxMppU.Value,
                    GMin = limits.GMinMppU.Value,
                    TLeer = calculator.TLeerlauf,
                    TMax = calculator.TMax,
                    TMin = calculator.TMin
                };

                var output = CalculatePruefstellen.Instance.Calculate(input);

                pruefstellen.Add(anArea2, output);
            }

            // The absolute maximum adds the allowed overload to GrenzeI but never goes beyond
            // GrenzeIsc. With GrenzeI 20, GrenzeIsc 25 and AbsMaxIwr 0.1, it is min(22, 25) = 22.
            // RelMaxIwr 0.05 gives a relative maximum of 21.
            this.AbsolutesMaximum = System.Math.Min((1 + limits.AbsMaxIwr.Value) * this.GrenzeI, this.GrenzeIsc);
            this.RelativesMaximum = ((1 + limits.RelMaxIwr.Value) * this.GrenzeI);
            this.GelieferterStrom = ValidationFactory.GetValidationWr(inverter, areaList, ProjectController.ProjectModel).StromWr(ProjectController.ProjectModel, pruefstellen);

            // The bar starts at 70 percent of the lower of the delivered current and GrenzeI. It
            // ends 10 percent above the higher of the absolute maximum and GrenzeIsc. With a
            // delivered current of 18, that gives a range from 12.6 to 27.5, a span of 14.9.
            this.MinimumForThePainting = (0.7) * System.Math.Min(this.GelieferterStrom, this.GrenzeI);
            this.MaximumForThePainting = (1.1) * System.Math.Max(this.AbsolutesMaximum, this.GrenzeIsc);
            // Continuing that example, the current-limit line sits at 7.4, the short-circuit line
            // at 12.4 and the current marker at 5.4.
            this.DifferenzMinimumGrenze = this.GrenzeI - this.MinimumForThePainting;
            this.DifferenzMinimumGrenzeIsc = this.GrenzeIsc - this.MinimumForThePainting;
            this.DifferenzMinimumUndStrom = this.GelieferterStrom - this.MinimumForThePainting;
            this.DifferenzMinimumRelMaximum = this.RelativesMaximum - this.MinimumForThePainting;
            this.DifferenzAbsMaximumMinimum = this.AbsolutesMaximum - this.MinimumForThePainting;
            this.DifferenzPaintMaximumMinimum = this.MaximumForThePainting - this.MinimumForThePainting;
        }
        #endregion

        #region Properties

        public double AbsolutesMaximum { get; set; }

        public double DifferenzMinimumGrenze { get; set; }

        public double DifferenzMinimumGrenzeIsc { get; set; }

        public double MaximumForThePainting { get; set; }

        public double DifferenzMinimumUndStrom { get; set; }

        public double DifferenzMinimumRelMaximum { get; set; }

        public double DifferenzAbsMaximumMinimum { get; set; }

        public double DifferenzPaintMaximumMinimum { get; set; }

        public double GrenzeI { get; set; }

        public double GrenzeIsc { get; set; }

        public double GelieferterStrom { get; set; }

        public double MinimumForThePainting { get; set; }

        public double RelativesMaximum { get; set; }

        #endregion
    }
}

/*
 * Draws three bar charts for one inverter, each built from a helper that derives plotting figures
 * from the inverter, its module areas and the shared ProjectController.ProjectModel. Every method
 * follows the same pattern. It sets up a BalkenPainter with the bar's lowest value and its span, a
 * tolerance band and a design band. It adds marker lines, then returns the Bitmap from PaintBar.
 * Marker positions (AbstandAufSkala) and band starts are offsets from the bar's minimum value, not
 * absolute values, which is why each helper supplies the values already minus its painting
 * minimum.
 */
using BravoMex.PV.Models;
using Infragistics.Win;
using System.Drawing;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.Common;
using BravoMex.Simulation.Core;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace QuareTix.PV.Main.Inverter
{
    public class InverterValidation
    {
        private readonly ModuleAreaList areaList;

        private readonly WrModel wechselrichter;

        public InverterValidation(WrModel wechselrichter, ModuleAreaList areaList)
        {
            this.wechselrichter = wechselrichter;
            this.areaList = areaList;
        }

        /// <summary>
        /// Plots the sizing factor in percent. The marker position comes from
        /// UeberpruefungWRDimFak's unrounded percentage, while the label text shows the value from
        /// a separate DimensionsierungsfaktorRound call.
        /// </summary>
        public Bitmap PaintDimensionierungsfaktor(int width, int height, bool WithHeader)
        {
            var dimvalidation = new UeberpruefungWRDimFak(this.wechselrichter, this.areaList, ProjectController.ProjectModel);
            // MinimalerWert and MinimaleZeichengroesse share the same value, so the bar's data
            // range and its drawn range start together, 10 below the absolute minimum.
            var dimFaktor = new BalkenPainter(width, height)
                {
                    WithHeader = WithHeader,
                    TitelGrafik = Resources.RS_Dimensionierungsfaktor_des_Wechselrichters_prozent,
                    SpanneDerWerte = dimvalidation.DifferenzPaintingMinimumMaximum,
                    MinimalerWert = dimvalidation.MinimumForThePainting,
                    MinimaleZeichengroesse = dimvalidation.MinimumForThePainting,
                    MaximaleZeichengroesse = dimvalidation.MaximumForThePainting,
                    SpanneDesToleranzbereiches = dimvalidation.DifferenzMinimumMaximum,
                    StartwertToleranz = dimvalidation.DifferenzAbsMinimumPaintMinimum,
                    SpanneDesAuslegungsbereiches = dimvalidation.DifferenzRelMinimumRelMaximum,
                    StartwertAuslegung = dimvalidation.DifferenzRelMinimumPaintMinimum,
                };

            var currentMark = new WertMitLinie
                {
                    AbstandAufSkala = dimvalidation.DifferenzMinimumDimensionierungsfaktor,
                };

            // Values added to WerteListe are current readings. Limit lines go into GrenzWerteListe
            // instead.
            double dim = ValidationFactory.GetValidationWr(this.wechselrichter, this.areaList, ProjectController.ProjectModel).DimensionsierungsfaktorRound(ProjectController.ProjectModel);

            currentMark.ConcatTextAndValue(Resources.RS_Faktor, dim);
            dimFaktor.WerteListe.Add(currentMark);

            return dimFaktor.PaintBar();
        }

        /// <summary>
        /// Plots DC input power against the inverter's maximum. This bar sets neither WithHeader
        /// nor TitelGrafik.
        /// </summary>
        public Bitmap PaintLeistung(int width, int height, bool WithHeader)
        {
            var wert = new ValidatePower(this.wechselrichter, this.areaList, ProjectController.ProjectModel);
            // StartwertToleranz is 0, so the tolerance band begins at the bar's minimum and runs
            // for DifferenzAbsMaximumMinimum.
            var power = new BalkenPainter(width, height)
            {
                SpanneDerWerte = wert.DifferenzPaintMaximumMinimum,
                MinimalerWert = wert.Minimum,
                MinimaleZeichengroesse = wert.Minimum,
                MaximaleZeichengroesse = wert.MaximumForThePainting,
                SpanneDesAuslegungsbereiches = wert.DifferenzRelMaximumMinimum,
                SpanneDesToleranzbereiches = wert.DifferenzAbsMaximumMinimum,
                StartwertToleranz = 0,
            };

            // The maximum-input line is drawn raised (IstHochgesetzt) and placed in
            // GrenzWerteListe. The generator power goes in WerteListe, rounded to one decimal
            // place for its label.
            var wrUpper = new WertMitLinie { AbstandAufSkala = wert.DifferenzObereGrenzeMinimum, IstHochgesetzt = true };
            wrUpper.ConcatTextAndValue(Resources.RS_MaxEingangsleistung, wert.ObereGrenzeInKW);
            power.GrenzWerteListe.Add(wrUpper);
            var checkUpper = new WertMitLinie { AbstandAufSkala = wert.DifferenzOberePruefungMinimum };
            checkUpper.ConcatTextAndValue(Resources.RS_Leistung, wert.OberePruefunginKW.Round(1));
            power.WerteListe.Add(checkUpper);

            return power.PaintBar();
        }

        /// <summary>
        /// Plots DC current against the inverter's maximum current and, where it is higher, its
        /// maximum short-circuit current.
        /// </summary>
        public Bitmap PaintStrom(int width, int height, bool withHeader)
        {
            var wert = new ValidI(this.wechselrichter, this.areaList);
            // The forbidden zone is only given a start when GrenzeIsc exceeds GrenzeI. Otherwise
            // it is set to 0.
            var power = new BalkenPainter(width, height)
            {
                WithHeader = withHeader,
                TitelGrafik = Resources.RS_Strombereich_des_Wechselrichters_A,
                SpanneDerWerte = wert.DifferenzPaintMaximumMinimum,
                MinimalerWert = wert.MinimumForThePainting,
                MinimaleZeichengroesse = wert.MinimumForThePainting,
                MaximaleZeichengroesse = wert.MaximumForThePainting,
                SpanneDesAuslegungsbereiches = wert.DifferenzMinimumRelMaximum,
                SpanneDesToleranzbereiches = wert.DifferenzAbsMaximumMinimum,
                StartwertVerbotsZone = wert.GrenzeIsc > wert.GrenzeI ? wert.GrenzeIsc : 0
            };

            var currentNorm = new WertMitLinie { AbstandAufSkala = wert.DifferenzMinimumGrenze, IstHochgesetzt = true };
            currentNorm.ConcatTextAndValue(Resources.RS_MaxEingangsstrom, wert.GrenzeI);
            power.GrenzWerteListe.Add(currentNorm);
            // A second limit line appears only when the short-circuit limit is above the current
            // limit. For example, GrenzeI 20 and GrenzeIsc 25 draw both lines, while equal values
            // draw only the first.
            if (wert.GrenzeIsc > wert.GrenzeI)
            {
                var currentNormIsc = new WertMitLinie { AbstandAufSkala = wert.DifferenzMinimumGrenzeIsc, IstHochgesetzt = true };
                currentNormIsc.ConcatTextAndValue(Resources.RS_MaxKurzschlussstrom, wert.GrenzeIsc);
                power.GrenzWerteListe.Add(currentNormIsc);
            }

            // The current at STC uses the value ValidI already computed, rounded to one decimal
            // place for its label.
            var currentMark = new WertMitLinie { AbstandAufSkala = wert.DifferenzMinimumUndStrom };
            currentMark.ConcatTextAndValue(Resources.RS_StromBeiSTC, wert.GelieferterStrom.Round(1));
            power.WerteListe.Add(currentMark);

            return power.PaintBar();
        }
    }
}

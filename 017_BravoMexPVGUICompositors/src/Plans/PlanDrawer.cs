/*
 * Builds a circuit diagram from a list of inverters and a common AC cable, then positions and
 * scales it. DrawDiagram runs a fixed sequence: it assigns colours, drops inverters that lack DC
 * cables from the caller's list, and has a LineLengthDeterminer measure all lines. It then redraws
 * string, DC, inverter and AC lines at the maximum length for each kind, so lines of one kind
 * align across inverters. SetPositionDiagramElements stacks the inverters vertically inside the
 * diagram's drawing area. FitSvgGroup, ScaleSvgGroup and GetScaleFactor scale an SVG group about a
 * fixed point so it fits an area.
 */
using Svg;
using Svg.Transforms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// A drawer which draws the output document..
    /// </summary>
    class PlanDrawer
    {
        /// <summary>
        /// Set by SetPlanColors to the AC colour; DrawDiagram later reads it for the diagram line
        /// colour, and it also becomes each inverter's line colour.
        /// </summary>
        private Color acCableColor;

        /// <summary>
        /// Draws the plan diagram.
        /// </summary>
        /// <param name="pageSize">The size of the output document.</param>
        /// <param name="inverters">A list of all inverter.</param>
        /// <param name="acCable">The plan element representing the common acCable.</param>
        /// <param name="colorOption">The color option.</param>
        /// <returns>The plan diagram.</returns>
        public ICircuitDiagram DrawDiagram(SizeF pageSize, List<IInverter> inverters, IAcCable acCable, Infrastructure.Common.Enums.ColorOption colorOption)
        {
            // 1) Initialisieren der Stromlaufplanobjekte.
            ICircuitDiagram circuitDiagram = PlanElementFactory.Instance.CreateCircuitDiagram(pageSize);
            // Must come before drawing, because the draw calls read the LineColor values set here;
            // it also colours inverters that the next step may remove.
            SetPlanColors(colorOption, acCable, inverters);
            LineLengthDeterminer lineLengthDeterminer = new LineLengthDeterminer();

            // 2) Längenbestimmung im plan.
            RemoveInvertersWithoutDcCables(inverters);

            // Inverters are removed before measuring so that the additional lengths list indexes
            // the same inverters DrawInverterPlans iterates; the removal changes the caller's
            // list.
            lineLengthDeterminer.SetLengthsInverters(inverters);

            // Zeichnen
            PlaceInverterElements(inverters);
            // Strings, DC cables and inverters are drawn before the AC plan, and all use maxima
            // already fixed by SetLengthsInverters.
            DrawInverterPlans(inverters, lineLengthDeterminer);
            DrawAcPlan(acCable, lineLengthDeterminer);

            // Festlegung der Farben im Plan
            circuitDiagram.LineColor = this.acCableColor;
            circuitDiagram.AcCable = acCable;
            circuitDiagram.Inverters = inverters;

            return circuitDiagram;
        }

        private void SetPlanColors(Infrastructure.Common.Enums.ColorOption colorOption, IAcCable acCable, List<IInverter> inverters)
        {
            // Falls back to a new ColorsController when there is no GUI instance.
            IColors colors = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui?.Colors ?? new Main.ProgramManagement.Internal.Gui.Colors.ColorsController();
            // Without flags, lines are black and fills white; BackgroundColored and CablesInColor
            // act independently, so CablesInColor alone gives coloured cables on white elements.
            Color stringColor = Color.Black;
            Color dcColor = Color.Black;
            Color acColor = Color.Black;
            Color acAllColor = Color.Black;
            Color planModuleFillColor = Color.White;
            Color planModuleFrameColor = Color.White;
            Color planInverterColor = Color.White;
            Color planBatteryColor = Color.White;
            Color planCarColor = Color.White;
            Color planAggregateColor = Color.White;

            if (colorOption.HasFlag(Infrastructure.Common.Enums.ColorOption.BackgroundColored))
            {
                planModuleFillColor = colors.PlanPvModules;
                planModuleFrameColor = colors.PlanPvFrame;
                planInverterColor = colors.PlanPvInverter;
                planBatteryColor = colors.PlanBattery;
                planCarColor = colors.PlanCar;
                planAggregateColor = colors.PlanBackupGenerator;
            }

            if (colorOption.HasFlag(Infrastructure.Common.Enums.ColorOption.CablesInColor))
            {
                stringColor = colors.PlanStringColor;
                dcColor = colors.PlanDcColor;
                acColor = colors.PlanAcColor;
                acAllColor = colors.PlanAcAllColor;
            }

            // The AC colour is also stored in the field, so the diagram and every inverter line
            // share it.
            acCable.LineColorSingleInverter = this.acCableColor = acColor;
            acCable.LineColorAllInverter = acAllColor;

            acCable.GeneratorFillColor = planAggregateColor;

            // Battery and e-car colours on the AC cable are always set, so they become white
            // without BackgroundColored; inverter battery colours below change only when that flag
            // is set.
            acCable.BatterySystems.BatterySystemsElementColor = planBatteryColor;
            acCable.BatterySystems.BatterySystemsFrameColor = planModuleFrameColor;

            acCable.BatterySystems.ECarElementColor = planCarColor;
            acCable.BatterySystems.ECarFrameColor = planModuleFrameColor;

            foreach (var inverter in inverters)
            {
                {
                    // Every inverter line uses the AC single-inverter colour, whatever the flags.
                    inverter.ColorLine = this.acCableColor;
                }

                if (colorOption.HasFlag(Infrastructure.Common.Enums.ColorOption.BackgroundColored))
                {
                    inverter.ColorInverter = planInverterColor;
                    inverter.ColorInverterFrame = planModuleFrameColor;

                    inverter.BatterySystems.BatterySystemsElementColor = planBatteryColor;
                    inverter.BatterySystems.BatterySystemsFrameColor = planModuleFrameColor;
                }

                foreach (var dcCable in inverter.ConnectedDcCables.Values)
                {
                    if (colorOption.HasFlag(Infrastructure.Common.Enums.ColorOption.BackgroundColored))
                    {
                        foreach (var stringCable in dcCable.ConnectedStringCables.Values)
                        {
                            foreach (var moduleAreas in stringCable.ModuleAreas.ConnectedModuleAreas)
                            {
                                moduleAreas.ColorModuleArea = planModuleFillColor;
                                moduleAreas.ColorModuleAreaFrame = planModuleFrameColor;
                            }
                        }
                    }

                    {
                        foreach (var stringCable in dcCable.ConnectedStringCables.Values)
                        {
                            stringCable.LineColor = stringColor;
                        }

                        // A DC cable whose DcCableIsSet is false takes the string colour instead
                        // of the DC colour.
                        dcCable.LineColor = dcCable.DcCableIsSet ? dcColor : stringColor;
                    }

                    dcCable.BatterySystems.BatterySystemsElementColor = planBatteryColor;
                    dcCable.BatterySystems.BatterySystemsFrameColor = planModuleFrameColor;
                }
            }
        }

        private void DrawAcPlan(IAcCable acCable, LineLengthDeterminer lineLengthDeterminer)
        {
            // Computes the feed-meter and after-consumer lengths, and in doing so places the
            // battery systems at the origin.
            lineLengthDeterminer.SetLengthsAcCable(acCable);

            // Setzen aller Längen mit der maximalen Länge der Teilpläne...
            acCable.FeedMeterInConnectionLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(
                (float)lineLengthDeterminer.Ac_FeedMeterInConnection, 
                LineMarker.None, 
                acCable.LineColorSingleInverter, 
                new System.Windows.Vector());

            // Drawn unamended with the same arguments used for measuring, so it matches the length
            // subtracted for the feed-meter line.
            LineDrawing.DrawLineWithElements(acCable.SecurityDevicesBeforeConsumer, acCable.LineColorAllInverter, 2, false);
            // Drawn to the computed after-consumer length, which is 0 when there is no consumer.
            LineDrawing.DrawLineWithElements(acCable.SecurityDevicesAfterConsumer, acCable.LineColorAllInverter, lineLengthDeterminer.Ac_DevicesAfterConsumer);
        }

        /// <summary>
        /// Removes the first inverter without DC cables and recurses until none remain, one call
        /// per removal. For [A without cables, B, C without cables] it drops A, then C at index 1,
        /// then finds nothing. The loop is left by break before RemoveAt, so the list never changes
        /// during enumeration.
        /// </summary>
        private void RemoveInvertersWithoutDcCables(List<IInverter> inverters)
        {
            bool foundInverterWithoutDcCables = false;
            int i = 0;
            foreach (IInverter inverter in inverters)
            {
                if (!inverter.ConnectedDcCables.Any())
                {
                    foundInverterWithoutDcCables = true;
                    break;
                }
                i++;
            }
            if (foundInverterWithoutDcCables)
            {
                // Remove inverter because not configured correctly.
                inverters.RemoveAt(i);
                // Erneut prüfen!
                RemoveInvertersWithoutDcCables(inverters);
            }
        }

        private void DrawInverterPlans(List<IInverter> inverters, LineLengthDeterminer lineLengthDeterminer)
        {
            // Index i must match the additional lengths list, which SetLengthsInverters built in
            // the same order.
            for (int i = 0; i < inverters.Count(); i++)
            {
                var inverter = inverters[i];
                double additional = lineLengthDeterminer.Inverter_AdditionalLengths[i];
                foreach (var dcCable in inverter.ConnectedDcCables)
                {
                    IDcCable connectedDcCable = dcCable.Value;

                    foreach (IStringCable stringCable in connectedDcCable.ConnectedStringCables.Values)
                    {
                        // Each string is drawn before its DC cable, and the inverter after all of
                        // its DC cables.
                        DrawStringPlan(stringCable, lineLengthDeterminer);
                    }

                    // Every DC cable of one inverter gets the same padding: the difference between
                    // this inverter's element line and the longest one.
                    DrawDcPlan(connectedDcCable, lineLengthDeterminer, additional);
                }
                DrawInverterPlan(inverter, lineLengthDeterminer);
            }
        }

        private void PlaceInverterElements(IEnumerable<IInverter> inverters)
        {
            foreach (IInverter inverter in inverters)
            {
                // Places each inverter at the origin; SetPositionDiagramElements later moves it to
                // its final position.
                inverter.PlaceElements(new System.Windows.Vector());
            }
        }

        /// <summary>
        /// Gets and sets the position of all plan elements.
        /// </summary>
        /// <param name="circuitDiagram">ICircuitDiagram.</param>
        internal void SetPositionDiagramElements(ICircuitDiagram circuitDiagram)
        {
            List<IInverter> inverters = circuitDiagram.Inverters;

            RectangleF rectangle = circuitDiagram.GetDrawingAreaIncludingAllSubPlans();

            // Running top-left corner, starting at the corner of the area that includes all sub
            // plans.
            System.Windows.Vector linkerOberererer = new System.Windows.Vector() { X = rectangle.X, Y = rectangle.Y };

            foreach (IInverter inverter in inverters)
            {
                inverter.PlaceElements(linkerOberererer);
                // Each next inverter starts below the previous one's bounds plus three separator
                // lengths; top 10, height 100 and separator 5 put the next one at 125.
                linkerOberererer.Y += inverter.Bounds.Height;
                linkerOberererer.Y += (LineDrawing.SeparatorLineLength * 3);
            }

            // Ordering runs once, after all inverters are placed.
            circuitDiagram.OrderElements();
        }

        internal void FitSvgGroup(SvgGroup svgGroup, Infrastructure.Common.Enums.FitOption fitOption, RectangleF possibleDrawingArea, float scalingFactor)
        {
            // Any fit option other than these two leaves the group unscaled.
            switch (fitOption)
            {
                case Infrastructure.Common.Enums.FitOption.ShrinkOnly:
                    // Caps the factor at 1, so the group can shrink but never grow.
                    ScaleSvgGroup(svgGroup, Math.Min(scalingFactor, 1), possibleDrawingArea.Location);
                    break;
                case Infrastructure.Common.Enums.FitOption.GrowAndShrink:
                    ScaleSvgGroup(svgGroup, scalingFactor, possibleDrawingArea.Location);
                    break;
            }
        }

        internal void ScaleSvgGroup(SvgGroup svgGroup, float scalingFactor, PointF origin)
        {
            // Scales about the origin point: a point p maps to s·p + origin·(1 − s), so the origin
            // stays fixed. With s = 0.5 and origin (20,10), the point (120,10) maps to (70,10).
            // The matrix is appended to any existing transforms.
            List<float> matrix = new List<float>()
            {
                scalingFactor, 0f,
                0f, scalingFactor,
                origin.X * (1 - scalingFactor), origin.Y * (1 - scalingFactor)
            };
            SvgMatrix svgMatrix = new SvgMatrix(matrix);
            (svgGroup.Transforms ??= new SvgTransformCollection()).Add(svgMatrix);
        }

        internal float GetScaleFactor(SizeF planSize, SizeF comparingArea)
        {
            // The smaller ratio fits both sides and keeps the aspect ratio. A 400×200 plan in a
            // 200×150 area gives 0.5 and 0.75, so 0.5. A zero plan dimension yields infinity from
            // float division.
            float faktorW = comparingArea.Width / planSize.Width;
            float faktorH = comparingArea.Height / planSize.Height;
            return Math.Min(faktorH, faktorW);
        }


        // ------------------------------------------ Zeichnung der strings, dc, inverter und ac -------------------------------------------- //
        private void DrawStringPlan(IStringCable stringCable, LineLengthDeterminer lineLengthDeterminer)
        {
            // Every string cable is drawn at the same maximum lengths, so their lines align.
            LineDrawing.DrawLineWithText(stringCable.CableInfoText, lineLengthDeterminer.String_CableInfo);

            LineDrawing.DrawLineWithElements(stringCable.SecurityDevices, stringCable.LineColor, lineLengthDeterminer.String_SecurityDevices);
            stringCable.OrderElements();
        }

        private void DrawDcPlan(IDcCable dcCable, LineLengthDeterminer lineLengthDeterminer, double additionalLength)
        {
            // All DC cables share the same string connector and cable info lengths.
            LineDrawing.DrawLineWithElements(dcCable.StringConnector, dcCable.LineColor, lineLengthDeterminer.Dc_StringConnector);
            LineDrawing.DrawLineWithText(dcCable.CableInfoText, lineLengthDeterminer.Dc_CableInfo);

            // Only the security device line gets the per-inverter padding, which lines up the
            // inverters whose element lines are shorter.
            LineDrawing.DrawLineWithElements(dcCable.SecurityDevices, dcCable.LineColor, lineLengthDeterminer.Dc_SecurityDevices + additionalLength);

            dcCable.OrderElements();
        }

        private void DrawInverterPlan(IInverter inverter, LineLengthDeterminer lineLengthDeterminer)
        {
            // Hinzugefügt, da manchmal das ConnectionLine zu kurz ist und die Linien falsch zusammen gelegt werden.
            LineDrawing.SetConnectionLineElementToInverter(inverter, lineLengthDeterminer.Dc_ConnectionLine);

            // Inverter elements are drawn in black with amend true and are not stretched to a
            // maximum; the padding on the DC lines makes up the difference.
            LineDrawing.DrawLineWithElements(inverter.InverterElements, Color.Black, 0, true);
            LineDrawing.DrawLineWithText(inverter.PhaseInfoText, lineLengthDeterminer.Inverter_PhaseInfo);
            LineDrawing.DrawLineWithText(inverter.CableInfoText, lineLengthDeterminer.Inverter_CableInfo);
            LineDrawing.DrawLineWithElements(inverter.SecurityDevices, inverter.ColorLine, lineLengthDeterminer.Inverter_SecurityDevices);
            inverter.OrderElements();
        }
    }
}

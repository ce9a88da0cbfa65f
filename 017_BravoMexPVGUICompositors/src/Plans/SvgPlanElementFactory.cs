using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

using Svg;

using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Erzeugt SvgPlanElement-Objekte für bestimmte Argumente
    /// </summary>
    public sealed class SvgPlanElementFactory
    {
        /// <summary>
        /// Shared across all elements created here; every SvgPlanDocumentElement is built from this
        /// one loaded document, so it must be fully loaded before the first element is created.
        /// </summary>
        private readonly SvgDocument svgDocument;

        /// <summary>
        /// Maps each PlanElementType to the id of its symbol in the shared SVG document and
        /// resolves sub-ids for text parts inside a symbol.
        /// </summary>
        private readonly SvgElementIds svgElementIds;

        /// <summary>
        /// Created lazily on first access to Instance, with no locking, so two threads that first
        /// touch Instance at the same time can each build a factory.
        /// </summary>
        private static SvgPlanElementFactory instance;

        /// <summary>
        /// Die Instanz der SvgPlanElementFactory im Singleton-Entwurfsmuster
        /// </summary>
        public static SvgPlanElementFactory Instance => instance ?? (instance = new SvgPlanElementFactory());

        /// <summary>
        /// Private so that Instance is the only way to obtain a factory.
        /// </summary>
        private SvgPlanElementFactory()
        {
            this.svgElementIds = new SvgElementIds();

            // The factory takes its document from the SvgLoader singleton, so loading happens on
            // first access to either singleton.
            var svgLoader = SvgLoader.Instance;
            this.svgDocument = svgLoader.SvgDocument;
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen bestimmten planElementType
        /// </summary>
        /// <param name="planElementType"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public ISvgPlanElement CreateSvgPlanElementForLegend(PlanElementType planElementType)
        {
            switch (planElementType)
            {
                // Both meter kinds are shown in the legend as the plain user-defined rectangle
                // symbol, not their own symbol.
                case PlanElementType.Meter_Dynamic:
                case PlanElementType.Meter_Static:
                    // 0.7142857142857143 equals 5/7; it is used for both ports of the rectangle
                    // symbol in the legend.
                    return new SvgPlanDocumentElement("UserDefined_Rectangle", this.svgDocument, planElementType, 0.7142857142857143, 0.7142857142857143);

                // In the legend the ellipse uses the circle symbol with ports at the middle,
                // instead of 0.7333333333333333 as on the plan.
                case PlanElementType.UserDefined_Ellipse:
                    return new SvgPlanDocumentElement("UserDefined_Circle", this.svgDocument, planElementType, 0.5, 0.5);

                // The feedback variant is drawn in the legend with the plain ground symbol, so the
                // legend does not show the feedback line.
                case PlanElementType.Surge_protection_ground_feedback:
                    return new SvgPlanDocumentElement("Surge_protection_ground", this.svgDocument, planElementType, 0.5, 0.5);

                default:
                    return this.CreateSvgPlanElement(planElementType);
            }
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen bestimmten planElementType
        /// </summary>
        /// <param name="planElementType"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public ISvgPlanElement CreateSvgPlanElement(PlanElementType planElementType)
        {
            // Looked up before the switch, so GetSvgElementId must handle every type, including
            // LoopbackBox and UserDefined, whose id is not used in their branches.
            string svgElementId = this.svgElementIds.GetSvgElementId(planElementType);

            // The two numbers passed per type are the relative positions of the left and right
            // ports; each symbol's geometry fixes them, so they change together with the SVG
            // symbol.
            switch (planElementType)
            {
                case PlanElementType.UserDefined_Rectangle:
                case PlanElementType.UserDefined_Circle:
                case PlanElementType.Meter_Analog:
                case PlanElementType.Meter_Power:
                case PlanElementType.RCD_ST:
                case PlanElementType.Ground_protective_feedback:
                case PlanElementType.Ground_neutral_protective_feedback:
                case PlanElementType.Surge_protection_ground_st:
                case PlanElementType.Meter_Uni:
                case PlanElementType.Fuse_ST:
                case PlanElementType.Fuse_feedback:
                case PlanElementType.Disconnector:
                case PlanElementType.Ground_protective:
                case PlanElementType.Ground_neutral_protective:
                case PlanElementType.RCD_Feedback:
                case PlanElementType.Disconnector_Feedback:
                case PlanElementType.CircuitBreaker_Feedback:
                case PlanElementType.FuseSwitchController:
                case PlanElementType.Surge_protection_ground:
                case PlanElementType.Transformer:
                case PlanElementType.Surge_converter:
                case PlanElementType.NHFuse_ST:
                case PlanElementType.MCB_ST:
                case PlanElementType.CircuitBreaker_ST:
                case PlanElementType.Transformer_ST:
                case PlanElementType.Surge_converter_ST:
                case PlanElementType.Meter:
                case PlanElementType.Meter_Bi:
                case PlanElementType.Meter_Dynamic:
                case PlanElementType.Meter_Static:
                case PlanElementType.Houseconnection:
                case PlanElementType.EnergyFlowSensor_Bi:
                case PlanElementType.EnergyFlowSensor_Uni_Right:
                case PlanElementType.EnergyFlowSensor_Uni_Left:
                case PlanElementType.Conductor1:
                case PlanElementType.Conductor1_N:
                case PlanElementType.Conductor1_PE:
                case PlanElementType.Conductor1_PE_N:
                case PlanElementType.Conductor2:
                case PlanElementType.Conductor3:
                case PlanElementType.GridAndSystemProtection_Single:
                case PlanElementType.Disconnector_ST:
                case PlanElementType.GridAndSystemProtection_Double:
                case PlanElementType.GridAndSystemProtection_DoubleBox:
                case PlanElementType.RippleControlReceiver:
                case PlanElementType.RippleControlReceiver_InternAntenna:
                case PlanElementType.RippleControlReceiver_ExternAntenna:
                case PlanElementType.RippleControlReceiver_ExternAntennaAndInverter:
                    // 18.0 / 36.0 = 0.5, so both ports sit in the middle of the symbol height.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 18.0 / 36.0, 18.0 / 36.0);

                case PlanElementType.ArmIsolationSwitch:
                case PlanElementType.ArmIsolationSwitch_ST:
                    // 17.0 / 32.0 = 0.53125, just below the middle of the symbol.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 17.0 / 32.0, 17.0 / 32.0);

                case PlanElementType.Houseconnection_OpenEnded:
                    // 0.6153846153846154 equals 8/13.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.6153846153846154, 0.6153846153846154);

                case PlanElementType.Fuse:
                case PlanElementType.NHFuse:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.6, 0.6);

                case PlanElementType.UserDefined_Ellipse:
                    // 0.7333333333333333 equals 11/15; the legend uses 0.5 with a different symbol
                    // for this type.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.7333333333333333, 0.7333333333333333);

                case PlanElementType.Surge_protection_ground_feedback:
                    // 27.0 / 32.0 = 0.84375, near the lower edge of the symbol.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 27.0 / 32.0, 27.0 / 32.0);

                case PlanElementType.RCD:
                case PlanElementType.MCB:
                case PlanElementType.CircuitBreaker:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.7, 0.7);

                case PlanElementType.LoadBreakSwitch_ST:
                case PlanElementType.Surge_protection_ground_arm:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.25, 0.25);

                // LoopbackBox does not produce a symbol element but a black connection line.
                case PlanElementType.LoopbackBox:
                    return this.CreateConnectionLine(System.Drawing.Color.Black);

                // Starts an empty group with stroke width 0.2 and ports at the middle; the caller
                // adds the content.
                case PlanElementType.UserDefined:
                    return this.CreateCustomElement(new SvgGroup(), 0.2f);

                case PlanElementType.GridAndSystemProtection_Simple:
                    {
                        // (17 - 8) / 18 = 0.5, so the ports are in the middle.
                        double factor_gridAndSystemProtection_simple = (17.0 - 8.0) / 18.0;
                        var svgPlanDocumentElement = new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, factor_gridAndSystemProtection_simple, factor_gridAndSystemProtection_simple);

                        // The short text at the top is set from the localized resource, so the
                        // drawn label follows the GUI language.
                        string textElementSubIdForTop = this.svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Simple_SubId.TextTop);

                        SvgManipulator.ChangeText(svgPlanDocumentElement, textElementSubIdForTop, Infrastructure.Resources.Properties.Resources.RS_NetzUndAnlagenschutz_KURZ, false);

                        return svgPlanDocumentElement;
                    }

                case PlanElementType.RippleControlReceiver_Simple:
                    {
                        double factor_rippleControlReceiver_simple = (17.0 - 8.0) / 18.0;
                        var svgPlanDocumentElement = new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, factor_rippleControlReceiver_simple, factor_rippleControlReceiver_simple);

                        string textElementSubIdForTop = this.svgElementIds.GetSubId(SvgElementIds.RippleControlReceiver_Simple_SubId.TextTop);

                        SvgManipulator.ChangeText(svgPlanDocumentElement, textElementSubIdForTop, Infrastructure.Resources.Properties.Resources.RS_Funkrundsteuerempfaenger_KURZ, false);

                        return svgPlanDocumentElement;
                    }

                case PlanElementType.RadioRippleControlReceiver_Simple:
                    {
                        // Uses the same sub-id enum as RippleControlReceiver_Simple, so both
                        // symbols must keep the top text under the same sub-id.
                        double factor_rippleControlReceiver_simple = (17.0 - 8.0) / 18.0;
                        var svgPlanDocumentElement = new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, factor_rippleControlReceiver_simple, factor_rippleControlReceiver_simple);

                        string textElementSubIdForTop = this.svgElementIds.GetSubId(SvgElementIds.RippleControlReceiver_Simple_SubId.TextTop);

                        // Sets the plain ripple control text, while the type above sets the radio
                        // variant text; the images in PlanElementMapper are swapped the same way.
                        SvgManipulator.ChangeText(svgPlanDocumentElement, textElementSubIdForTop, Infrastructure.Resources.Properties.Resources.RS_Rundsteuerempfaenger_KURZ, false);

                        return svgPlanDocumentElement;
                    }

                default:
                    // Any type that has no case here, including ones added to the enum later,
                    // throws instead of returning null.
                    throw new ArgumentOutOfRangeException(nameof(planElementType), planElementType, null);
            }
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen selbst kreierten SvgElement
        /// </summary>
        /// <param name="svgGroup"></param>
        /// <param name="strokeWidth"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateCustomElement(SvgGroup svgGroup, float strokeWidth)
            => this.CreateCustomElement(svgGroup, strokeWidth, 0.5, 0.5);

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen selbst kreierten SvgElement
        /// </summary>
        /// <param name="svgGroup"></param>
        /// <param name="strokeWidth"></param>
        /// <param name="relativePositionPortLeft"></param>
        /// <param name="relativePositionPortRight"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateCustomElement(SvgGroup svgGroup, float strokeWidth, double relativePositionPortLeft, double relativePositionPortRight)
            => new SvgPlanElement(svgGroup, strokeWidth, PlanElementType.UserDefined, relativePositionPortLeft, relativePositionPortRight);

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen Linienverbinder
        /// </summary>
        /// <param name="lineColor"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateConnectionLine(Color lineColor)
        {
            // A connection line reuses the LoopbackBox symbol id from the shared document as its
            // base path.
            string svgElementId = this.svgElementIds.GetSvgElementId(PlanElementType.LoopbackBox);

            return new SvgConnectionLine(svgElementId, this.svgDocument, PlanElementType.LoopbackBox, lineColor);
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für eine horizontale Linie
        /// </summary>
        /// <param name="length"></param>
        /// <param name="lineMarker"></param>
        /// <param name="lineColor"></param>
        /// <param name="startPosition"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateHorizontalLine(float length, LineMarker lineMarker, Color lineColor, Vector startPosition = default)
        {
            // The line runs to the right from startPosition for a positive length; a negative
            // length draws it to the left, and zero gives two equal points.
            var listOfPoints = new List<Vector>() { startPosition, new Vector(startPosition.X + length, startPosition.Y) };

            // The marker goes only on the end point; the start gets LineMarker.None.
            return this.CreateLine(listOfPoints, lineColor, lineMarker, LineMarker.None);
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für eine Linie
        /// </summary>
        /// <param name="listOfPoints"></param>
        /// <param name="lineColor"></param>
        /// <param name="lineMarkerEnd"></param>
        /// <param name="lineMarkerStart"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateLine(List<Vector> listOfPoints, Color lineColor, LineMarker lineMarkerEnd, LineMarker lineMarkerStart)
        {
            // Starts from a connection line and then replaces its path with the given points, so
            // the points set the shape and the base symbol only supplies the style.
            ISvgPlanElement svgPlanElement = this.CreateConnectionLine(lineColor);

            SvgManipulator.ChangePathElementsInSvgPath(svgPlanElement.SvgElement, listOfPoints, lineMarkerEnd, lineMarkerStart);

            return svgPlanElement;
        }
    }
}

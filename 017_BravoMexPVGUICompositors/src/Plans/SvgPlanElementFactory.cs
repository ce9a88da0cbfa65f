/*
 * Turns a plan element type into a drawable SVG plan element whose shape comes from one shared SVG
 * document, and also builds custom groups and connection lines. The singleton takes that document
 * from SvgLoader once and keeps an SvgElementIds table that gives each type the id of its element
 * in the document. CreateSvgPlanElement chooses, per type, the relative left and right port
 * positions passed to SvgPlanDocumentElement. For three simple symbols it also rewrites the top
 * text with a localized short label. The legend variant differs only for two types, and CreateLine
 * and CreateHorizontalLine start from a connection line and then replace its path.
 */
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
        /// The one SVG document that every created element refers to. It is taken from SvgLoader
        /// when the singleton is built and is not reloaded afterwards.
        /// </summary>
        private readonly SvgDocument svgDocument;

        /// <summary>
        /// Maps a PlanElementType to its element id in svgDocument and supplies the sub-ids of text
        /// parts inside a symbol.
        /// </summary>
        private readonly SvgElementIds svgElementIds;

        /// <summary>
        /// Set on the first read of Instance and kept for the rest of the process. The getter does
        /// no locking.
        /// </summary>
        private static SvgPlanElementFactory instance;

        /// <summary>
        /// Die Instanz der SvgPlanElementFactory im Singleton-Entwurfsmuster
        /// </summary>
        public static SvgPlanElementFactory Instance => instance ?? (instance = new SvgPlanElementFactory());

        /// <summary>
        /// Private, so Instance is the only way to obtain a factory. Constructing it reads
        /// SvgLoader.Instance, so whatever setup that singleton performs happens no later than the
        /// first use of this factory.
        /// </summary>
        private SvgPlanElementFactory()
        {
            this.svgElementIds = new SvgElementIds();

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
            // Only the dynamic meter and dynamic power clipping get a legend symbol that differs
            // from the plan symbol. Every other type is passed to CreateSvgPlanElement unchanged.
            switch (planElementType)
            {
                case PlanElementType.ElectricMeter_Bi_Dynamic:
                case PlanElementType.DynamicPowerClipping:
                    // Uses the element with id "UserDefined_Rectangle" directly instead of the id
                    // table. Both ports sit at about 0.714, rather than the 18/36 = 0.5 that
                    // CreateSvgPlanElement uses for these two types.
                    return new SvgPlanDocumentElement("UserDefined_Rectangle", this.svgDocument, planElementType, 0.7142857142857143, 0.7142857142857143);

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
            // The id is looked up for every type before the switch, including ConnectionLine and
            // Custom, whose branches do not use it. CreateConnectionLine looks up the
            // ConnectionLine id again itself.
            string svgElementId = this.svgElementIds.GetSvgElementId(planElementType);

            // The last two constructor arguments are the relative positions of the left and right
            // port, in the same order as in CreateCustomElement. A value of 0.5 is the middle.
            switch (planElementType)
            {
                case PlanElementType.UserDefined_Rectangle:
                case PlanElementType.UserDefined_Circle:
                case PlanElementType.Fuse_Inverter:
                case PlanElementType.NhFuse_Inverter:
                case PlanElementType.Ground:
                case PlanElementType.Ground_Inverter:
                case PlanElementType.ResidualCurrentDevice_Inverter:
                case PlanElementType.CircuitBreaker_Inverter:
                case PlanElementType.LoadBreakSwitch_Inverter:
                case PlanElementType.SurgeProtectionDevice_Inverter:
                case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                case PlanElementType.Transformer:
                case PlanElementType.Transformer_Inverter:
                case PlanElementType.ElectricMeter_Uni:
                case PlanElementType.ElectricMeter_Bi:
                case PlanElementType.ElectricMeter_Bi_Dynamic:
                case PlanElementType.DynamicPowerClipping:
                case PlanElementType.HouseConnection:
                case PlanElementType.EnergyFlowSensor_Bi:
                case PlanElementType.EnergyFlowSensor_UniRight:
                case PlanElementType.EnergyFlowSensor_UniLeft:
                case PlanElementType.Conductor_One:
                case PlanElementType.Conductor_One_Neutral:
                case PlanElementType.Conductor_One_Protective:
                case PlanElementType.Conductor_One_Protective_Neutral:
                case PlanElementType.Conductor_Two:
                case PlanElementType.Conductor_Three:
                case PlanElementType.GridAndSystemProtection_Single:
                case PlanElementType.GridAndSystemProtection_Single_Inverter:
                case PlanElementType.GridAndSystemProtection_Double:
                case PlanElementType.GridAndSystemProtection_Double_Inverter:
                case PlanElementType.RippleControlReceiver:
                case PlanElementType.RadioRippleControlReceiver_InternAntenna:
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna:
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter:
                    // 18.0 / 36.0 is exactly 0.5, so these symbols have centred ports, the same as
                    // the default branch.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 18.0 / 36.0, 18.0 / 36.0);

                // Fuses put both ports at 0.6, slightly past the middle, while their _Inverter
                // variants use 0.5.
                case PlanElementType.Fuse:
                case PlanElementType.NhFuse:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.6, 0.6);

                // These three devices use 0.7, while their _Inverter variants above use 0.5.
                case PlanElementType.ResidualCurrentDevice:
                case PlanElementType.CircuitBreaker:
                case PlanElementType.LoadBreakSwitch:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.7, 0.7);

                // Both surge protection symbols use 0.25, while their _Inverter variants use 0.5.
                case PlanElementType.SurgeProtectionDevice:
                case PlanElementType.SurgeProtectionDevice_ground:
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.25, 0.25);

                // Connection lines are always black on this path. Another colour is available only
                // by calling CreateConnectionLine directly.
                case PlanElementType.ConnectionLine:
                    return this.CreateConnectionLine(System.Drawing.Color.Black);

                // Custom has no symbol in the document, so it wraps a new, empty SvgGroup with
                // stroke width 0.2 and centred ports through the CreateCustomElement overload.
                case PlanElementType.Custom:
                    return this.CreateCustomElement(new SvgGroup(), 0.2f);

                case PlanElementType.GridAndSystemProtection_Simple:
                    {
                        // (17.0 - 8.0) / 18.0 = 9 / 18 = 0.5, so the ports end up centred like the
                        // default.
                        double factor_gridAndSystemProtection_simple = (17.0 - 8.0) / 18.0;
                        var svgPlanDocumentElement = new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, factor_gridAndSystemProtection_simple, factor_gridAndSystemProtection_simple);

                        // The sub-id of the top text part is resolved first, so the text can be
                        // found inside the newly created element.
                        string textElementSubIdForTop = this.svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Simple_SubId.TextTop);

                        // Overwrites that text with the short resource label. The resource string
                        // is read each time an element is created.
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
                        double factor_rippleControlReceiver_simple = (17.0 - 8.0) / 18.0;
                        var svgPlanDocumentElement = new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, factor_rippleControlReceiver_simple, factor_rippleControlReceiver_simple);

                        // Looks up its top text with the sub-id defined for
                        // RippleControlReceiver_Simple, so both receiver symbols are expected to
                        // carry their text part under that same sub-id. Only the resource text
                        // differs between the two.
                        string textElementSubIdForTop = this.svgElementIds.GetSubId(SvgElementIds.RippleControlReceiver_Simple_SubId.TextTop);

                        SvgManipulator.ChangeText(svgPlanDocumentElement, textElementSubIdForTop, Infrastructure.Resources.Properties.Resources.RS_Rundsteuerempfaenger_KURZ, false);

                        return svgPlanDocumentElement;
                    }

                // Any type not listed above falls back here, including values added to the enum
                // later. It still depends on the id lookup at the top of the method.
                default:
                    // The other symbols (module areas, inverter, grid, consumers, frame …) have
                    // their ports in the middle.
                    return new SvgPlanDocumentElement(svgElementId, this.svgDocument, planElementType, 0.5, 0.5);
            }
        }

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen selbst kreierten SvgElement
        /// </summary>
        /// <param name="svgGroup"></param>
        /// <param name="strokeWidth"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateCustomElement(SvgGroup svgGroup, float strokeWidth = 0.2f)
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
            => new SvgPlanElement(svgGroup, strokeWidth, PlanElementType.Custom, relativePositionPortLeft, relativePositionPortRight);

        /// <summary>
        /// erzeugt ein SvgPlanElement-Objekt für einen Linienverbinder
        /// </summary>
        /// <param name="lineColor"></param>
        /// <returns></returns>
        public ISvgPlanElement CreateConnectionLine(Color lineColor)
        {
            // Looked up on each call, so every call yields a fresh SvgConnectionLine built from
            // the same ConnectionLine element of the shared document.
            string svgElementId = this.svgElementIds.GetSvgElementId(PlanElementType.ConnectionLine);

            return new SvgConnectionLine(svgElementId, this.svgDocument, PlanElementType.ConnectionLine, lineColor);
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
            // The line runs from startPosition to a point length units further along X at the same
            // Y. With the default start (0,0) and length 40, the points are (0,0) and (40,0). A
            // negative length runs to the left.
            var listOfPoints = new List<Vector>() { startPosition, new Vector(startPosition.X + length, startPosition.Y) };

            // The given marker goes on the end of the line and the start gets LineMarker.None.
            // CreateLine takes the end marker before the start marker.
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
            // Starts from a connection line in the requested colour. Its path is then replaced by
            // the caller's points.
            ISvgPlanElement svgPlanElement = this.CreateConnectionLine(lineColor);

            // SvgManipulator rewrites the path of this element from the points, passed in list
            // order, and the end and start markers.
            SvgManipulator.ChangePathElementsInSvgPath(svgPlanElement.SvgElement, listOfPoints, lineMarkerEnd, lineMarkerStart);

            // The returned object is the same connection line element, now carrying the new path.
            return svgPlanElement;
        }
    }
}

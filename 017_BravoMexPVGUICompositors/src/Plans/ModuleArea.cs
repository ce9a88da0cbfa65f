/*
 * Builds one module area of a PV plan from two parts: an SVG template for the module block, then a
 * connection line element behind it. The constructor that is called picks the template, with or
 * without power optimizer, and fills its text fields. The PortLeft setter places the block and
 * then starts the connection line at the block's right port, so PortLeft and PortRight span both
 * parts. The colour setters write fills and strokes into SVG sub elements found by id, and
 * GetSvgGroup wraps block and line in one group for output.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Fläche aus Modulen.
    /// </summary>
    internal class ModuleArea : IModuleArea
    {
        /// <summary>
        /// Maps sub id enums to the id strings used to find text and shape elements inside the
        /// templates; the constructors and colour setters both use this one instance.
        /// </summary>
        private readonly SvgElementIds svgElementIds = new SvgElementIds();

        public Vector PortLeft
        {
            // The left port comes from the module block, while PortRight comes from the connection
            // line, because SetPortLeft chains the line behind the block.
            get { return SvgModuleArea.PortLeft; }
            set { SetPortLeft(value); }
        }

        public Vector PortRight
        {
            get { return PolystringLineRow.PortRight; }
        }

        public System.Drawing.Color ColorModuleArea
        {
            get { return _ColorModuleArea; }
            set { SetColorModuleArea(value); }
        }
        /// <summary>
        /// The colour backing fields change only through the setters, so until a setter runs the
        /// getter returns the default Color.
        /// </summary>
        private System.Drawing.Color _ColorModuleArea;

        public System.Drawing.Color ColorModuleAreaFrame
        {
            get { return _ColorModuleAreaFrame; }
            set { SetColorModuleAreaFrame(value); }
        }
        private System.Drawing.Color _ColorModuleAreaFrame;

        public System.Drawing.Color ColorModuleAreaLine
        {
            get { return _ColorModuleAreaLine; }
            set { SetColorModuleAreaLine(value); }
        }
        private System.Drawing.Color _ColorModuleAreaLine;

        /// <summary>
        /// With the constructor without power optimizer, GuidPowerOptimizer stays Guid.Empty and
        /// VersionPowerOptimizer stays 0.
        /// </summary>
        public Guid GuidPVModule { get; }
        public int VersionPvModule { get; }
        public Guid GuidPowerOptimizer { get; }
        public int VersionPowerOptimizer { get; }
        public bool HasPowerOptimizer { get; }

        public ISvgPlanElement SvgModuleArea { get; }


        public ISvgPlanElement PolystringLineRow
        {
            get { return _PolystringLineRow; }
            set { _PolystringLineRow = value; }
        }
        /// <summary>
        /// The field initializer runs before either constructor body, so the connection line exists
        /// before any port or colour is set; if the setter swaps it, later port and colour calls
        /// use the new element.
        /// </summary>
        private ISvgPlanElement _PolystringLineRow = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ConnectionLine);

        /// <summary>
        /// Konstruktor.
        /// </summary>
        internal ModuleArea(string name, int amountStrings, int amountModules, Guid guidPVModule, int versionPvModule)
        {
            // Selects the plain template; SetColorModuleAreaLine reads this flag to choose which
            // sub id set holds the line.
            HasPowerOptimizer = false;

            GuidPVModule = guidPVModule;
            VersionPvModule = versionPvModule;

            SvgModuleArea = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ModuleArea);

            string subIdName = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLeft);
            string subIdVersion = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextRight);
            string subIdLegend = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextLegend);
            string subIdMiddle = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.TextMiddle);

            SvgManipulator.ChangeText(SvgModuleArea, subIdName, name, false);
            // The middle text shows strings by modules, e.g. 3 strings of 12 modules give "3 x
            // 12".
            SvgManipulator.ChangeText(SvgModuleArea, subIdMiddle, amountStrings + " x " + amountModules, false);
            // The version and legend texts are set to empty strings.
            SvgManipulator.ChangeText(SvgModuleArea, subIdVersion, string.Empty, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdLegend, string.Empty, false);
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        internal ModuleArea(
            string name,
            int amountStrings, int amountModules,
            int powerOptimizerModulesParallel, int powerOptimizerModulesRow,
            Guid guidPVModule, int versionPvModule,
            Guid guidPowerOptimizer, int versionPowerOptimizer)
        {
            // Selects the power optimizer template, whose sub ids come from
            // ModuleAreaPowerOptimizer_SubId instead of ModuleArea_SubId.
            HasPowerOptimizer = true;

            GuidPVModule = guidPVModule;
            VersionPvModule = versionPvModule;
            GuidPowerOptimizer = guidPowerOptimizer;
            VersionPowerOptimizer = versionPowerOptimizer;

            SvgModuleArea = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ModuleAreaPowerOptimizer);

            string subIdLeftTop = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextLeft);
            string subIdRightTop = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.ModuleTextRight);
            string subIdLegendModule = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendModule);
            string subIdLegendPowerOptimizer = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLegendPowerOptimizer);
            string subIdMiddle = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextMiddle);
            string subIdRight = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextRight);
            string subIdLeft = svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.TextLeft);

            // Both top texts show the same parallel-by-row count, e.g. 2 parallel and 4 in a row
            // give "2 x 4".
            SvgManipulator.ChangeText(SvgModuleArea, subIdLeftTop, powerOptimizerModulesParallel + " x " + powerOptimizerModulesRow, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdRightTop, powerOptimizerModulesParallel + " x " + powerOptimizerModulesRow, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdLeft, name, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdMiddle, amountStrings + " x " + amountModules, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdRight, string.Empty, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdLegendModule, string.Empty, false);
            SvgManipulator.ChangeText(SvgModuleArea, subIdLegendPowerOptimizer, string.Empty, false);
        }

        /// <summary>
        /// Erzeugt Svg-Group aus den Bestandteilen und gibt sie zurück.
        /// </summary>
        /// <returns>
        /// Die SvgGroup mit allen Bestandteilen.
        /// </returns>
        public SvgGroup GetSvgGroup()
        {
            // Every instance uses the same constant group id.
            SvgGroup svgGroup = new SvgGroup { ID = "ModuleArea" };

            // The block is added before the connection line, so in SVG drawing order the line
            // paints over the block where they overlap.
            svgGroup.Children.Add(SvgModuleArea.SvgElement);
            svgGroup.Children.Add(PolystringLineRow.SvgElement);

            return svgGroup;
        }


        /// <summary>
        /// Setzt den Startpunkt der Modulläche.
        /// </summary>
        private void SetPortLeft(Vector value)
        {
            // The block is moved first so that its PortRight, read on the next line, is taken
            // after the move; the connection line then starts where the block ends.
            SvgModuleArea.PortLeft = value;
            PolystringLineRow.PortLeft = SvgModuleArea.PortRight;
        }

        /// <summary>
        /// Setzt die ColorModuleAreaFrame.
        /// </summary>
        private void SetColorModuleAreaFrame(System.Drawing.Color value)
        {
            _ColorModuleAreaFrame = value;

            string subIdFrame = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.Frame);
            SvgElement svgElementFrame = SvgModuleArea.FindElementInSvgGroup<SvgElement>(subIdFrame);
            // Sets the fill, not the stroke, of the frame element.
            svgElementFrame.Fill = new SvgColourServer(value);
        }

        /// <summary>
        /// Setzt die ColorModuleArea.
        /// </summary>
        private void SetColorModuleArea(System.Drawing.Color value)
        {
            _ColorModuleArea = value;

            string subIdModuleLeft = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.ModuleLeft);
            string subIdModuleRight = svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.ModuleRight);

            SvgElement svgElementModuleLeft = SvgModuleArea.FindElementInSvgGroup<SvgElement>(subIdModuleLeft);
            SvgElement svgElementModuleRight = SvgModuleArea.FindElementInSvgGroup<SvgElement>(subIdModuleRight);

            // The left and right module shapes get the same fill colour, each through its own
            // SvgColourServer instance.
            svgElementModuleLeft.Fill = new SvgColourServer(value);
            svgElementModuleRight.Fill = new SvgColourServer(value);
        }

        /// <summary>
        /// Setzt die ColorModuleAreaLine.
        /// </summary>
        private void SetColorModuleAreaLine(System.Drawing.Color value)
        {
            _ColorModuleAreaLine = value;

            // The line sub id depends on which template the constructor chose, because the two
            // templates use separate id sets.
            string subIdLine = HasPowerOptimizer ? svgElementIds.GetSubId(SvgElementIds.ModuleAreaPowerOptimizer_SubId.Line) : svgElementIds.GetSubId(SvgElementIds.ModuleArea_SubId.Line);
            SvgElement svgElementLine = SvgModuleArea.FindElementInSvgGroup<SvgElement>(subIdLine);
            svgElementLine.Stroke = new SvgColourServer(value);

            // The same colour also becomes the stroke of every SvgPath found among the connection
            // line's children, so the block line and the connection line match.
            IEnumerable<SvgPath> svgPaths = PolystringLineRow.SvgElement.Children.FindSvgElementsOf<SvgPath>();

            foreach (SvgPath svgPath in svgPaths)
            {
                svgPath.Stroke = new SvgColourServer(value);
            }
        }
    }
}

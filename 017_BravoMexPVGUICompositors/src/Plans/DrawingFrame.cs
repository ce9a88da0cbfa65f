using System.Drawing;
using System.Windows;
using Svg;
using Color = System.Drawing.Color;
using System;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Drawing frame functions.
    /// </summary>
    internal class DrawingFrame : IDrawingFrame
    {
        /// <summary>
        /// The drawing area margin.
        /// </summary>
        private readonly int _drawingAreaMargin;

        /// <summary>
        /// Possible drawing area excluding margins.
        /// </summary>
        private readonly RectangleF _possibleDrawingArea;

        /// <summary>
        /// Page size with margins.
        /// </summary>
        private readonly RectangleF _pageSizeWithMargins;

        /// <summary>
        /// Elements of "frame".
        /// </summary>
        private readonly ISvgPlanElement _frameElement;

        /// <summary>
        /// Title block.
        /// </summary>
        private readonly ISvgPlanElement _titleBlockElement;

        /// <summary>
        /// Gets the drawing area margin.
        /// </summary>
        /// <value>
        /// The drawing area margin.
        /// </value>
        public int DrawingAreaMargin => this._drawingAreaMargin;

        /// <summary>
        /// Gets possible drawing area excluding margins.
        /// </summary>
        public RectangleF PossibleDrawingArea => this._possibleDrawingArea;

        /// <summary>
        /// Gets the page size with margins.
        /// </summary>
        public RectangleF PageSizeWithMargins => this._pageSizeWithMargins;

        /// <summary>
        /// Gets the frame.
        /// </summary>
        public ISvgPlanElement Frame => this._frameElement;

        /// <summary>
        /// Gets the title block.
        /// </summary>
        /// <value>The title block.</value>
        public ISvgPlanElement TitleBlock => this._titleBlockElement;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingFrame"/> class.
        /// </summary>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageLeftMargin">The page left margin.</param>
        /// <param name="pageTopMargin">The page top margin.</param>
        /// <param name="pageRightMargin">The page right margin.</param>
        /// <param name="pageBottomMargin">The page bottom margin.</param>
        internal DrawingFrame(SizeF pageSize, uint pageLeftMargin = 20, uint pageTopMargin = 10,
            uint pageRightMargin = 10, uint pageBottomMargin = 10)
        {
            // A fixed 2-unit inner gap between the frame and the usable drawing area.
            this._drawingAreaMargin = 2;
            this._pageSizeWithMargins = GetPageSize(pageSize, pageLeftMargin, pageTopMargin, pageRightMargin,
                pageBottomMargin);
            // The frame is built before the title block, which is positioned from the frame
            // bounds, and the drawing area needs the title block height, so the order of these
            // three calls must stay.
            this._frameElement = GenerateFrameElement();
            this._titleBlockElement = GenerateTitleBlock();
            this._possibleDrawingArea = GetPossibleDrawingArea();
        }

        /// <summary>
        /// Gets the possible drawing area excluding margins.
        /// </summary>
        /// <returns></returns>
        private RectangleF GetPossibleDrawingArea()
        {
            var possibleDrawingArea = PageSizeWithMargins;
            // An inset is applied only when the side is positive and at least one margin wide; a
            // smaller side keeps its full size.
            if (PageSizeWithMargins.Height > 0 && PageSizeWithMargins.Height >= DrawingAreaMargin)
            {
                possibleDrawingArea.Y += DrawingAreaMargin;
                possibleDrawingArea.Height -= 2 * DrawingAreaMargin;
            }

            if (PageSizeWithMargins.Width > 0 && PageSizeWithMargins.Width >= DrawingAreaMargin)
            {
                possibleDrawingArea.X += DrawingAreaMargin;
                possibleDrawingArea.Width -= 2 * DrawingAreaMargin;
            }
            // The title block height is subtracted from the bottom, floored at zero, e.g. height
            // 190 minus 2*2 minus 30 gives 156.
            possibleDrawingArea.Height = Math.Max(0, possibleDrawingArea.Height - this.TitleBlock.Bounds.Height);
            return possibleDrawingArea;
        }

        /// <summary>
        /// Gets the page size with margins.
        /// </summary>
        /// <param name="size">The page size.</param>
        /// <param name="leftMargin">The page left margin.</param>
        /// <param name="topMargin">The page top margin.</param>
        /// <param name="rightMargin">The page right margin.</param>
        /// <param name="bottomMargin">The page bottom margin.</param>
        /// <returns></returns>
        private RectangleF GetPageSize(SizeF size, uint leftMargin, uint topMargin, uint rightMargin, uint bottomMargin)
        {
            // Negative page sizes are clamped to zero so the usable width and height are never
            // negative.
            if (size.Height < 0)
            {
                size.Height = 0;
            }
            if (size.Width < 0)
            {
                size.Width = 0;
            }
            // Margins that exceed the page give an empty area, e.g. width 15 with margins 20 and
            // 10 gives 0.
            var calculatedWidth = Math.Max(0, size.Width - leftMargin - rightMargin);
            var calculatedHeight = Math.Max(0, size.Height - topMargin - bottomMargin);
            return new RectangleF(leftMargin, topMargin, calculatedWidth, calculatedHeight);
        }

        /// <summary>
        /// Gets the SVG group.
        /// </summary>
        /// <returns></returns>
        public SvgGroup GetSvgGroup()
        {
            var svgMainBlock = new SvgGroup() { ID = SharedRes.csPageElementsId };

            var frameSvgElement = this.Frame.SvgElement;
            // The frame group ID is overwritten here each time the page group is built.
            frameSvgElement.ID = SharedRes.csFrameElementId;
            svgMainBlock.Children.Add(frameSvgElement);

            svgMainBlock.Children.Add(this.TitleBlock.SvgElement);
            return svgMainBlock;
        }

        /// <summary>
        /// Generates the frame element.
        /// </summary>
        /// <returns></returns>
        private ISvgPlanElement GenerateFrameElement()
        {
            var height = PageSizeWithMargins.Height;
            var width = PageSizeWithMargins.Width;

            SvgRectangle svgGroup = new SvgRectangle
            {
                X = 0,
                Y = 0,
                Width = width,
                Height = height,
                StrokeWidth = 0.5f,
                Fill = new SvgColourServer(Color.White),
                Stroke = new SvgColourServer(Color.Black),
                ID = SharedRes.csFrameId
            };
            var mainSvgGroup = new SvgGroup();
            mainSvgGroup.Children.Add(svgGroup);

            var mainSvgPlanElement =
                SvgPlanElementFactory.Instance.CreateCustomElement(mainSvgGroup, 0.5f);
            // The frame rectangle is placed via its left port at the vertical middle of the margin
            // box, which puts its top-left at the margin corner.
            mainSvgPlanElement.PortLeft =
                new Vector(PageSizeWithMargins.X, PageSizeWithMargins.Y + PageSizeWithMargins.Height / 2);
            return mainSvgPlanElement;
        }

        /// <summary>
        /// Generates the title block.
        /// </summary>
        private ISvgPlanElement GenerateTitleBlock()
        {
            var mainSvgPlanElement =
                SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.TitleBlock);
            var frameBottomY = Frame.Bounds.Bottom;
            var frameRightX = Frame.Bounds.Right;

            // Aligns the title block's right edge with the frame's right edge.
            var portLeftX = frameRightX - mainSvgPlanElement.Bounds.Width;
            // The port's offset from the block top is subtracted so the block bottom meets the
            // frame bottom.
            var portLeftY = frameBottomY - ((float)mainSvgPlanElement.PortLeft.Y - mainSvgPlanElement.Bounds.Y);

            mainSvgPlanElement.PortLeft = new Vector(portLeftX, portLeftY);
            return mainSvgPlanElement;
        }
    }
}

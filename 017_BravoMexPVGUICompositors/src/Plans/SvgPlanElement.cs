using System.Linq;
using System.Windows;
using Svg;
using Svg.Transforms;
using System;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// SVG plan element.
    /// </summary>
    internal class SvgPlanElement : ISvgPlanElement
    {
        /// <summary>
        /// SVG document
        /// </summary>
        private readonly SvgDocument _svgDocument;

        /// <summary>
        /// SVG ID prefix
        /// </summary>
        private readonly string _svgIdPrefix;

        /// <summary>
        /// Svg line stroke width.
        /// </summary>
        private readonly float _svgLineStrokeWidth;

        /// <summary>
        /// The svg element.
        /// </summary>
        private readonly SvgGroup _svgElement;

        /// <summary>
        /// SVG element type.
        /// </summary>
        private readonly PlanElementType _planElementType;

        /// <summary>
        /// Relative position of the left port.
        /// </summary>
        private readonly double _relativePositionPortLeft;

        /// <summary>
        /// Relative position of the right port.
        /// </summary>
        private readonly double _relativePositionPortRight;

        /// <summary>
        /// Last port left.
        /// </summary>
        private Vector _lastPortLeft;

        /// <summary>
        /// The width.
        /// </summary>
        private float _width;

        /// <summary>
        /// The height.
        /// </summary>
        private float _height;

        /// <summary>
        /// Initializes a new instance of the <see cref="SvgPlanElement"/> class.
        /// </summary>
        /// <param name="svgGroup">The SVG group.</param>
        /// <param name="strokeWidth">The stroke width (PV_SVG_PARAM_NAME_LINE_THICKNESS).</param>
        /// <param name="planElementType">The element type.</param>
        /// <param name="relativePositionPortLeft">Relative position of the left port.</param>
        /// <param name="relativePositionPortRight">Relative position of the right port.</param>
        internal SvgPlanElement(SvgGroup svgGroup, float strokeWidth, PlanElementType planElementType, double relativePositionPortLeft, double relativePositionPortRight)
        {
            // The stroke width must be set before RebuildLineElementsStroke and
            // RebuildMainTransform run, because both read it (stroke thickening and the
            // half-stroke offset).
            _svgLineStrokeWidth = strokeWidth;
            _svgIdPrefix = svgGroup.ID;
            _svgElement = svgGroup;
            _planElementType = planElementType;
            _svgDocument = new SvgDocument();
            // Rooting the group in a private document lets FindElementInSvgGroup look up children
            // by ID.
            _svgDocument.Children.Add(SvgElement);
            // Restroke before measuring, since the group bounds used by the transform and the
            // dimensions depend on the stroke.
            RebuildLineElementsStroke(SvgElement);
            RebuildMainTransform();
            UpdateSvgDimension();
            // The port ratios are set after RebuildMainTransform, which already reads PortLeft, so
            // during construction they are still 0 and the initial left port sits at the top edge
            // of the bounds.
            _relativePositionPortLeft = relativePositionPortLeft;
            _relativePositionPortRight = relativePositionPortRight;
        }

        /// <summary>
        /// Gets the bounding box.
        /// </summary>
        /// <value>
        /// The bounding box.
        /// </value>
        public System.Drawing.RectangleF Bounds
        {
            get
            {
                // Bounds are re-measured on every read because transforms and children can change
                // after construction.
                UpdateSvgDimension();
                // Half the stroke is subtracted so the box covers the drawn shape and not the
                // stroke overhang, e.g. height 20.5 with stroke 0.5 gives 20.25.
                var additionToHeight = GetHeightSvgAbsPositionAddition();
                return new System.Drawing.RectangleF
                {
                    X = (float)this._lastPortLeft.X,
                    Y = (float)this._lastPortLeft.Y,
                    Width = this._width - additionToHeight,
                    Height = this._height - additionToHeight
                };
            }
        }

        /// <summary>
        /// Gets or sets the vector of the left "port" - the connecting point.
        /// </summary>
        /// <value>
        /// The left vector of the "port" - the connecting point.
        /// </value>
        public Vector PortLeft
        {
            get => GetPortLeft();
            set => ReplaceTransform(value);
        }

        /// <summary>
        /// Gets the vector of the right "port" - the connecting point.
        /// </summary>
        /// <value>
        /// The right vector of the "port" - the connecting point.
        /// </value>
        public Vector PortRight => GetPortRight();

        /// <summary>
        /// Gets SVG element.
        /// </summary>
        public SvgGroup SvgElement => _svgElement;

        /// <summary>
        /// Gets element type.
        /// </summary>
        public PlanElementType PlanElementType => _planElementType;

        /// <summary>
        /// Finds a sub element in the SVG group.
        /// </summary>
        /// <typeparam name="TSvgElement">The type of the SVG element.</typeparam>
        /// <param name="subSvgId">The sub SVG identifier.</param>
        /// <returns>SVG element.</returns>
        public TSvgElement FindElementInSvgGroup<TSvgElement>(string subSvgId) where TSvgElement : SvgElement
        {
            var svgElementFirstInBlock = _svgDocument.GetElementById<TSvgElement>(_svgIdPrefix + subSvgId);
            return svgElementFirstInBlock;
        }

        /// <summary>
        /// Gets the vector of the left "port" - the connecting point.
        /// </summary>
        /// <returns></returns>
        protected virtual Vector GetPortLeft()
        {
            var bounds = this.Bounds;
            // The port ratio scales the height, e.g. top 10, height 40 and ratio 0.5 give a port
            // at Y = 30.
            return new Vector(bounds.Left, bounds.Top + bounds.Height * this._relativePositionPortLeft);
        }

        /// <summary>
        /// Gets the vector of the right "port" - the connecting point.
        /// </summary>
        /// <returns></returns>
        protected virtual Vector GetPortRight()
        {
            var bounds = this.Bounds;
            return new Vector(bounds.Right, bounds.Top + bounds.Height * this._relativePositionPortRight);
        }

        /// <summary>
        /// Updates the SVG dimensions.
        /// </summary>
        private void UpdateSvgDimension()
        {
            var bounds = SvgElement.Bounds;
            _width = bounds.Width;
            _height = bounds.Height;
        }

        /// <summary>
        /// Gets the height addition.
        /// </summary>
        /// <returns></returns>
        private float GetHeightSvgAbsPositionAddition()
        {
            // An element that is effectively flat, such as a horizontal line, gets no half-stroke
            // correction, so its height stays zero.
            if (Math.Abs(this._height) > 0.005)
            {
                return _svgLineStrokeWidth / 2;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the line elements stroke.
        /// </summary>
        /// <param name="svgGroup">The SVG group.</param>
        private void RebuildLineElementsStroke(SvgGroup svgGroup)
        {
            var svgGroupChildren = svgGroup.Children;
            if (!svgGroupChildren.Any())
            {
                return;
            }

            // Nested groups are visited recursively; a text element keeps a zero stroke on its
            // spans, and every other child, groups included, gets the plan stroke width.
            foreach (var child in svgGroup.Children)
            {
                if (child.GetType() == typeof(SvgGroup))
                {
                    RebuildLineElementsStroke((SvgGroup)child);
                }
                if (child.GetType() == typeof(SvgText))
                {
                    foreach (var childElement in child.Children)
                    {
                        childElement.StrokeWidth = 0;
                    }
                }
                else
                    child.StrokeWidth = _svgLineStrokeWidth;
            }
        }

        /// <summary>
        /// Rebuilds the main transform.
        /// </summary>
        private void RebuildMainTransform()
        {
            var transformationMatrix = (SvgElement.Transforms ??= new SvgTransformCollection()).GetMatrix();

            // Remove possibilities of x, y aim.
            var floatArray = transformationMatrix.Elements;
            // Zeroing the translation entries of the matrix keeps scale and rotation but drops any
            // earlier placement.
            floatArray[4] = 0;
            floatArray[5] = 0;

            SvgElement.Transforms.Clear();

            SvgElement.Transforms.Add(new SvgMatrix(floatArray.ToList()));

            var strokeHeightAdditionAbsPosition = GetHeightSvgAbsPositionAddition();
            // Shifting by minus the bounds origin and half the stroke moves the drawn shape so its
            // top-left starts at the origin.
            var matrixTransformation = new Vector(SvgElement.Bounds.X * -1 - strokeHeightAdditionAbsPosition,
                SvgElement.Bounds.Y * -1 - strokeHeightAdditionAbsPosition);
            SvgElement.Transforms.Add(new SvgTranslate((float)matrixTransformation.X, (float)matrixTransformation.Y));

            // With _lastPortLeft reset, Bounds starts at the origin, so the negated PortLeft is
            // the offset from the left port to the top-left corner.
            this._lastPortLeft = default(Vector);
            this._lastPortLeft -= this.PortLeft;
            // This translation places the left port at the origin, so a later translate by a port
            // vector puts the port exactly there.
            SvgElement.Transforms.Add(
                new SvgTranslate(this.Bounds.Location.X, this.Bounds.Location.Y));
        }

        /// <summary>
        /// Replaces the transform.
        /// </summary>
        /// <param name="newTransformationPortLeft">The new transformation port left.</param>
        private void ReplaceTransform(Vector newTransformationPortLeft)
        {
            // Rebuilding first makes each assignment absolute; without it the translations would
            // pile up over repeated sets.
            RebuildMainTransform();

            // _lastPortLeft tracks the shift so Bounds reports the placed position without
            // measuring transforms.
            _lastPortLeft += newTransformationPortLeft;
            SvgElement.Transforms.Add(new SvgTranslate((float)newTransformationPortLeft.X, (float)newTransformationPortLeft.Y));
        }
    }
}

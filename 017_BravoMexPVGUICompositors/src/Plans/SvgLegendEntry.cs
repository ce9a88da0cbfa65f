/*
 * Builds one legend entry: a plan symbol with text lines drawn to its right as SVG text children
 * of that symbol. The symbol is either created from an element type or passed in directly.
 * AddSingleText writes one vertically centered label, and AddText stacks indented lines down from
 * the symbol's top. Setting PortLeft moves the symbol so that its top edge lands on the given y.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgLegendEntry : ISvgLegendEntry
    {
        private readonly float _positionXEntry;
        private readonly List<string> _entries;
        private readonly ISvgPlanElement _entry;

        public SvgLegendEntry(PlanElementType planElementType)
        {
            _entries = new List<string>();           
            _entry = SvgPlanElementFactory.Instance.CreateSvgPlanElement(planElementType);
            // The text x position is fixed at one unit right of the symbol's initial right edge,
            // so it does not change as text children are added.
            _positionXEntry = _entry.SvgElement.Bounds.Right + 1;
        }

        public SvgLegendEntry(ISvgPlanElement planElement)
        {
            _entries = new List<string>();
            _entry = planElement;
            _positionXEntry = _entry.SvgElement.Bounds.Right + 1;
        }

        public Vector PortLeft
        {
            get => new Vector(Entry.Bounds.Left, Entry.Bounds.Top);
            set => AlignEntryToTopLine(value);
        }

        public Vector PortRight
        {
            get => new Vector(Entry.Bounds.Right, Entry.Bounds.Top);
        }

        public ISvgPlanElement Entry
        {
            get => _entry;
        }

        public void AddSingleText(string text)
        {
            const float FontSize = 2.1f;
            
            // The baseline sits half a font size below the symbol's vertical centre; for example,
            // a top of 0 and a bottom of 6 give 3 + 1.05 = 4.05.
            float verticalPosition = (Entry.SvgElement.Bounds.Top + Entry.SvgElement.Bounds.Bottom) / 2 + FontSize / 2;
            float horizontalPosition = _positionXEntry;
            Vector position = new Vector(horizontalPosition, verticalPosition);

            SvgText text1 = SvgManipulator.GetSvgTextAtPosition(position, text, FontSize, SvgTextAnchor.Start);
            Entry.SvgElement.Children.Add(text1);
            // The entry list is reset to just this text, but any text elements added earlier stay
            // in the symbol.
            _entries.Clear();
            _entries.Add(text);
        }

        public void AddText(string text, int layer)
        {
            const float FontSize = 2.1f;
            const float AdditionalSpace = 0.5f;
            float verticalAdditionalSpace = 0f;

            if (_entries.Any())
            {
                verticalAdditionalSpace = AdditionalSpace;
            }
            // Lines stack down from the symbol's top with a spacing of 2.1 for the first line and
            // 2.6 once any entry exists. This puts lines at top+2.1, top+5.2 and top+7.8, and each
            // layer indents a line by 1.5.
            float verticalPosition = Entry.SvgElement.Bounds.Top + (FontSize + verticalAdditionalSpace) * (1 + _entries.Count);
            float horizontalPosition = _positionXEntry + (layer * 1.5f);
            Vector position = new Vector(horizontalPosition, verticalPosition);

            SvgText text1 = SvgManipulator.GetSvgTextAtPosition(position, text, FontSize, SvgTextAnchor.Start);
            Entry.SvgElement.Children.Add(text1);
            _entries.Add(text);
        }
      
        private void AlignEntryToTopLine(Vector position)
        {
            double entryVerticalLine = Entry.PortLeft.Y;
            double entryVerticalTop = Entry.Bounds.Top;
            // Shifts y by the gap between the symbol's top and its left port, so the symbol's top
            // edge ends on the given y; for example, a top of 10 and a port at 13 move a y of 0 to
            // 3.
            position.Y -= (entryVerticalTop - entryVerticalLine);

            Entry.PortLeft = position;
        }
    }
}

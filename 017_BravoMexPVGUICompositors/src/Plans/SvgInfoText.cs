/*
 * Keeps a list of info texts, a connection line element and a flag for placing text above the
 * line. Each SetInfoText overload replaces the whole list. GetSvgGroup outputs only the line
 * element under the id "StringDetail", not the texts.
 */
using System.Collections.Generic;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgInfoText : ISvgInfoText
    {
        public System.Drawing.Color LineColor { get; set; }
        public bool TextAboveLine { get; }
        public ISvgPlanElement InfoTextLine { get; set; }

        private readonly List<string> texts;

        internal SvgInfoText(bool textAbove)
        {
            texts = new List<string>();
            InfoTextLine = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ConnectionLine);
            TextAboveLine = textAbove;
        }

        public void SetInfoText(string text)
        {
            // A single string replaces all earlier texts; a null argument is stored as an item.
            texts.Clear();
            texts.Add(text);
        }

        public void SetInfoText(string[] text)
        {
            texts.Clear();
            // AddRange throws ArgumentNullException for a null array after the old texts have
            // already been cleared.
            texts.AddRange(text);
        }

        public void SetInfoText(List<string> text)
        {
            // The copy comes first because the argument may be the very list returned by
            // GetInfoTexts; clearing before copying would then empty the source and leave no
            // texts.
            List<string> newTexts = new List<string>(text);
            texts.Clear();
            texts.AddRange(newTexts);
        }

        public List<string> GetInfoTexts()
        {
            // Returns the internal list, not a copy, so changes made by the caller affect the
            // stored texts.
            return texts;
        }

        public SvgGroup GetSvgGroup()
        {
            SvgGroup svgGroup = new SvgGroup();

            svgGroup.ID = "StringDetail";
            svgGroup.Children.Add(InfoTextLine.SvgElement);

            return svgGroup;
        }
    }
}

/*
 * Text tied to a line. It is set from a string, an array or a list, read back as a list, and drawn
 * above or below that line.
 */
using Svg;
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgInfoText
	{
		void SetInfoText(string text);
		void SetInfoText(string[] text);
		void SetInfoText(List<string> text);
		List<string> GetInfoTexts();
		Color LineColor { get; set; }
		bool TextAboveLine { get; }
		ISvgPlanElement InfoTextLine { get; set; }

		SvgGroup GetSvgGroup();
	}
}

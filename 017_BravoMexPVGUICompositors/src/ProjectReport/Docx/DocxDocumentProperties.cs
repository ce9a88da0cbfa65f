using System.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Page geometry read once from the body's first SectionProperties, in twips and in whole
	/// millimetres.
	/// </summary>
	public class DocxDocumentProperties
	{
		/// <summary>
		/// Общие размеры страниц документа (в твипсах 1/20 типографского пункта).
		/// </summary>
		public PageSize PageSizeInTwips;

		/// <summary>
		/// Общие размеры страниц документа (в миллиметрах).
		/// </summary>
		public Size PageSizeInMm;

		/// <summary>
		/// Размеры тела страниц документа (в твипсах 1/20 типографского пункта).
		/// </summary>
		public PageSize BodySizeInTwips;

		/// <summary>
		/// Размеры тела страниц документа (в миллиметрах).
		/// </summary>
		public Size BodySizeInMm;

		/// <summary>
		/// Поля страниц документа (в твипсах 1/20 типографского пункта).
		/// </summary>
		public PageMargin PageMarginsInTwips;

		/// <summary>
		/// Поля страниц документа (в миллиметрах).
		/// </summary>
		public PageMargin PageMarginsInMm;

		/// <summary>
		/// Expects the body to have a SectionProperties with PageSize and PageMargin, and every
		/// read attribute set; otherwise the casts throw.
		/// </summary>
		public DocxDocumentProperties(Body body)
		{
			var sectionProperties = body.GetFirstChild<SectionProperties>();

			PageSizeInTwips = sectionProperties.GetFirstChild<PageSize>();
			PageSizeInMm = new Size();
			// Millimetre values are truncated, not rounded: 11906 twips gives 210.0 mm, 16838
			// gives 297.0 mm.
			PageSizeInMm.Width = (int)DocxHelper.TwipToMm((uint)PageSizeInTwips.Width);
			PageSizeInMm.Height = (int)DocxHelper.TwipToMm((uint)PageSizeInTwips.Height);

			PageMarginsInTwips = sectionProperties.GetFirstChild<PageMargin>();
			PageMarginsInMm = new PageMargin();
			PageMarginsInMm.Left = (uint)DocxHelper.TwipToMm((uint)PageMarginsInTwips.Left);
			PageMarginsInMm.Right = (uint)DocxHelper.TwipToMm((uint)PageMarginsInTwips.Right);
			// Top and bottom margins are signed, so they go through the long overload rather than
			// uint.
			PageMarginsInMm.Top = (int)DocxHelper.TwipToMm((long)(int)PageMarginsInTwips.Top);
			PageMarginsInMm.Bottom = (int)DocxHelper.TwipToMm((long)(int)PageMarginsInTwips.Bottom);
			PageMarginsInMm.Header = (uint)DocxHelper.TwipToMm((uint)PageMarginsInTwips.Header);
			PageMarginsInMm.Footer = (uint)DocxHelper.TwipToMm((uint)PageMarginsInTwips.Footer);
			PageMarginsInMm.Gutter = (uint)DocxHelper.TwipToMm((uint)PageMarginsInTwips.Gutter);

			uint marginsByWidthInTwips = PageMarginsInTwips.Right.Value + PageMarginsInTwips.Left.Value;
			// Top and Bottom are int, so this sum is int and may be negative.
			var marginsByHeightInTwips = PageMarginsInTwips.Top.Value + PageMarginsInTwips.Bottom.Value;

			BodySizeInTwips = new PageSize();
			// Body size is page minus margins; header, footer and gutter are not subtracted.
			// Example: 11906 - (850 + 1701) = 9355 twips.
			BodySizeInTwips.Width = (uint)PageSizeInTwips.Width - marginsByWidthInTwips;
			BodySizeInTwips.Height = (uint)((uint)PageSizeInTwips.Height - marginsByHeightInTwips);
			BodySizeInMm = new Size();
			BodySizeInMm.Width = (int)DocxHelper.TwipToMm((uint)BodySizeInTwips.Width);
			BodySizeInMm.Height = (int)DocxHelper.TwipToMm((uint)BodySizeInTwips.Height);
		}
	}
}

/*
 * Builds Word paragraphs only through the static Create factories, since every constructor is
 * private, and then edits their formatting in place. Text goes in as runs with whitespace kept and
 * proofing turned off. Style, justification, page break and keep flags go into a
 * ParagraphProperties element, which DocxHelper fetches or inserts as the paragraph's first child.
 * GetSpacing reads before and after spacing and falls back to the paragraph's style for any side
 * the paragraph leaves unset.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	public class DocxParagraph : Paragraph
	{
		private DocxParagraph() { }

		private DocxParagraph(string outerXml) : base(outerXml) { }

		private DocxParagraph(params OpenXmlElement[] childElements) : base(childElements) { }

		public static DocxParagraph Create()
		{
			var result = new DocxParagraph();
			return result;
		}

		public static DocxParagraph Create(string outerXml)
		{
			return new DocxParagraph(outerXml);
		}

		public static DocxParagraph Create(ParagraphStyleType style, string text)
		{
			var result = new DocxParagraph();
			result.ApplyStyle(style);
			result.AppendText(text);
			return result;
		}

		public static DocxParagraph Create(ParagraphStyleType style, Drawing image)
		{
			// The image run is the only child at first; ApplyStyle then adds the properties
			// element.
			var result = new DocxParagraph(new Run(image));
			result.ApplyStyle(style);
			return result;
		}

		public static DocxParagraph Create(ParagraphProperties properties, string text)
		{
			// The given properties become the first child, so the text run appended next follows
			// them.
			var result = new DocxParagraph(properties);
			result.AppendText(text);
			return result;
		}

		private void AppendText(string text)
		{
			// Preserve keeps leading and trailing spaces in the text instead of letting them
			// collapse.
			var run = new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
			DocxHelper.NoProofForRun(run);
			AppendChild(run);
		}

		public void ApplyStyle(ParagraphStyleType style)
		{
			if (ParagraphProperties == null)
			{
				ParagraphProperties = new ParagraphProperties();
			}

			var styleIdString = DocxStyles.StyleIdStringFromStyleType(style);

			// Assigning a new ParagraphStyleId replaces any earlier style id rather than adding a
			// second one.
			ParagraphProperties.ParagraphStyleId = new ParagraphStyleId() { Val = styleIdString };
		}

		public void ApplyJustification(ParagraphJustification paragraphJustification)
		{
			// An existing Justification element is reused, so repeated calls only change its
			// value.
			var justification = DocxHelper.GetOrAppendChild<Justification>(Properties);

			switch (paragraphJustification)
			{
				case ParagraphJustification.Left:
					justification.Val = JustificationValues.Left;
					break;
				case ParagraphJustification.Center:
					justification.Val = JustificationValues.Center;
					break;
				case ParagraphJustification.Right:
					justification.Val = JustificationValues.Right;
					break;
				default:
					throw new ArgumentOutOfRangeException("paragraphJustification", paragraphJustification, null);
			}
		}

		/// <summary>
		/// A read with no ParagraphProperties present inserts an empty one at index 0, so even
		/// reading this property changes the paragraph.
		/// </summary>
		public ParagraphProperties Properties => DocxHelper.GetOrInsertChildAt<ParagraphProperties>(this, 0);

		public void PageBreakBefore()
		{
			// Only the element's presence matters; without a value, WordprocessingML treats it as
			// on.
			var pageBreakBefore = DocxHelper.GetOrAppendChild<PageBreakBefore>(Properties);
		}

		public void KeepNext()
		{
			SetKeepNextInParagraph(this);
		}

		/// <summary>
		/// Static, so it works on any Paragraph, not only a DocxParagraph.
		/// </summary>
		public static void SetKeepNextInParagraph(Paragraph paragraph)
		{
			var paragraphProperties = DocxHelper.GetOrInsertChildAt<ParagraphProperties>(paragraph, 0);
			var keepNext = DocxHelper.GetOrAppendChild<KeepNext>(paragraphProperties);
		}

		public static void SetKeepLinesInParagraph(Paragraph paragraph)
		{
			var paragraphProperties = DocxHelper.GetOrInsertChildAt<ParagraphProperties>(paragraph, 0);
			var keepLines = DocxHelper.GetOrAppendChild<KeepLines>(paragraphProperties);
		}

		/// <summary>
		/// Получить, если есть, AfterSpacing и BeforeSpacing от абзаца
		/// </summary>
		public static void GetSpacing(Paragraph paragraph, StyleDefinitionsPart styleDefinitionsPart, out int spacingBefore, out int spacingAfter)
		{
			// Both stay 0 when the paragraph has no properties, no spacing and no style.
			spacingAfter = 0;
			spacingBefore = 0;

			var paragraphProperties = paragraph.GetFirstChild<ParagraphProperties>();
			if (paragraphProperties != null)
			{
				var spacingBetweenLines = paragraphProperties.GetFirstChild<SpacingBetweenLines>();

				if (spacingBetweenLines != null)
				{
					// Values are twentieths of a point stored as text; for example "240" gives
					// 240, which is 12 pt.
					spacingAfter = spacingBetweenLines.After != null ? int.Parse(spacingBetweenLines.After.Value) : 0;
					spacingBefore = spacingBetweenLines.Before != null ? int.Parse(spacingBetweenLines.Before.Value) : 0;
				}
				// Only the missing side falls back to the style: with Before="240" and no After,
				// Before stays 240 and only After is looked up.
				if (spacingBetweenLines?.Before == null || spacingBetweenLines?.After == null)
				{
					var paragraphStyle = paragraphProperties.GetFirstChild<ParagraphStyleId>();
					if (paragraphStyle != null)
					{
						if (spacingBetweenLines?.Before == null)
						{
							DocxStyles.SpacingBeforeByStyleId(styleDefinitionsPart, paragraphStyle.Val.Value, out spacingBefore);
						}
						if (spacingBetweenLines?.After == null)
						{
							DocxStyles.SpacingAfterByStyleId(styleDefinitionsPart, paragraphStyle.Val.Value, out spacingAfter);
						}
					}
				}
			}
		}
	}
}

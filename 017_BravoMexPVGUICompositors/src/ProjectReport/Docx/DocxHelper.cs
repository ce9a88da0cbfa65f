using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Element lookup and unit conversion used across the report builder.
	/// </summary>
	internal static class DocxHelper
	{
		/// <summary>
		/// Получить первый потомок типа T из parent. Если такого потомка нет, то создать его и добавить в и вернуть.
		/// </summary>
		/// <typeparam name="T">Тип потомка.</typeparam>
		/// <param name="parent">Родительский элемент.</param>
		/// <returns>Первый потомок типа T из parent.</returns>
		public static T GetOrAppendChild<T>(this OpenXmlElement parent) where T : OpenXmlElement
		{
			var result = parent.GetFirstChild<T>();
			if (result == null)
			{
				// Appended at the end, so schema element order is not enforced; use
				// GetOrInsertChildAt where position matters.
				result = parent.AppendChild(Activator.CreateInstance<T>());
			}
			return result;
		}

		/// <summary>
		/// Получить первый потомок типа T из parent. Если такого потомка нет, то создать его и ВСТАВИТЬ НА ЗАДАННОЕ МЕСТО в parent НЕ ПРОВЕРЯЯ усуществует ли другой потомок на этом месте.
		/// </summary>
		/// <typeparam name="T">Тип потомка.</typeparam>
		/// <param name="parent">Родительский элемент.</param>
		/// <returns>Первый потомок типа T из parent.</returns>
		public static T GetOrInsertChildAt<T>(this OpenXmlElement parent, int index) where T : OpenXmlElement
		{
			var result = parent.GetFirstChild<T>();
			if (result == null)
			{
				// Inserted at index even if another child is there; index 0 keeps pPr and rPr
				// first as the schema needs.
				result = parent.InsertAt(Activator.CreateInstance<T>(), index);
			}
			return result;
		}

		#region эти методы конвертируют размерные данные из твипсов в миллиметры или emu (english metric unit). Коэфициенты для перевода: 1 Twip = 1/1440 Inch (microsoft), 1 Inch = 25,4 mm, 1 mm = 36 000 EMU
		/// <summary>
		/// Конвертирует twip (1/20 типографского пункта) в миллиметры.
		/// </summary>
		/// <param name="twip"></param>
		/// <returns></returns>
		public static double TwipToMm(UInt32 twip)
		{
			// 56.6929... is 1440 twips per inch / 25.4 mm per inch. Example: 1440 twips gives 25.4
			// mm.
			return ((double)twip / 56.69291338582677);
		}

		/// <summary>
		/// Конвертирует twip (1/20 типографского пункта) в миллиметры.
		/// </summary>
		/// <param name="twip"></param>
		/// <returns></returns>
		public static double TwipToMm(long twip)
		{
			return ((double)twip / 56.69291338582677);
		}

		/// <summary>
		/// Конвертировать миллиметры в emu (english metric unit), которые используются для размерных данных в openXml
		/// </summary>
		/// <param name="mm"></param>
		/// <returns></returns>
		public static UInt32 MmToEmu(float mm)
		{
			// Truncates toward zero; negative input gives a meaningless uint.
			return (uint)(mm * 36000.0f);
		}

		/// <summary>
		/// Конвертирует размер шрифта (в опенХмл хранится размер шрифта в разах 2 от настоящего размера, например, 16 это 8, а 19 соответствует 9,5) в EMU шрифта.
		/// </summary>
		/// <param name="fontSize"></param>
		/// <returns></returns>
		public static UInt32 FontSizeToEmu(int fontSize)
		{
			// Half-points to EMU: 12700 EMU per point, halved. Example: 19 gives 120650 (9.5 pt).
			// The long product avoids int overflow.
			return (uint)(fontSize * 12700L / 2);
		}

		/// <summary>
		/// Конвертирует twip (1/20 типографского пункта) в EMU (english metric unit).
		/// </summary>
		/// <param name="twips"></param>
		public static UInt32 TwipsToEmu(int twips)
		{
			// 12700 EMU per point / 20 twips per point = 635 EMU per twip. Example: 240 twips
			// gives 152400.
			return (uint)(twips * 12700L / 20);
		}

		/// <summary>
		/// Конвертирует typographic points (1 typographic point=1/72 inch) в twip (1/20 типографского пункта).
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		public static int PointsToTwips(int points)
		{
			// Example: 12 pt gives 240 twips.
			return points * 20;
		}
		#endregion

		/// <summary>
		/// Запрещает проверку орфографии для данного run
		/// </summary>
		/// <param name="run"></param>
		public static void NoProofForRun(Run run)
		{
			if (run != null)
			{
				// Run properties must be the run's first child, hence index 0.
				var rp = DocxHelper.GetOrInsertChildAt<RunProperties>(run, 0);
				var noProof = DocxHelper.GetOrAppendChild<NoProof>(rp);
				noProof.Val = true;
			}
		}
		/// <summary>
		/// Метод получает максимально допустимую ширину и высоту содержимого на странице для контейнера.
		/// Высота вычисляется для belowText, т.е. с учётом текстовой подложки.
		/// </summary>
		/// <param name="contectContainer"></param>
		/// <param name="iDocxReport"></param>
		/// <param name="maxWidthInEmus"></param>
		/// <param name="maxHeightInEmus"></param>
		public static void GetMaxContentSize(IDocxReport iDocxReport, AlternateContent contectContainer, out Int64Value maxWidthInEmus, out Int64Value maxHeightInEmus)
		{
			// Only the mc:Choice branch is read; it must hold a Drawing containing a
			// WordprocessingShape and an Anchor, else First() throws.
			var choice = contectContainer.GetFirstChild<AlternateContentChoice>();
			var drawing = choice.GetFirstChild<Drawing>();
			// текст всегда добавляется у нас через WordprocessingShape, так проще работать, можно не думать о смещениях по координатам, автоматический перенос строк соответствует формату бланка
			var shape = drawing.Descendants<WordprocessingShape>().First();
			var anchor = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().First();

			// вычислим область отведенную на текст в belowText-подложке в <DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>

			UInt32 twipsHeight =0;
			var height = anchor?.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.Drawing.RelativeHeight>();
			// "0%" means no relative height; the text is parsed as a plain integer in thousandths
			// of a percent, so 50000 gives 50 %.
			if (height != null && height.PercentageHeight.Text != "0%")
			{
				var percentHeight = UInt32.Parse(height.PercentageHeight.Text) / 1000.0;
				switch (height.RelativeFrom.Value)
				{
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.Margin:
						// Example: body height 14137 twips at 50000 gives 7068 twips.
						twipsHeight = (uint)(iDocxReport.DocumentProperties.BodySizeInTwips.Height * percentHeight / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.Page:
						twipsHeight = (uint)(iDocxReport.DocumentProperties.PageSizeInTwips.Height * percentHeight / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.TopMargin:
						twipsHeight = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Top * percentHeight / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.BottomMargin:
						twipsHeight = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Bottom * percentHeight / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.InsideMargin:
						twipsHeight = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Left * percentHeight / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeVerticallyValues.OutsideMargin:
						twipsHeight = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Right * percentHeight / 100);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			UInt32 twipsWidth = 0;
			var width = anchor?.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.Drawing.RelativeWidth>();
			// Relative width, same units as height; the horizontal reference is read from
			// ObjectId.
			if (width != null && width.PercentageWidth.Text != "0%")
			{
				var percentWidth = UInt32.Parse(width.PercentageWidth.Text) / 1000.0;
				switch (width.ObjectId.Value)
				{
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.Margin:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.BodySizeInTwips.Width * percentWidth / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.Page:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.PageSizeInTwips.Width * percentWidth / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.LeftMargin:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Left * percentWidth / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.RightMargin:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Right * percentWidth / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.InsideMargin:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Left * percentWidth / 100);
						break;
					case DocumentFormat.OpenXml.Office2010.Word.Drawing.SizeRelativeHorizontallyValues.OutsideMargin:
						twipsWidth = (uint)(iDocxReport.DocumentProperties.PageMarginsInTwips.Right * percentWidth / 100);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			// смотрим какие размеры указаны в контейнере

			var spatudedSize = shape.GetFirstChild<ShapeProperties>().GetFirstChild <DocumentFormat.OpenXml.Drawing.Transform2D>().GetFirstChild<DocumentFormat.OpenXml.Drawing.Extents>();

			// With no relative size, the absolute extent stored in the shape (already EMU) is
			// used.
			if (twipsWidth == 0)
			{
				maxWidthInEmus = spatudedSize.Cx;
			}
			else
			{
				// twips to mm to EMU (36000 per mm), truncated; equals twips × 635 up to rounding.
				maxWidthInEmus = (long)(TwipToMm(twipsWidth) * 36000);
			}

			if (twipsHeight == 0)
			{
				maxHeightInEmus = spatudedSize.Cy;
			}
			else
			{
				maxHeightInEmus = (long)(TwipToMm(twipsHeight) * 36000);
			}

			// Размер содержимого с учётом внутренних отступов внутри shape.

			var tbp = shape.GetFirstChild<TextBodyProperties>();
			// Inset attributes must be present; Value throws if one is missing.
			var horizontalInset = tbp.LeftInset.Value + tbp.RightInset.Value;
			var verticalInset = tbp.TopInset.Value + tbp.BottomInset.Value;

			// Ещё нужно вычесть эффекты (эффекты состоят из свечения, тени и отражения). Например от добавления тени, размер увеличится на следующую величину.

			var effectExtent = anchor?.EffectExtent;
			long horizontalEffectExtent = 0;
			long verticalEffectExtent = 0;
			if (effectExtent != null)
			{
				// Effect extents are subtracted only for dimensions taken from relative size, not
				// from the shape's absolute extent.
				if (twipsWidth != 0)
				{
					horizontalEffectExtent = effectExtent.LeftEdge.Value + effectExtent.RightEdge.Value;
				}
				if (twipsHeight != 0)
				{
					verticalEffectExtent = effectExtent.TopEdge.Value + effectExtent.BottomEdge.Value;
				}
			}

			// Оставим ещё маленький служебный отступ 0.25 мм.

			var smallSpace = MmToEmu(0.25f);

			// ..и вычтем всё

			maxWidthInEmus = maxWidthInEmus - (horizontalInset + horizontalEffectExtent + smallSpace);
			// Result may be negative if insets and effects exceed the available size.
			maxHeightInEmus = maxHeightInEmus - (verticalInset + verticalEffectExtent + smallSpace);
		}
	}
}

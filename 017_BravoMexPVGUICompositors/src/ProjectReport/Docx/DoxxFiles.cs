/*
 * Builds Word report files from template bytes kept in resources. CreateEmptyReportDocx writes the
 * layout's .dotx bytes to a temp file, turns it into a .docx at the target path and deletes the
 * temp file. It then reopens the .docx to cut the body around a title-page marker paragraph, strip
 * borders from text-box shapes, pass every run to NoProofForRun, and swap in the caller's styles.
 * CreateStylesFileFromResources runs the same template-to-docx steps for the styles template
 * without any editing.
 */
namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
	using DocumentFormat.OpenXml.Packaging;
	using DocumentFormat.OpenXml.Wordprocessing;

	using NoFill = DocumentFormat.OpenXml.Drawing.NoFill;
	using Outline = DocumentFormat.OpenXml.Drawing.Outline;
	using SolidFill = DocumentFormat.OpenXml.Drawing.SolidFill;

	using BravoMex.PV.GUI.Compositors.Properties;
	using BravoMex.PV.Main.ProgramManagement;
	using BravoMex.PV.Models;


	internal static class DoxxFiles
	{
		/// <summary>
		/// Extra body trimming applied on top of the layout's own trimming; None leaves the title
		/// area as the template has it.
		/// </summary>
		public enum EmptyReportAdditionalModification
		{
			None,
			NoTitlePage,
			TitlePageOnly
		}


		/// <summary>
		/// Only CustomerExtended and SystemPlanner have templates; any other layout throws before a
		/// file is written. An existing file at reportFilePath is replaced by the new document.
		/// </summary>
		public static void CreateEmptyReportDocx(string reportFilePath, ReportLayout reportLayout, DocxStyles reportStyles, EmptyReportAdditionalModification additionalModification = EmptyReportAdditionalModification.None)
		{
			byte[] reportByteEmptyVar;
			switch (reportLayout)
			{
				case ReportLayout.CustomerExtended:
					reportByteEmptyVar = Resources.ReportCustomerExtended;
					break;

				case ReportLayout.SystemPlanner:
					reportByteEmptyVar = Resources.ReportSystemPlanner;
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(reportLayout), reportLayout, null);
			}
			string tempReportFilePath = CreateTempFileFromByteArray(reportByteEmptyVar, "dotx");

			// Grab a copy from the *.dotx file and save it as a *.docx file
			CreateDocxFromDotx(reportFilePath, tempReportFilePath);

			// Удалим файл-шаблон
			File.Delete(tempReportFilePath);

			// The file is opened for editing; every change below is written by Save at the end.
			using (DoxxFile doxxFile = DoxxFile.Open(reportFilePath, true))
			{
				bool isRemoveAfterTitlePage;
				bool isCleanupShapes;
				switch (reportLayout)
				{
					case ReportLayout.CustomerExtended:
					case ReportLayout.SystemPlanner:
						isRemoveAfterTitlePage = true;
						isCleanupShapes = true;
						break;

					default:
						isRemoveAfterTitlePage = false;
						isCleanupShapes = false;
						break;
				}

				// The title-page anchor is the first paragraph whose lower-cased text equals the
				// fixed marker, so case does not matter. First throws if no such paragraph exists,
				// which stops all later edits.
				Paragraph? titlePage = doxxFile.Body.Descendants<Paragraph>().First(t => t.InnerText.ToLower() == "ваше имя");

				if (additionalModification == EmptyReportAdditionalModification.NoTitlePage)
				{
					// NoTitlePage drops the first-page header and footer references, everything
					// before the marker, and the TitlePage flag. Without that flag Word no longer
					// uses a separate first-page header and footer.
					SectionProperties sectionProperties = doxxFile.Body.GetFirstChild<SectionProperties>();
					// Remove the header and footer for the title page.
					HeaderReference headerReference = sectionProperties?.Elements<HeaderReference>().FirstOrDefault(hr => hr.Type.Value == HeaderFooterValues.First);
					if (headerReference != null)
					{
						sectionProperties.RemoveChild(headerReference);
					}

					FooterReference footerReference = sectionProperties?.Elements<FooterReference>().FirstOrDefault(fr => fr.Type.Value == HeaderFooterValues.First);
					if (footerReference != null)
					{
						sectionProperties.RemoveChild(footerReference);
					}

					// ToList takes a snapshot first, because removing elements while
					// ElementsBefore is still being enumerated would break the enumeration.
					foreach (OpenXmlElement e in titlePage.ElementsBefore().Where(e => e is Paragraph or Table).ToList())
					{
						e.Remove();
					}

					sectionProperties?.GetFirstChild<TitlePage>()?.Remove();
				}

				if (additionalModification == EmptyReportAdditionalModification.TitlePageOnly)
				{
					// TitlePageOnly looks only at paragraphs before the marker and removes the
					// last run, in document order, that holds a Break. If none has a break,
					// nothing changes.
					List<OpenXmlElement> titlePageParentChildElements = titlePage.ElementsBefore().Where(e => e is Paragraph).ToList();
					List<Run> runs = titlePageParentChildElements.SelectMany(para => para.Elements<Run>().Where(r => r.Elements<Break>().Any()), (para, run) => run).ToList();

					if (runs.Any())
					{
						runs.Last().Remove();
					}
				}

				// Если отчет, то избавляемся от всего после страницы с названием
				if (isRemoveAfterTitlePage)
				{
					// Delete everything after title-page
					Paragraph? paragraph;
					// NextSibling<Paragraph> skips other element types, so this loop removes every
					// later paragraph in the body. Tables are cleared in a second pass, and the
					// body's final SectionProperties is neither type, so it stays.
					while ((paragraph = titlePage.NextSibling<Paragraph>()) != null)
					{
						doxxFile.Body.RemoveChild(paragraph);
					}

					Table? table;
					while ((table = titlePage.NextSibling<Table>()) != null)
					{
						doxxFile.Body.RemoveChild(table);
					}

					// The marker paragraph goes last because both loops above need it as their
					// anchor.
					doxxFile.Body.RemoveChild(titlePage);
				}

				// Remove border for tabs and fill color
				if (isCleanupShapes)
				{
					// Shapes with a TextBoxInfo2 child are text boxes. Their outline loses its
					// SolidFill and gains a NoFill, so no border line is drawn. The same edit is
					// repeated for headers and footers below.
					IEnumerable<WordprocessingShape> wordprocessingShapeTabs = doxxFile.Body.Descendants<WordprocessingShape>().Where(wps => wps.GetFirstChild<TextBoxInfo2>() != null);
					foreach (WordprocessingShape wps in wordprocessingShapeTabs)
					{
						ShapeProperties? shapeProperties = wps.GetFirstChild<ShapeProperties>();
						Outline? outline = shapeProperties?.GetFirstChild<Outline>();
						if (outline != null)
						{
							outline.RemoveAllChildren<SolidFill>();
							DocxHelper.GetOrAppendChild<NoFill>(outline);
						}
					}
				}

				// Body descendants do not include header and footer content, because those live in
				// separate parts; that is why the two loops below visit each HeaderPart and
				// FooterPart on their own.
				foreach (Run run in doxxFile.Body.Descendants<Run>())
				{
					DocxHelper.NoProofForRun(run);
				}

				// Включение нпроверки правописания в колонтитулах
				foreach (HeaderPart headerPart in doxxFile.MainDocumentPart.HeaderParts)
				{
					foreach (Run run in headerPart.RootElement.Descendants<Run>())
					{
						DocxHelper.NoProofForRun(run);
					}

					if (isCleanupShapes)
					{
						IEnumerable<WordprocessingShape> wordprocessingShapeTabs = headerPart.RootElement.Descendants<WordprocessingShape>().Where(wps => wps.GetFirstChild<TextBoxInfo2>() != null);
						foreach (WordprocessingShape wps in wordprocessingShapeTabs)
						{
							ShapeProperties? shapeProperties = wps.GetFirstChild<ShapeProperties>();
							Outline? outline = shapeProperties?.GetFirstChild<Outline>();
							if (outline != null)
							{
								outline.RemoveAllChildren<SolidFill>();
								DocxHelper.GetOrAppendChild<NoFill>(outline);
							}
						}
					}
				}

				// Включение нпроверки правописания в колонтитулах
				foreach (FooterPart footerPart in doxxFile.MainDocumentPart.FooterParts)
				{
					foreach (Run run in footerPart.RootElement.Descendants<Run>())
					{
						DocxHelper.NoProofForRun(run);
					}

					if (isCleanupShapes)
					{
						IEnumerable<WordprocessingShape> wordprocessingShapeTabs = footerPart.RootElement.Descendants<WordprocessingShape>().Where(wps => wps.GetFirstChild<TextBoxInfo2>() != null);
						foreach (WordprocessingShape wps in wordprocessingShapeTabs)
						{
							ShapeProperties? shapeProperties = wps.GetFirstChild<ShapeProperties>();
							Outline? outline = shapeProperties?.GetFirstChild<Outline>();
							if (outline != null)
							{
								outline.RemoveAllChildren<SolidFill>();
								DocxHelper.GetOrAppendChild<NoFill>(outline);
							}
						}
					}
				}

				// Remove the existing paragraph and character style definitions
				Styles? existingStyles = doxxFile.MainDocumentPart.StyleDefinitionsPart.Styles;

				// Only paragraph and character styles are removed; table, numbering and other
				// style types from the template remain. ToList is needed because the collection is
				// changed inside the loop.
				List<Style> paragraphStylesToRemove = existingStyles.ChildElements.Where(child => child is Style).Cast<Style>().Where(style => style.Type?.Value == StyleValues.Paragraph).ToList();
				foreach (Style ps in paragraphStylesToRemove)
				{
					existingStyles.RemoveChild(ps);
				}

				List<Style> characterStylesToRemove = existingStyles.ChildElements.Where(child => child is Style).Cast<Style>().Where(style => style.Type?.Value == StyleValues.Character).ToList();
				foreach (Style cs in characterStylesToRemove)
				{
					existingStyles.RemoveChild(cs);
				}

				// Add the desired style definitions
				foreach (Style ps in reportStyles.ParagraphStyles)
				{
					// Clones are appended because an Open XML element can have only one parent,
					// and reportStyles keeps its own copies for later calls.
					existingStyles.AppendChild(ps.CloneNode(true));
				}

				foreach (Style cs in reportStyles.CharacterStyles)
				{
					existingStyles.AppendChild(cs.CloneNode(true));
				}
				// The table style is appended without first removing the template's table styles.
				existingStyles.AppendChild(reportStyles.tableStyle.CloneNode(true));

				doxxFile.Save();
				doxxFile.Close();
			}
		}

		/// <summary>
		/// Same temp-file and conversion steps as the report method, but using the styles template
		/// and making no edits afterwards.
		/// </summary>
		public static void CreateStylesFileFromResources(string styleFilePath)
		{
			string tempStyleFilePath = CreateTempFileFromByteArray(Resources.ReportStyles, "dotx");

			// Grab a copy from the *.dotx file and save it as a *.docx file
			CreateDocxFromDotx(styleFilePath, tempStyleFilePath);

			// Удалим файл-шаблон
			File.Delete(tempStyleFilePath);
		}


		/// <summary>
		/// Writes the whole array to a new file in the program temp directory and returns its path.
		/// The caller owns the file and must delete it.
		/// </summary>
		private static string CreateTempFileFromByteArray(byte[] byteArray, string fileExtension)
		{
			string tempFilePath = CreateTempFilePath(string.Empty, fileExtension);
			using (FileStream fileStream = File.Create(tempFilePath))
			{
				fileStream.Write(byteArray, 0, byteArray.Length);
				fileStream.Close();
			}

			return tempFilePath;
		}

		/// <summary>
		/// The checks only reject the reversed case-sensitive extensions: a target ending ".dotx"
		/// or a source ending ".docx". Any other names pass.
		/// </summary>
		private static void CreateDocxFromDotx(string newDocxFilePath, string dotxFilePath)
		{
			if (newDocxFilePath.EndsWith(".dotx"))
			{
				throw new ArgumentException("newDocxFilePath shouldn't be *.dotx");
			}

			if (dotxFilePath.EndsWith(".docx"))
			{
				throw new ArgumentException("dotxFilePath shouldn't be *.docx");
			}

			// Создадим файл на основы шаблона
			using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.CreateFromTemplate(dotxFilePath, false))
			{
				// SaveAs writes the document built from the template to the new path and returns a
				// second package. That package is closed here so the file is released before the
				// caller reopens it.
				using (DocumentFormat.OpenXml.Packaging.OpenXmlPackage package = doc.SaveAs(newDocxFilePath))
				{
					package.Close();
				}

				doc.Close();
			}
		}


		public static string CreateTempFilePath(string filePrefix, string fileExtension)
		{
			// ChangeExtension swaps the random name's extension, so a random name like
			// "k3m1p0qz.abc" with "dotx" becomes "k3m1p0qz.dotx" after the prefix, which is empty
			// when called from this class.
			string tmpName = filePrefix + Path.ChangeExtension(Path.GetRandomFileName(), fileExtension);
			return Path.Combine(ProgramManagement.Paths.TempDir, tmpName);
		}
	}
}

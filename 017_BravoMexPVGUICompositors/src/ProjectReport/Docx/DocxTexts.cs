using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Class to write text into docx file
	/// </summary>
	public class DocxTexts
	{
		/// <summary>
		/// Every method here writes through this report's Body or MainDocumentPart; the constructor
		/// does not check it for null.
		/// </summary>
		private readonly IDocxReport _docxReport;

		public DocxTexts(IDocxReport docxReport)
		{
			_docxReport = docxReport;
		}
		/// <summary>
		/// Levels 1 to 5 map to Heading1 to Heading5; any other level, including 0 or negative,
		/// falls back to Heading3.
		/// </summary>
		public void AddHeading(int headingLevel, string headingText, bool pageBreakBefore = false)
		{
			ParagraphStyleType paragraphStyleType;
			switch (headingLevel)
			{
				case 1:
					paragraphStyleType = ParagraphStyleType.Heading1;
					break;
				case 2:
					paragraphStyleType = ParagraphStyleType.Heading2;
					break;
				case 3:
					paragraphStyleType = ParagraphStyleType.Heading3;
					break;
				case 4:
					paragraphStyleType = ParagraphStyleType.Heading4;
					break;
				case 5:
					paragraphStyleType = ParagraphStyleType.Heading5;
					break;
				default:
					paragraphStyleType = ParagraphStyleType.Heading3;
					break;
			}
			DocxParagraph docxParagraph = DocxParagraph.Create(paragraphStyleType, headingText);
			if (pageBreakBefore)
			{
				docxParagraph.PageBreakBefore();
			}
			_docxReport.Body.AppendChild(docxParagraph);
		}

		public void AddFootNote(string footNoteText)
		{
			if (!string.IsNullOrEmpty(footNoteText))
			{
				// Throws if the body holds no paragraph or table yet, because Last with a
				// predicate finds nothing to return.
				OpenXmlElement last = _docxReport.Body.ChildElements.Last(child => child is Paragraph || child is Table);

				// Wenn vorheriges Element eine Tabelle ist, dann die Absätze der letzten Zeile der Tabelle so setzen, dass sie nicht umgebrochen
				// und mit dem nächsten Absatz (der Fußnote) zusammen gehalten werden.
				if (last is Table table)
				{
					// Only the last row is kept together with the footnote, so the footnote can
					// still follow a table that spans pages without dragging the whole table
					// along.
					TableRow tableRowLast = table.Descendants<TableRow>().Last();
					foreach (Paragraph paragraph in tableRowLast.Descendants<Paragraph>())
					{
						DocxParagraph.SetKeepLinesInParagraph(paragraph);
						DocxParagraph.SetKeepNextInParagraph(paragraph);
					}
				}
				else // kein Tabelle
				{
					// Keeping the previous paragraph with the next one stops the footnote from
					// starting a page on its own.
					DocxParagraph.SetKeepNextInParagraph(last as Paragraph);
				}

				DocxParagraph docxParagraph = DocxParagraph.Create(ParagraphStyleType.FootNote, footNoteText);
				_docxReport.Body.AppendChild(docxParagraph);
			}
		}

		public static DocxParagraph CreateImageCaption(string caption)
		{
			// The localized figure label is prepended, e.g. "Abbildung: Site plan" for the caption
			// "Site plan".
			string captionparagraph = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbildung + ": " + caption;
			return DocxParagraph.Create(ParagraphStyleType.ImageCaption, captionparagraph);
		}

		public static DocxParagraph CreateTableCaption(string caption)
		{
			// Unlike image captions, table captions get no label prefix; the caption text is used
			// as given.
			string captionparagraph = caption;
			return DocxParagraph.Create(ParagraphStyleType.TableCaption, captionparagraph);
		}

		/// <summary>
		/// Replaces every occurrence in headers, then footers, then body. Paragraphs are picked by
		/// InnerText, so a placeholder split over several runs is still found.
		/// </summary>
		public void ReplacePlaceHolder(string placeHolder, string replaceString, bool removeIfEmpty = false)
		{
			// Placeholder prepare
			if (!placeHolder.StartsWith("<") || !placeHolder.EndsWith(">"))
			{
				throw new ArgumentException("replacestring should start with < and end with >");
			}

			// treat null as empty
			if (replaceString == null)
			{
				replaceString = string.Empty;
			}


			Paragraph[] allParagraphs;

			// Suche im Header
			allParagraphs = _docxReport.MainDocumentPart.HeaderParts
				.SelectMany(header => header.RootElement.Descendants<Paragraph>(), (header, paragraph) => new { header, paragraph })
				.Where(a => a.paragraph.InnerText.Contains(placeHolder)).Select(a => a.paragraph).ToArray();
			ReplacePlaceholderForParagraphs(allParagraphs, placeHolder, replaceString, removeIfEmpty);


			// Suche im Footer
			allParagraphs = _docxReport.MainDocumentPart.FooterParts
				.SelectMany(header => header.RootElement.Descendants<Paragraph>(), (header, paragraph) => new { header, paragraph })
				.Where(a => a.paragraph.InnerText.Contains(placeHolder)).Select(a => a.paragraph).ToArray();
			ReplacePlaceholderForParagraphs(allParagraphs, placeHolder, replaceString, removeIfEmpty);


			// Suche im Body
			allParagraphs = _docxReport.Body.Descendants<Paragraph>().Where(p => p.InnerText.Contains(placeHolder)).ToArray();
			ReplacePlaceholderForParagraphs(allParagraphs, placeHolder, replaceString, removeIfEmpty);
		}


		private void ReplacePlaceholderForParagraphs(Paragraph[] allParagraphs, string placeHolder, string replaceString, bool removeIfEmpty)
		{
			foreach (Paragraph paragraph in allParagraphs)
			{
				// Only runs whose first child is a Text count; runs holding only breaks, tabs or
				// fields are ignored and keep their place.
				Run[] paragraphRuns = paragraph.Elements<Run>().Where(r => r.GetFirstChild<Text>() != null).ToArray();
				if (paragraphRuns.Length == 1)
				{
					// normal case: paragraph contains a single run
					Text paragraphText = paragraphRuns.First().GetFirstChild<Text>();

					if (!paragraphText.Text.Contains(placeHolder))
					{
						continue;
					}

					// With one run whose whole text is the placeholder, the Text node is edited in
					// place so run properties such as superscript survive.
					if (paragraphText.Text == placeHolder)
					{
						// Normalfall: im Paragraph gibt es eine Runs und im Run gibt’s nur den Text mit dem Palceholder.
						// der placeholder ist der einzige Text im Text. dann kann er fast eins zu eins umgesetzt werden

						// Da removeIfEmpty == true: Absatz soll entfernt werden, wenn es nur den Placeholder enthielt.
						if (removeIfEmpty && string.IsNullOrEmpty(replaceString))
						{
							bool removeParagraph = true;
							// A cell must keep at least one paragraph, so the last paragraph in a
							// cell is kept even when emptied.
							if (paragraph.Parent is TableCell tableCell)
							{
								Paragraph[] paragraphsInCell = tableCell.Elements<Paragraph>().ToArray();
								if (paragraphsInCell.Length == 1)
								{
									// kein Löschen des Paragraphen, da sonst keine leere Zelle in der Tablle generiert wird, was dann zu
									// einem Crash main Öffnen des Dokuments führt.
									// Darum: Lasse den letzten Paragraphen in der Zelle bestehen.
									removeParagraph = false;
								}
							}

							if (removeParagraph)
							{
								paragraph.Remove();
								continue;
							}
						}

						// In vielen Paragraphen ist der Platzhalter
						// z. B."&lt;Projektfortschrittsbericht_Fußtext/&gt;"
						// in einem RunProperties-Child enthalten: <w:vertAlign w:val="superscript"/> 
						// dies dennoch beibehalten, also nicht allumfassend "paragraph.RemoveAllChildren();" durchführen,
						// sondern  die ersetzung nur im Text des Placeholders durchführen.
						if (!replaceString.Contains("\r\n"))
						{
							paragraphText.Text = replaceString;
						}
						else
						{
							// Multi-line replace string
							// goes down the last paragraph
							ReplaceWithMultiLineText(paragraphText, replaceString);
						}
						continue;
					}
				}

				// This path is reached for several runs, or for one run where the placeholder
				// shares the run with other text.
				if (paragraphRuns.Length != 0)
				{
					// Senarie: im Text canthalten der Platzhalter und zusätzlich noch weitere Texte
					// wir der placeholder ist der erster, letzter oder einer in der Mitte. Dann wird er in einem neuen Run
					// eingefügt ziwschen dem vorüberher kommenem und dem dannach kommenden Text - Run.
					
					// Finde die erste Run und letzten Run, in dem der Placeholder liegt. Im Idealfall ist der Text in einer Run, sonst in mehreren

					// Sammle die Texte der Runs
					Text[] allTexts = paragraphRuns.Select(r => r.GetFirstChild<Text>()).ToArray();
					// Run texts are joined so one index space covers all runs. For example, runs
					// "ab&lt;" and "X&gt;c" give "ab&lt;X&gt;c".
					string allText = string.Concat(allTexts.Select(t => t.Text));

					// Finde die Indexe der Zeichen im Text

					List<int> idxPlaceHolders = QuareTix.Common.AlsavexExtensionMethods.AllIndexesOf(allText, placeHolder);
					if (idxPlaceHolders.Count > 0)
					{
						// Finde den ersten Platzhalter
						int idxFirstPlaceholder = idxPlaceHolders[0];
						// This is the index of the placeholder's last character, inclusive; with
						// the placeholder at 2 and 8 characters long, it is 9.
						int idxLastPlaceholder = idxFirstPlaceholder + placeHolder.Length - 1;

						// idx von run und text, wo der Plaeholder gefunden wurde
						int idxRunFirst = 0;
						int idxRunLast = 0;

						// Der Run im Paragraph, wo der erste und der letzte Placeholder liegt
						Run runFirstParent = null;
						Run runLastParent = null;

						// text des Runs, der vor (text1) und nach (text2) dem Placeholder liegen. 
						string text1 = string.Empty;
						string text2 = string.Empty;


						int runStart = 0;
						int idxFirstText = 0;
						foreach (Text pText in allTexts)
						{
							// runEnd is inclusive. A run of length 3 starting at 5 covers indices
							// 5 to 7.
							int runEnd = runStart + pText.Text.Length - 1;

							if (runStart <= idxFirstPlaceholder && idxFirstPlaceholder <= runEnd)
							{
								runFirstParent = (Run)allTexts[idxFirstText].Parent;
								idxRunFirst = idxFirstText;

								int n1 = idxFirstPlaceholder - runStart;
								if (n1 > 0)
								{
									int n11 = n1;
									text1 = pText.Text.Substring(0, n11);
								}
							}

							if (runStart <= idxLastPlaceholder && idxLastPlaceholder <= runEnd)
							{
								// The last run can differ from the first when the placeholder
								// spans runs; text from runs strictly between them is dropped
								// along with the placeholder.
								runLastParent = (Run)allTexts[idxFirstText].Parent;
								idxRunLast = idxFirstText;

								int n2 = idxLastPlaceholder - runStart;
								if (n2 < pText.Text.Length - 1)
								{
									int n22 = n2 + 1;
									int n21 = pText.Text.Length - n22;
									// text2 is the rest of the last run after the placeholder,
									// e.g. "c" from "X&gt;c".
									text2 = pText.Text.Substring(n22, n21);
								}
							}


							if (runFirstParent != null && runLastParent != null)
							{
								break;
							}
							runStart = runStart + pText.Text.Length;
							idxFirstText++;
						}

						if (runFirstParent == null || runLastParent == null)
						{
							throw new IndexOutOfRangeException();
						}


						// The clone is made from the first run, so the replacement takes that
						// run's formatting.
						OpenXmlElement placeholderRunClone = runFirstParent.CloneNode(true);
						paragraph.InsertAfter(placeholderRunClone, runFirstParent);


						// Der Platzhalter-Text wird in einem separaten Run eingefügt, da er evtl. auch Zeilenumbrüche enthält und mehrere Absätze daraus werden sollen 
						Text placeholderReplaceText = placeholderRunClone.GetFirstChild<Text>();
						if (!replaceString.Contains("\r\n"))
						{
							placeholderReplaceText.Text = replaceString;
							// Without xml:space preserve, Word strips leading and trailing spaces
							// from the text.
							if (replaceString.StartsWith(" ") || replaceString.EndsWith(" "))
							{
								// Wichtig für Leerzeichen am Anfang oder Ende des Strings, sonst gehen diese verloren
								placeholderReplaceText.Space = SpaceProcessingModeValues.Preserve;
							}
						}
						else
						{
							ReplaceWithMultiLineText(placeholderReplaceText, replaceString);
						}


						// Die Textanteile vor und nach dem Placeholder im selben Paragraph-Run wie der Placeholder 
						// Dabei Run von Style übernehmen
						if (!string.IsNullOrEmpty(text1))
						{
							// Run vor dem Platzhalter-Run, mit Text vor dem Platzhalter
							OpenXmlElement beforRunClone = runFirstParent.CloneNode(true);
							Text beforText = beforRunClone.GetFirstChild<Text>();
							beforText.Text = text1;
							if (text1.StartsWith(" ") || text1.EndsWith(" "))
							{
								// Wichtig für Leerzeichen am Anfang oder Ende des Strings, sonst gehen diese verloren
								beforText.Space = SpaceProcessingModeValues.Preserve;
							}
							// The order ends up as before-run, replacement run, after-run, all
							// sitting after the original runs removed below.
							paragraph.InsertBefore(beforRunClone, placeholderRunClone);
						}


						if (!string.IsNullOrEmpty(text2))
						{
							// Run nach dem Platzhalter-Run, mit Text hinter dem Platzhalter
							OpenXmlElement afterRunClone = runLastParent.CloneNode(true);
							Text afterText = afterRunClone.GetFirstChild<Text>();
							afterText.Text = text2;
							if (text2.StartsWith(" ") || text2.EndsWith(" "))
							{
								// Wichtig für Leerzeichen am Anfang oder Ende des Strings, sonst gehen diese verloren
								afterText.Space = SpaceProcessingModeValues.Preserve;
							}
							paragraph.InsertAfter(afterRunClone, placeholderRunClone);
						}

						// Löschen die Texte und Runs, in denen der Placeholder und Texte dafür liegen 
						for (int i = idxRunFirst; i <= idxRunLast; i++)
						{
							Text pText = allTexts[i];
							OpenXmlElement pTextParentRun = pText.Parent;
							pTextParentRun.Remove();
						}
						// Wenn Absatz entfernt werden soll und neuer Text leer, dann Absatz löschen
						if (removeIfEmpty && string.IsNullOrEmpty(replaceString))
						{
							// An empty replacement run is removed first, so the whitespace check
							// below sees only the remaining text.
							paragraph.RemoveChild(placeholderRunClone);
							if (paragraph.Elements<Run>().All(r => string.IsNullOrWhiteSpace(r.InnerText)))
							{
								bool removeParagraph = true;
								if (paragraph.Parent is TableCell tableCell)
								{
									Paragraph[] paragraphsInCell = tableCell.Elements<Paragraph>().ToArray();
									if (paragraphsInCell.Length == 1)
									{
										// kein Löschen des Paragraphen, da sonst keine leere Zelle in der Tablle generiert wird, was dann zu
										// einem Crash main Öffnen des Dokuments führt.
										// Darum: Lasse den letzten Paragraphen in der Zelle bestehen.
										removeParagraph = false;
									}
								}

								if (removeParagraph)
								{
									paragraph.Remove();
								}
								continue;
							}

						}
					}

					// evtl. wurden bei vorhergehenden Replace von Platzhaltern Texte in den Placeholder gefügt. Dann muss ein Text aufgesplittet werden in 3 Run.
					if (idxPlaceHolders.Count > 1)
					{
						// Only the first match is replaced per pass, so the method calls itself
						// again over the same array to handle the remaining matches; removed
						// paragraphs no longer hold the placeholder and are skipped.
						ReplacePlaceholderForParagraphs(allParagraphs, placeHolder, replaceString, removeIfEmpty);
					}
				}
			}
		}

		private void ReplaceWithMultiLineText(Text paragraphText, string replaceString)
		{
			// CRLF is normalized to LF before splitting, so any stray LF also starts a new
			// paragraph.
			replaceString = replaceString.Replace("\r\n", "\n");
			string[] texts = Regex.Split(replaceString, @"\n");

			paragraphText.Text = texts[0];

			// This assumes the Text sits in a Run directly inside a Paragraph; the added
			// paragraphs copy that paragraph's properties.
			OpenXmlElement par = paragraphText.Parent.Parent;
			ParagraphProperties parPr = par.GetFirstChild<ParagraphProperties>();
			OpenXmlElement backElement = par;

			//Insert all others lines below this pagagraph
			for (int i = 1; i < texts.Length; i++)
			{
				// A trailing newline would otherwise add an empty last paragraph; "a\r\nb\r\n"
				// yields two paragraphs, not three.
				if (i == texts.Length - 1 && string.IsNullOrEmpty(texts[i]))
				{
					// Letzter Paragraph leer? Dann wird er weggelassen
					break;
				}

				ParagraphProperties addparPr = parPr != null ? (ParagraphProperties)parPr.CloneNode(true) : new ParagraphProperties();

				DocxParagraph paragraph = DocxParagraph.Create(addparPr, texts[i]);

				// Each new paragraph is placed after the one added before it, which keeps the
				// lines in order.
				backElement = backElement.InsertAfterSelf(paragraph);
			}
		}
	}

}

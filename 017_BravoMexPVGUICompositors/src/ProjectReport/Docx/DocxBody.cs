using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Body subclass whose appends push a paragraph down when it directly follows a table; ordinary
	/// Body methods are left as they are.
	/// </summary>
	public class DocxBody : Body
	{
		public DocxBody(string outerXml) : base(outerXml)
		{

		}

		/// <summary>
		/// The copy is built from the clone's XML so the new body has its own children; origBody is
		/// detached from the tree after the call.
		/// </summary>
		public static DocxBody ReplaceBodyByDocxBody(Body origBody)
		{
			// создаем копию оригинального body
			var outerXml = (Body)origBody.CloneNode(true);

			// создаем класс DocxBody из оригинального body (создаем сразу из копии для корректной работы метода AppendChild)
			var docxBody = new DocxBody(outerXml.OuterXml);

			// заменяем оригинальный body и добавляем на его место copyBody
			origBody.Parent.ReplaceChild(docxBody, origBody);

			return docxBody;
		}

		/// <summary>
		/// Spacing is decided before the child is added, because afterwards the last element would
		/// be the new child itself.
		/// </summary>
		public override T AppendChild<T>(T newChild)
		{
			AddSpaceIfPrecedingElementIsTable(newChild);
			return base.AppendChild(newChild);
		}

		public void Append(IEnumerable<DocumentFormat.OpenXml.OpenXmlElement> newChildren)
		{
			// Reuses an existing array instead of copying; any other sequence is enumerated once
			// into an array.
			var newChildrenArray = newChildren as DocumentFormat.OpenXml.OpenXmlElement[] ?? newChildren.ToArray();
			Append(newChildrenArray);
		}

		public void Append(params DocumentFormat.OpenXml.OpenXmlElement[] newChildren)
		{
			// Only the first new element can follow the current last element, so only it gets the
			// spacing check; an empty call adds nothing.
			if (newChildren.Length > 0)
			{
				AddSpaceIfPrecedingElementIsTable(newChildren[0]);
			}
			base.Append(newChildren);
		}

		/// <summary>
		/// Если в конце документа находится таблица, то немножко отодвигаем новый элемент вниз.
		/// </summary>
		/// <param name="newElement">Новый элемент, который предполагается добавить.</param>
		public void AddSpaceIfPrecedingElementIsTable(OpenXmlElement newElement)
		{
			// Empty body gives null, so nothing is changed.
			var precedingElement = Elements().LastOrDefault();
			if (precedingElement is Table)
			{
				if (newElement is Paragraph paragraph)
				{
					var paragraphProperties = DocxHelper.GetOrInsertChildAt<ParagraphProperties>(newElement, 0);
					if (paragraphProperties.SpacingBetweenLines == null)
					{
						paragraphProperties.SpacingBetweenLines = new SpacingBetweenLines();
					}

					// по умолчанию добавляем небольшую дистанцию
					int spacingBefore = DocxHelper.PointsToTwips(12);

					// если в абзаце есть картинка, то добавляем больше
					if (paragraph.Elements<Run>().Any(r => r.GetFirstChild<Drawing>() != null))
					{
						spacingBefore = DocxHelper.PointsToTwips(18);
					}

					// если абзац - заголовок, то используем отступ для заголовка
					// определим, что это заголовок по стилю
					var styleId = paragraphProperties.GetFirstChild<ParagraphStyleId>();
					// Matched case-insensitively by substring, so any style id containing
					// "heading" counts; the heading value also overrides the picture value. Val is
					// read without a null check.
					if (styleId != null && styleId.Val.Value.ToLower().Contains("heading"))
					{
						spacingBefore = DocxHelper.PointsToTwips(14);
					}
					
					// Overwrites any Before value the paragraph already had. Example: 12 pt gives
					// "240" twips.
					paragraphProperties.SpacingBetweenLines.Before = spacingBefore.ToString();
				}
			}
		}
	}
}

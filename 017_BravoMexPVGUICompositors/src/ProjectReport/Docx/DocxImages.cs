/*
 * Builds Word (OpenXML) image content for a report: inline pictures appended to the report body
 * with optional captions, standalone picture paragraphs, and pictures that replace "[[...]]"
 * placeholder text inside text-box shapes in the body, headers and footers. AddImage measures the
 * headings directly above the insertion point and the caption and paragraph spacings, and from
 * them derives how tall the picture may be on one page. It then scales the picture with GetExtents
 * and builds the drawing through AppendImageParagraph and CreateImage. Every path gets its
 * relationship id from GetPartIdFromImage, which embeds each file path once in the main document
 * part and links that same part into headers or footers when needed. The _addedImages cache is
 * state shared across calls, so one instance should serve one document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using QuareTix.PV.Main.Presentation;
using BlipFill = DocumentFormat.OpenXml.Drawing.Pictures.BlipFill;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
using Justification = DocumentFormat.OpenXml.Wordprocessing.Justification;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties;
using NonVisualDrawingShapeProperties = DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties;
using NonVisualGraphicFrameDrawingProperties = DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties;
using NonVisualPictureDrawingProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties;
using NonVisualPictureProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties;
using Outline = DocumentFormat.OpenXml.Drawing.Outline;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using Path = System.IO.Path;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TextBox = DocumentFormat.OpenXml.Vml.TextBox;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
  /// <summary>
  /// Holds the report it writes into and a cache of embedded image files; the same instance should
  /// be reused for all images of one report so each file is embedded once.
  /// </summary>
  public class DocxImages
  {
    #region Поля

    /// <summary>
    /// Gives every method the body, the main document part, the page body size and unique drawing
    /// ids.
    /// </summary>
    private readonly IDocxReport _report;
    /// <summary>
    /// Maps an image file path, compared as the exact string passed in, to the relationship id of
    /// its image part in the main document part; only GetPartIdFromImage fills it.
    /// </summary>
    private readonly Dictionary<string, string> _addedImages = new Dictionary<string, string>();

    #endregion Поля

    #region Конструктор

    public DocxImages(IDocxReport docxReport)
    {
      _addedImages = new Dictionary<string, string>();

      _report = docxReport;
    }

    #endregion Конструктор

    #region Добавление данных

    /// <summary>
    /// Returns null without touching the document when image is null. Otherwise a non-empty
    /// alternativeCaption wins over image.Caption, and the path overload runs with its defaults:
    /// right-aligned, stretched to the page, outlined.
    /// </summary>
    public DocxParagraph AddImage(ReportImage image, string alternativeCaption = null)
    {
      if (image == null)
        return null;

      var caption = string.IsNullOrEmpty(alternativeCaption) ? image.Caption : alternativeCaption;

      return AddImage(image.FilePath, caption);
    }

    /// <summary>
    ///   Добавление картинки в документ
    /// </summary>
    /// <param name="imagePath">Путь к изображению</param>
    /// <param name="imageCaption">Заголовок изображения</param>
    /// <param name="justification">Выравнивание изображения и подписи</param>
    /// <param name="stretchToFitPage">Если нужно вытянуть изображение на всю ширину страницы</param>
    /// <param name="outline">Если нужно рисовать рамку для изображения</param>
    /// <returns>Абзац с изображением</returns>
    public DocxParagraph AddImage(string imagePath, string imageCaption,
      ParagraphJustification justification = ParagraphJustification.Right, bool stretchToFitPage = true, bool outline = true)
    {
      // A missing file yields null and nothing is appended, so callers must check the result.
      if (!File.Exists(imagePath))
        return null;

      var imageCaptionHeightInEmu = 0u;
      DocxParagraph imageCaptionParagraph = null;
      if (!string.IsNullOrEmpty(imageCaption))
      {
        imageCaptionParagraph = DocxTexts.CreateImageCaption(imageCaption);
        if (imageCaptionParagraph.Properties.SpacingBetweenLines == null)
          imageCaptionParagraph.Properties.SpacingBetweenLines = new SpacingBetweenLines();

        // The caption gets an explicit auto line spacing, the same value the picture paragraph
        // gets below.
        imageCaptionParagraph.Properties.SpacingBetweenLines.Line = "1000";
        imageCaptionParagraph.Properties.SpacingBetweenLines.LineRule = LineSpacingRuleValues.Auto;

        imageCaptionParagraph.ApplyJustification(justification);
      }

      // Collects the run of heading paragraphs that currently end the body, walking backwards from
      // the last paragraph; keys are style ids and values are the paragraphs, nearest heading
      // first. The walk stops at the first paragraph whose style id does not contain "heading"
      // (case-insensitive) or at a style id already seen, so each heading style counts once. These
      // headings will share the page with the picture.
      var previousHeadingStyleNames = new Dictionary<string, Paragraph>();
      var previousHeadingStyle = _report.Body.Elements<Paragraph>().LastOrDefault();
      while (previousHeadingStyle != null)
      {
        var previousHeadingParagraphStyle = previousHeadingStyle.ParagraphProperties?.GetFirstChild<ParagraphStyleId>();
        if (previousHeadingParagraphStyle?.Val.Value.ToLower().Contains("heading") == true)
        {
          if (previousHeadingStyleNames.ContainsKey(previousHeadingParagraphStyle.Val.Value))
            break;

          previousHeadingStyleNames.Add(previousHeadingParagraphStyle.Val.Value, previousHeadingStyle);
        }
        else
          break;

        previousHeadingStyle = previousHeadingStyle.PreviousSibling<Paragraph>();
      }

      // Returns, all in EMU, the summed heading heights, the top spacing at the page-break
      // heading, and the bottom spacing of the heading nearest the picture.
      GetHeadingStylesSizes(previousHeadingStyleNames, out var headingStylesHeightInEmu,
        out var nextPageBreakInEmu, out var spaceBeforeHeadingStylesInEmu);

      // This paragraph is only used to read the spacing its style defines; the paragraph that
      // actually holds the picture is created later in AppendImageParagraph.
      var imageParagraph = string.IsNullOrEmpty(imageCaption)
        ? DocxParagraph.Create(ParagraphStyleType.ImageWithoutCaption, "1")
        : DocxParagraph.Create(ParagraphStyleType.ImageWithCaption, "2");

      DocxParagraph.GetSpacing(imageParagraph, _report.MainDocumentPart.StyleDefinitionsPart,
      out var imageTopSpacingInTwips, out var imageBottomSpacingInTwips);

      var imageTopSpacingInEmu = DocxHelper.TwipsToEmu(imageTopSpacingInTwips);
      var imageBottomSpacingInEmu = DocxHelper.TwipsToEmu(imageBottomSpacingInTwips);

      var imageCaptionFontSizeInEmu = 0u;
      var imageCaptionTopSpacingInEmu = 0u;
      var imageCaptionBottomSpacingInEmu = 0u;
      // Caption font size and spacings count only when a caption exists; otherwise they stay 0 and
      // drop out of the height budget.
      if (imageCaptionParagraph != null)
      {
        var captionParagraphStyleId = imageCaptionParagraph.Properties.GetFirstChild<ParagraphStyleId>();
        var imageCaptionFontSizeInPoints = DocxStyles.FontSizeByStyleId(_report.MainDocumentPart.StyleDefinitionsPart,
          captionParagraphStyleId.Val.Value);

        imageCaptionFontSizeInEmu = DocxHelper.FontSizeToEmu(imageCaptionFontSizeInPoints);

        DocxParagraph.GetSpacing(imageCaptionParagraph, _report.MainDocumentPart.StyleDefinitionsPart,
          out var captionTopSpacingInTwips, out var captionBottomSpacingInTwips);

        imageCaptionTopSpacingInEmu = DocxHelper.TwipsToEmu(captionTopSpacingInTwips);
        imageCaptionBottomSpacingInEmu = DocxHelper.TwipsToEmu(captionBottomSpacingInTwips);
      }

      // The height available on one page, converted from the document's body size in millimetres.
      var pageHeightInEmu = DocxHelper.MmToEmu(_report.DocumentProperties.BodySizeInMm.Height);

      // Adjacent vertical spacings collapse to the larger of the two, as in the heading sum, so
      // the gap between the nearest heading and the picture, and the gap between picture and
      // caption, each count once.
      var spacingsInEmu = nextPageBreakInEmu
                          + Math.Max(spaceBeforeHeadingStylesInEmu, imageTopSpacingInEmu)
                          + Math.Max(imageBottomSpacingInEmu, imageCaptionTopSpacingInEmu)
                          + imageCaptionBottomSpacingInEmu;

      // Max picture height = page body − caption font height − headings − spacings − twice 6350
      // EMU, the outline width CreateImage draws on the top and bottom edges. Example: a 250 mm
      // body is 9,000,000 EMU (36,000 EMU per mm); with a 300,000 EMU caption, no headings and
      // 400,000 EMU of spacing, the limit is 9,000,000 − 300,000 − 400,000 − 12,700 = 8,287,300
      // EMU.
      var imageMaxHeightInEmu = pageHeightInEmu - imageCaptionFontSizeInEmu
                                                - headingStylesHeightInEmu
                                                - spacingsInEmu
                                                - 6350u
                                                - 6350u;

      // The width limit is the full body width; the picture is scaled to fit both limits.
      var imageMaxWidthInEmu = DocxHelper.MmToEmu(_report.DocumentProperties.BodySizeInMm.Width);

      // Without stretching, the natural size from the file's pixel count and DPI becomes the
      // limit, so GetExtents returns roughly the image's printed size instead of filling the page
      // width.
      if (!stretchToFitPage)
      {
        var imageExtent = GetImageExtents(imagePath);
        imageMaxHeightInEmu = (uint) imageExtent.Cy.Value;
        imageMaxWidthInEmu = (uint) imageExtent.Cx.Value;
      }

      var imageExtents = GetExtents(imagePath, imageMaxWidthInEmu, imageMaxHeightInEmu);

      // Если изображение занимает всю высоту страницы
      if (imageExtents.Cy.Value == imageMaxHeightInEmu)
      {
        // Если перед изображением нет заголовков
        if (previousHeadingStyleNames.Count == 0)
        {
          // With no headings above, the picture's top spacing and the caption's bottom spacing are
          // given back to the height limit.
          imageMaxHeightInEmu += imageTopSpacingInEmu;
          imageMaxHeightInEmu += imageCaptionBottomSpacingInEmu;
        }
        else
        {
          // Taken as the heading farthest above the picture, the one entered last by the backward
          // walk; if a paragraph or table precedes it, the page-break spacing is also given back.
          var firstHeadingStyle = previousHeadingStyleNames.Values.ElementAt(previousHeadingStyleNames.Count - 1);
          if (firstHeadingStyle.PreviousSibling<Paragraph>() != null ||
              firstHeadingStyle.PreviousSibling<Table>() != null)
          {
            imageMaxHeightInEmu += nextPageBreakInEmu;
          }
        }

        // Rescaled with the enlarged height limit; the width limit is unchanged.
        imageExtents = GetExtents(imagePath, imageMaxWidthInEmu, imageMaxHeightInEmu);
      }

      // Embeds the file on first use or reuses the cached part.
      var imageRelationshipId = GetPartIdFromImage(imagePath, _report.MainDocumentPart);

      // The picture paragraph is appended before the caption, so the caption lands directly after
      // it.
      var imageParagraphWithDrawings = AppendImageParagraph(imageRelationshipId, imageExtents, outline);

      // Если есть подпись - изображение не отрывается от неё, подпись добавляется следом
      if (imageCaptionParagraph != null)
      {
        imageParagraphWithDrawings.ApplyStyle(ParagraphStyleType.ImageWithCaption);
        // KeepNext holds the picture on the same page as the caption that follows it.
        imageParagraphWithDrawings.KeepNext();

        if (imageParagraphWithDrawings.Properties.SpacingBetweenLines == null)
          imageParagraphWithDrawings.Properties.SpacingBetweenLines = new SpacingBetweenLines();

        imageParagraphWithDrawings.Properties.SpacingBetweenLines.Line = "1000";
        imageParagraphWithDrawings.Properties.SpacingBetweenLines.LineRule = LineSpacingRuleValues.Auto;

        _report.Body.AppendChild(imageCaptionParagraph);
      }

      imageParagraphWithDrawings.ApplyJustification(justification);

      return imageParagraphWithDrawings;
    }

    /// <summary>
    ///   Создание картинки в виде объекта <see cref="Paragraph" />
    /// </summary>
    /// <param name="imageFilePath">Путь к картинке</param>
    /// <param name="maxWidthInEmus">Max ширина картинки в EMU</param>
    /// <returns>Абзац с картинкой или null, если файла нет</returns>
    public DocxParagraph CreateImageParagraph(string imageFilePath, uint maxWidthInEmus)
    {
      // Unlike AddImage, this paragraph is not appended; the caller places it. A missing file
      // gives null.
      DocxParagraph imagePar = null;
      if (File.Exists(imageFilePath))
      {
        // Width is capped at maxWidthInEmus while height is unbounded; no outline and no caption
        // are added.
        var imageExtent = GetImageExtents(imageFilePath, maxWidthInEmus);
        var imageRelationshipId = GetPartIdFromImage(imageFilePath, _report.MainDocumentPart);

        var drawing = CreateImage(imageRelationshipId, imageExtent, false);
        imagePar = DocxParagraph.Create(ParagraphStyleType.NoSpacing, drawing);
      }

      return imagePar;
    }

    /// <summary>
    ///   Определение размеров заголовков со страницы документа (на которой будет располагаться картинка)
    /// </summary>
    /// <param name="headingStyles">Все предыдущие стили</param>
    /// <param name="headingStylesHeightInEmu">Суммарная высота всех стилей</param>
    /// <param name="nextPageBreakInEmu">Суммарная высота текста до следующего номера страницы</param>
    /// <param name="spaceBefore">Нижний отступ ближайшего к картинке заголовка</param>
    private void GetHeadingStylesSizes(Dictionary<string, Paragraph> headingStyles, out uint headingStylesHeightInEmu,
      out uint nextPageBreakInEmu, out uint spaceBefore)
    {
      headingStylesHeightInEmu = 0U;
      nextPageBreakInEmu = 0U;
      spaceBefore = 0U;

      // Index 0 is the heading nearest the picture; higher indexes lie further up the page.
      for (var i = 0; i < headingStyles.Count; i++)
      {
        var styleId = headingStyles.Keys.ElementAt(i);
        var paragraph = headingStyles.Values.ElementAt(i);

        var fontSizeInPoints = DocxStyles.FontSizeByStyleId(_report.MainDocumentPart.StyleDefinitionsPart, styleId);
        headingStylesHeightInEmu += DocxHelper.FontSizeToEmu(fontSizeInPoints);

        DocxParagraph.GetSpacing(paragraph, _report.MainDocumentPart.StyleDefinitionsPart,
          out var topSpacing, out var bottomSpacing);

        // The nearest heading's bottom spacing is the gap facing the picture; AddImage compares it
        // with the picture's top spacing.
        if (i == 0)
          spaceBefore = DocxHelper.TwipsToEmu(bottomSpacing);

        // Between two stacked headings only the larger of the upper one's bottom spacing and the
        // lower one's top spacing is added. Example: 120 twips below the upper heading and 240
        // twips above the lower one add 240 twips, which is 152,400 EMU at 635 EMU per twip.
        if (i > 0)
        {
          var previousParagraph = headingStyles.Values.ElementAt(i - 1);
          DocxParagraph.GetSpacing(previousParagraph, _report.MainDocumentPart.StyleDefinitionsPart,
            out var previousTopSpacing, out var _);

          var maxSpacing = Math.Max(bottomSpacing, previousTopSpacing);
          headingStylesHeightInEmu += DocxHelper.TwipsToEmu(maxSpacing);
        }

        // A heading that starts a new page ends the count: the loop records its top spacing and
        // stops, so headings above it are not measured.
        var pageBreak = paragraph.ParagraphProperties?.GetFirstChild<PageBreakBefore>();
        if (pageBreak != null)
        {
          if (paragraph.PreviousSibling<Paragraph>() == null || paragraph.PreviousSibling<Table>() == null)
            nextPageBreakInEmu = DocxHelper.TwipsToEmu(topSpacing);

          break;
        }

        // Without any page break, the farthest heading's top spacing is used.
        if (i == headingStyles.Count - 1)
          nextPageBreakInEmu = DocxHelper.TwipsToEmu(topSpacing);
      }
    }

    /// <summary>
    ///   Получение идентификатора изображения в документе по его пути к файл.
    ///   Если изображение встречается первый раз, то оно добавляется в документ.
    ///   Если изображение уже встречалось в документе, то будет выполнен возврат идентификатора.
    /// </summary>
    /// <param name="imagePath">Путь к изображению</param>
    /// <param name="part">Part для добавления изображения (Media part, header part или footer part)</param>
    /// <returns>Идентификатор изображения в выбранном part</returns>
    /// <exception cref="ArgumentException">Пустой путь</exception>
    /// <exception cref="FileNotFoundException">Файла уже не существует</exception>
    private string GetPartIdFromImage(string imagePath, OpenXmlPart part)
    {
      if (imagePath == null)
        throw new ArgumentException(nameof(imagePath));
      if (!File.Exists(imagePath))
        throw new FileNotFoundException(nameof(imagePath));

      string imageRelationshipId;
      // On the cached path the image part already lives in the main document part, so it is only
      // linked to the target part and never fed again.
      if (_addedImages.ContainsKey(imagePath))
      {
        imageRelationshipId = _addedImages[imagePath];

        // Взять данное изображение (как media part), которое добавлено в document part, и добавить в выбранный part
        switch (part)
        {
          case HeaderPart headerPart:
          {
            // Header and footer ids are the main-part id with "rId" prefixed, so the same image
            // gets a predictable id in every header or footer.
            var headerImageRelationshipId = $"rId{imageRelationshipId}";
            // GetPartById throws when the id is unknown in this part; the catch uses that to link
            // the existing image part once, and later calls then find it.
            try
            {
              headerPart.GetPartById(headerImageRelationshipId);
            }
            catch (Exception)
            {
              // Если картинки еще нет, добавить
              var currentImagePart = _report.MainDocumentPart.GetPartById(imageRelationshipId);
              headerPart.AddPart(currentImagePart, headerImageRelationshipId);
            }

            return headerImageRelationshipId;
          }
          case FooterPart footerPart:
          {
            var footerImageRelationshipId = $"rId{imageRelationshipId}";
            try
            {
              footerPart.GetPartById(footerImageRelationshipId);
            }
            catch (Exception)
            {
              // Если картинки еще нет, добавить
              var currentImagePart = _report.MainDocumentPart.GetPartById(imageRelationshipId);
              footerPart.AddPart(currentImagePart, footerImageRelationshipId);
            }

            return footerImageRelationshipId;
          }
          // For the main part the cached id is returned as is.
          case MainDocumentPart _:
            return imageRelationshipId;
          default:
            // Any other part type is refused.
            throw new ArgumentOutOfRangeException(nameof(part), part, null);
        }
      }

      // Only png, jpeg (".jpg" or ".jpeg") and gif are recognized by extension. Everything else is
      // stored with the Bmp part type.
      var extension = Path.GetExtension(imagePath).ToLower();
      ImagePartType type;
      switch (extension)
      {
        case ".png":
          type = ImagePartType.Png;
          break;
        case ".jpg":
        case ".jpeg":
          type = ImagePartType.Jpeg;
          break;
        case ".gif":
          type = ImagePartType.Gif;
          break;
        default:
          type = ImagePartType.Bmp;
          break;
      }

      // On first use the file's bytes are copied into a new image part of the main document part,
      // and its id is cached before any header or footer link is made.
      var imagePart = _report.MainDocumentPart.AddImagePart(type);
      using (var fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
      {
        imagePart.FeedData(fileStream);
      }

      imageRelationshipId = _report.MainDocumentPart.GetIdOfPart(imagePart);
      // Add would throw on a duplicate key, but this point is reached only when the path is not
      // yet cached.
      _addedImages.Add(imagePath, imageRelationshipId);

      switch (part)
      {
        case HeaderPart headerPart:
        {
          var headerImageRelationshipId = $"rId{imageRelationshipId}";
          // The new image part is shared with the header under the derived id, so header and body
          // use one copy of the data.
          headerPart.AddPart(imagePart, headerImageRelationshipId);
          return headerImageRelationshipId;
        }
        case FooterPart footerPart:
        {
          var footerImageRelationshipId = $"rId{imageRelationshipId}";
          footerPart.AddPart(imagePart, footerImageRelationshipId);
          return footerImageRelationshipId;
        }
        case MainDocumentPart _:
          return imageRelationshipId;
        default:
          throw new ArgumentOutOfRangeException(nameof(part), part, null);
      }
    }

    /// <summary>
    ///   Создание и добавление картинки в выбранное тело (паразграф) документа
    /// </summary>
    /// <param name="imageRelationshipId">Идентификатор изображения</param>
    /// <param name="actualSize">Масштабированный размер без рамки</param>
    /// <param name="outline">Нужно ли рисовать рамку</param>
    private DocxParagraph AppendImageParagraph(string imageRelationshipId, Extent actualSize, bool outline = true)
    {
      // Builds the drawing and appends it at the end of the body, returning the appended
      // paragraph.
      var imageDrawing = CreateImage(imageRelationshipId, actualSize, outline);
      var imageParagraph = DocxParagraph.Create(ParagraphStyleType.ImageWithoutCaption, imageDrawing);

      return _report.Body.AppendChild(imageParagraph);
    }

    /// <summary>
    ///   Создание рисунка
    /// </summary>
    /// <param name="imageRelationshipId">Идентификатор изображения</param>
    /// <param name="actualSize">Масштабированный размер без рамки</param>
    /// <param name="outline">Нужно ли рисовать рамку</param>
    private Drawing CreateImage(string imageRelationshipId, Extent actualSize, bool outline)
    {
      // https://docs.microsoft.com/ru-ru/dotnet/api/documentformat.openxml.drawing.picture.picture?view=openxml-2.8.1
      Outline pictureOutline = null;
      // With no outline the effect extent stays zero, so the drawn area equals actualSize.
      var templateEffectExtent = new EffectExtent
      {
        LeftEdge = 0L,
        TopEdge = 0L,
        RightEdge = 0L,
        BottomEdge = 0L
      };
      if (outline)
      {
        // 6350 EMU is half a point.
        var outlineWidth = 6350u;
        templateEffectExtent = new EffectExtent
        {
          LeftEdge = outlineWidth,
          TopEdge = outlineWidth,
          RightEdge = outlineWidth,
          BottomEdge = outlineWidth
        };
        pictureOutline = new Outline(new SolidFill(new RgbColorModelHex {Val = "#000000"}))
        {
          Width = (int) outlineWidth
        };

        // actualSize is changed in place: the picture shrinks by the outline on each side while
        // the effect extent adds it back, so the total footprint stays the size passed in.
        // Example: 1,000,000 × 500,000 EMU becomes a 987,300 × 487,300 picture plus 6,350 on each
        // edge.
        actualSize.Cx -= 2 * outlineWidth;
        actualSize.Cy -= 2 * outlineWidth;
      }

      // An inline drawing, so it flows with the text of its paragraph instead of floating.
      var element = new Drawing(
        new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
            actualSize,
            templateEffectExtent,

            new DocProperties
            {
              Id = _report.GetUniqueDocPropertiesId(),
              Name = "picture"
            },

            new NonVisualGraphicFrameDrawingProperties(new GraphicFrameLocks {NoChangeAspect = true}
            ),

            new Graphic(new GraphicData(
              new Picture(
                new NonVisualPictureProperties(
                  new NonVisualDrawingProperties
                  {
                    Id = 0U,
                    Name = "picture"
                  },
                  new NonVisualPictureDrawingProperties()),
                new BlipFill(
                  new Blip(
                      new BlipExtensionList(
                        new BlipExtension {Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"}))
                  {
                    // Links the blip to the image part through the relationship id, which must be
                    // valid in the part that will contain this drawing: main document, header or
                    // footer.
                    Embed = imageRelationshipId,
                    CompressionState = BlipCompressionValues.Print
                  },
                  new Stretch(new FillRectangle())),
                new ShapeProperties(
                  new Transform2D(
                    new Offset {X = 0L, Y = 0L},
                    new Extents {Cx = actualSize.Cx, Cy = actualSize.Cy}
                  ),
                  new PresetGeometry(new AdjustValueList()) {Preset = ShapeTypeValues.Rectangle},
                  pictureOutline
                )
              ))
            {Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"}
            )
        )
        {
          // No wrap distance around the inline picture.
          DistanceFromTop = 0,
          DistanceFromBottom = 0,
          DistanceFromLeft = 0,
          DistanceFromRight = 0,
          EditId = "50D07946"
        });

      return element;
    }

    /// <summary>
    ///   Получение размеров изображения с масштабированием по максимальному размеру
    /// </summary>
    /// <param name="imagePath">Путь к изображению</param>
    /// <param name="maxWidthInEmu">Максимальная ширина изображения</param>
    /// <param name="maxHeightInEmu">Максимальная высота изображения</param>
    private Extent GetExtents(string imagePath, Int64Value maxWidthInEmu, Int64Value maxHeightInEmu)
    {
      // Fills the width first: height = maxWidth / aspect; if that exceeds maxHeight, height is
      // capped and width is recomputed from the aspect, so both limits hold and proportions are
      // kept. Example: 2000×1000 px gives aspect 2; with maxWidth 6,000,000 and maxHeight
      // 2,000,000, the 3,000,000 height is capped to 2,000,000 and the width becomes 4,000,000.
      // Results are truncated to whole EMU.
      var extents = new Extent();
      // Bitmap loads the file to read its pixel size; the using block releases the file
      // afterwards.
      using (var img = new Bitmap(imagePath))
      {
        var aspectRatio = (float) img.Width / (float) img.Height;

        float actualHeight = (long) maxWidthInEmu / aspectRatio;
        if (actualHeight > (long) maxHeightInEmu)
          actualHeight = (long) maxHeightInEmu;
        var actualWidth = actualHeight * aspectRatio;

        extents.Cx = (long) actualWidth;
        extents.Cy = (long) actualHeight;
      }

      return extents;
    }

    /// <summary>
    /// Natural printed size: pixels divided by DPI give inches, × 25.4 gives millimetres, then EMU.
    /// Example: 960 px at 96 DPI is 10 in, or 254 mm.
    /// </summary>
    private Extent GetImageExtents(string imagePath)
    {
      var imageExtent = new Extent();
      using (var img = new Bitmap(imagePath))
      {
        var heightInInch = img.Height / img.VerticalResolution;
        var widthInInch = img.Width / img.HorizontalResolution;

        var heightInEmu = DocxHelper.MmToEmu(heightInInch * 25.4f);
        var widthInEmu = DocxHelper.MmToEmu(widthInInch * 25.4f);

        imageExtent.Cx = widthInEmu;
        imageExtent.Cy = heightInEmu;
      }

      return imageExtent;
    }

    private Extent GetImageExtents(string imagePath, Int64Value maxWidthInEmus)
    {
      // long.MaxValue as the height limit means only the width can constrain the result.
      return GetExtents(imagePath, maxWidthInEmus, Int64Value.FromInt64(long.MaxValue));
    }

    public void ReplacePlaceHolder(string placeHolder, string replaceImagePath)
    {
      // A missing replacement file returns silently, before the placeholder format is checked.
      if (!File.Exists(replaceImagePath))
        return;

      // The placeholder must be wrapped in double square brackets.
      if (!placeHolder.StartsWith("[[") || !placeHolder.EndsWith("]]"))
        throw new ArgumentException("Неверный формат заполнителя");

      // Finds AlternateContent blocks holding a shape marked as a text box whose text-box
      // paragraph contains the placeholder. A block appears more than once when several of its
      // shapes or paragraphs match; ReplaceShapesImages skips the repeats once the text is gone.
      // ToArray fixes the list before the tree is edited.
      var positions = (from alternateContent in _report.Body.Descendants<AlternateContent>()
          from wps in alternateContent.Descendants<WordprocessingShape>()
          from nvdsp in wps.Elements<NonVisualDrawingShapeProperties>()
          from tbc in wps.Descendants<TextBoxContent>()
          from par in tbc.Elements<Paragraph>()
          where nvdsp != null && nvdsp.TextBox && par.InnerText.Contains(placeHolder)
          select alternateContent)
        .ToArray();

      ReplaceShapesImages(positions, placeHolder, replaceImagePath, _report.MainDocumentPart);

      // Headers and footers are scanned separately, each passing its own part so the image gets a
      // relationship id valid in that part.
      foreach (var headerPart in _report.MainDocumentPart.HeaderParts.ToArray())
      {
        positions = (from drawing in headerPart.RootElement.Descendants<AlternateContent>()
            from wps in drawing.Descendants<WordprocessingShape>()
            from nvdsp in wps.Elements<NonVisualDrawingShapeProperties>()
            from tbc in wps.Descendants<TextBoxContent>()
            from par in tbc.Elements<Paragraph>()
            where nvdsp != null && nvdsp.TextBox && par.InnerText.Contains(placeHolder)
            select drawing)
          .ToArray();

        ReplaceShapesImages(positions, placeHolder, replaceImagePath, headerPart);
      }

      foreach (var footerPart in _report.MainDocumentPart.FooterParts.ToArray())
      {
        positions = (from drawing in footerPart.RootElement.Descendants<AlternateContent>()
            from wps in drawing.Descendants<WordprocessingShape>()
            from nvdsp in wps.Elements<NonVisualDrawingShapeProperties>()
            from tbc in wps.Descendants<TextBoxContent>()
            from par in tbc.Elements<Paragraph>()
            where nvdsp != null && nvdsp.TextBox && par.InnerText.Contains(placeHolder)
            select drawing)
          .ToArray();

        ReplaceShapesImages(positions, placeHolder, replaceImagePath, footerPart);
      }
    }

    private void ReplaceShapesImages(IEnumerable<AlternateContent> alternateContents, string placeHolder, string replaceImagePath,
      OpenXmlPart inPart)
    {
      foreach (var alternateContent in alternateContents)
      {
        // Only the first paragraph containing the placeholder in this block is replaced on each
        // pass.
        var placeHolderParagraph = (from wps in alternateContent.Descendants<WordprocessingShape>()
          from tbc in wps.Descendants<TextBoxContent>()
          from par in tbc.Elements<Paragraph>()
          where par.InnerText.Contains(placeHolder)
          select par).FirstOrDefault();
        // Blocks whose placeholder was already replaced by an earlier repeat are skipped here.
        if (placeHolderParagraph == null)
          continue;

        var imageRelationshipId = GetPartIdFromImage(replaceImagePath, inPart);

        // The picture is scaled to the limits GetMaxContentSize reports for this block, keeping
        // its proportions.
        DocxHelper.GetMaxContentSize(_report, alternateContent, out var maxWidthEmus, out var maxHeightEmus);
        var extents = GetExtents(replaceImagePath, maxWidthEmus, maxHeightEmus);
        var image = CreateImage(imageRelationshipId, extents, false);
        var imageParagraph = DocxParagraph.Create(ParagraphStyleType.NoSpacing, image);

        // The placeholder paragraph's own justification is copied so the picture keeps that
        // alignment.
        var justification = placeHolderParagraph.GetFirstChild<ParagraphProperties>()?.GetFirstChild<Justification>();
        if (justification != null)
          imageParagraph.GetFirstChild<ParagraphProperties>()?.AppendChild(justification.CloneNode(true));

        placeHolderParagraph.Parent.ReplaceChild(imageParagraph, placeHolderParagraph);

        // The fallback branch of the block holds a VML text box; its first text-box paragraph is
        // replaced with a copy of the same drawing so both branches show the picture.
        var textBox = alternateContent.GetFirstChild<AlternateContentFallback>().Descendants<TextBox>().FirstOrDefault();
        if (textBox != null)
        {
          var paragraph = textBox.GetFirstChild<TextBoxContent>()?.GetFirstChild<Paragraph>();
          // A clone is needed because the original drawing already has a parent in the choice
          // branch.
          var copyImage = (Drawing) image.CloneNode(true);
          var copyImageParagraph = DocxParagraph.Create(ParagraphStyleType.NoSpacing, copyImage);
          paragraph?.Parent.ReplaceChild(copyImageParagraph, paragraph);
        }
      }
    }

    #endregion Добавление данных
  }
}

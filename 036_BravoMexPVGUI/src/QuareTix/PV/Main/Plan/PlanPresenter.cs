/*
 * Loads a saved plan from CurrentPath, turns its element records into polygons, circles, texts and
 * nested blocks, and renders them as a PNG, as a JPEG image on a one-page landscape PDF, or as a
 * DXF file. The calls must run in order: GeneratePlan fills elements, the shared Layers list and
 * the showAll and colorPens flags; PaintElements then sets Width and HeightBitmap; PaintPlan fits
 * the elements into that box and draws them. Pens and brushes are cached only for one PaintPlan
 * call and disposed afterwards. Each export opens its file with the default program and ignores
 * any failure to do so.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Diagnostics;

using PdfSharp.Drawing;
using PdfSharp.Pdf;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement;

using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.Common.Forms;

using Vector2 = SlimDX.Vector2;

namespace QuareTix.PV.Main.Plan
{
    /// <summary>
    /// Export options are set through the public properties before an export is called;
    /// GeneratePlan then copies the flags that belong to the chosen plan type into showAll and
    /// colorPens.
    /// </summary>
    public class PlanPresenter : IPlanPresenter
    {
        public bool MitZeichungsrahmen { get; set; }
        public bool MitBemassungen { get; set; }
        public bool MitVSchaltText { get; set; }
        public bool MitSchwarzWeissStrPl { get; set; }
        public bool MitSchwarzWeissMassPl { get; set; }
        /// <summary>
        /// Read only by PaintPlanElements to choose line widths for Strangschema plans; the export
        /// methods take their own type argument and do not assign this property.
        /// </summary>
        public PlanType Type { get; set; }
        /// <summary>
        /// Working value that PaintPlanElements overwrites for each polygon and block and that
        /// GetPen reads when it builds or looks up a pen.
        /// </summary>
        public float PenWidth { get; set; }
        public PlanZeichenStil PlanAusfuehrung { get; set; }
        public Dictionary<string, string> Bemassungsplaene { get; set; }
        public Dictionary<string, string> Strangplaene { get; set; }
        public string CurrentPath { get; set; }
        /// <summary>
        /// PaperSize from this config picks the PDF page size, the bitmap scale in
        /// OriginalScreenResolution and the image resolution used in ExportToPdf.
        /// </summary>
        private ISchaltplanConfig SchaltplanIni => BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Schaltplan;

        /// <summary>
        /// The three string formats are created once and shared by every text drawn; the defaults
        /// show dimensions and switching texts and turn on the black-and-white option for both plan
        /// types.
        /// </summary>
        public PlanPresenter()
        {
            centerFormat = new StringFormat() { Alignment = StringAlignment.Center };
            leftFormat = new StringFormat() { Alignment = StringAlignment.Near };
            rightFormat = new StringFormat() { Alignment = StringAlignment.Far };

            this.PlanAusfuehrung = PlanZeichenStil.NichtMaßstäblich;
            this.MitZeichungsrahmen = false;

            this.MitBemassungen = true;
            this.MitVSchaltText = true;
            this.MitSchwarzWeissStrPl = true;
            this.MitSchwarzWeissMassPl = true;
            this.Bemassungsplaene = new Dictionary<string, string>();
            this.Strangplaene = new Dictionary<string, string>();
        }

        /// <summary>
        /// Exportiert den Plan nach png
        /// </summary>
        public void ExportToPng(string bmpFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("Layouteditor/Pictures");

            GeneratePlan(type);

            // The height computed here from the plan's aspect ratio is overwritten on the next
            // line, so the PNG is 1680 by 1188 pixels unless PaintPlan halves it after a failed
            // allocation.
            PaintElements(1680);
            HeightBitmap = 1188;
            using (Bitmap bmp = PaintPlan())
            {
                bmp.Save(bmpFileName, ImageFormat.Png);
            }
            try
            {
                // Opens the image in the program associated with .png; any exception is swallowed
                // so the export counts as done even without a viewer.
                Process.Start(bmpFileName);
            }
            catch (Exception) { }
        }

        public void ExportToPdf(string pdfFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("Layouteditor/PDF");

            PdfDocument document = new PdfDocument();

            PdfPage page = document.AddPage();
            // The page is sized from PaperSize and then turned to landscape, so the long side of
            // the paper runs horizontally.
            page.Size = GetPageSize();

            page.Orientation = PdfSharp.PageOrientation.Landscape;

            XGraphics gfx = XGraphics.FromPdfPage(page);

            GeneratePlan(type);

            // The base size of 3508 by 2481 pixels is scaled by paper size, e.g. PaperSize 1 gives
            // 3508 * 1.41 = 4946.28 by 3498.21 and PaperSizes 2 to 4 give 7016 by 4962.
            PaintElements(OriginalScreenResolution(3508));
            HeightBitmap = OriginalScreenResolution(2481);
            // Keeps bitmap creation from receiving a zero or negative height.
            if (HeightBitmap <= 0)
            {
                HeightBitmap = 10;
            }

            using (Bitmap bmp = PaintPlan())
            {
                try
                {
                    // PdfSharp sizes an image drawn at a point from its pixel count and
                    // resolution: 7016 pixels at 212 dpi are about 33.1 inches wide and at 150 dpi
                    // about 46.8 inches; other paper sizes keep the 300 dpi that PaintPlan sets,
                    // e.g. 3508 / 300 = 11.7 inches.
                    if (SchaltplanIni.Data.PaperSize == 3)
                    {
                        bmp.SetResolution(212, 212);
                    }

                    if (SchaltplanIni.Data.PaperSize == 4)
                    {
                        bmp.SetResolution(150, 150);
                    }

                    MemoryStream stream = new MemoryStream();
                    // Re-encoding as JPEG lets the PDF embed a compressed image instead of the raw
                    // 24-bit bitmap.
                    bmp.Save(stream, ImageFormat.Jpeg);

                    Image thisImage = Image.FromStream(stream);
                    gfx.DrawImage(thisImage, 0, 0);
                    thisImage.Dispose();
                    stream.Dispose();

                    gfx.SmoothingMode = XSmoothingMode.AntiAlias;

                    document.Save(pdfFileName);
                }
                catch (Exception e)
                {
                    // On failure the error is logged and the method returns early, so no PDF is
                    // saved and nothing is opened.
                    IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<PlanPresenter>();
                    logger.Error("Fehler beim PDF-Export:", e);
                    return;
                }
            }

            try
            {
                Process.Start(pdfFileName);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gibt einen PageSize Wert anhand eines PaperSize Wert 
        /// </summary>
        /// <returns>PageSize</returns>
        private PageSize GetPageSize()
        {
            // Values 0 to 3 map to A4 through A1; any other value, including 4, gives A0.
            switch (SchaltplanIni.Data.PaperSize)
            {
                case 0: return PageSize.A4;
                case 1: return PageSize.A3;
                case 2: return PageSize.A2;
                case 3: return PageSize.A1;
                default:
                    return PageSize.A0;
            }
        }

        /// <summary>
        /// Scales a base pixel size for the chosen paper: PaperSize 1 multiplies by 1.41,
        /// PaperSizes 2, 3 and 4 multiply by 2, and any other value returns the size unchanged.
        /// </summary>
        private float OriginalScreenResolution(float resolution)
        {
            if (SchaltplanIni.Data.PaperSize == 1)
            {
                return System.Convert.ToSingle((resolution * 1.41));
            }

            if (SchaltplanIni.Data.PaperSize == 2 || SchaltplanIni.Data.PaperSize == 3 || SchaltplanIni.Data.PaperSize == 4)
            {
                return resolution * 2;
            }

            return resolution;
        }

        public void ExportToDxf(string dxfFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("Layouteditor/DXF");

            GeneratePlan(type);

            var dxfGraphic = new DxfGraphicPainter() { ErrorHandler = DxfError };
            // Only top-level blocks are collected, so blocks nested inside other blocks keep their
            // names.
            var blocks = this.elements.OfType<PlanBlock>().Select(x => x).ToList();
            // Block names are harmonized before drawing so that blocks with equal geometry share a
            // name in the DXF output.
            Harmonize(blocks);
            if (type == PlanType.Bemassung)
            {
                // Dimension plans keep their loaded coordinates; other plans are first fitted into
                // a 420 by 297 box.
                dxfGraphic.DrawItems(this.elements, 0.5f);
            }
            else
            {
                PlanElementOperator.ChangeDimension(new SlimDX.BoundingBox() { Maximum = new SlimDX.Vector3(420, 297, 0) }, this.elements, 0, 0);
                dxfGraphic.DrawItems(this.elements, 0.4f);
            }
            // The file is opened only when saving succeeded; generation errors reach DxfError,
            // which ignores them.
            if (dxfGraphic.SaveDxfFile(dxfFileName))
            {
                try
                {
                    Process.Start(dxfFileName);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Both plan types load the same file from CurrentPath and differ only in the flags copied
        /// into showAll and colorPens; these must be set before GetPlanElements because
        /// ConvertElementType reads them. Any other type throws ArgumentOutOfRangeException.
        /// </summary>
        public void GeneratePlan(PlanType typ)
        {
            PlanLoader pl = new PlanLoader();
            switch (typ)
            {
                case PlanType.Bemassung:
                    PlanData data = pl.Load(CurrentPath);
                    showAll = this.MitBemassungen;
                    colorPens = this.MitSchwarzWeissMassPl;
                    elements = GetPlanElements(data);
                    break;
                case PlanType.Strangschema:
                    PlanData data1 = pl.Load(CurrentPath);
                    showAll = this.MitVSchaltText;
                    colorPens = this.MitSchwarzWeissStrPl;
                    elements = GetPlanElements(data1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("typ", typ, null);
            }
        }

        /// <summary>
        /// Konvertiert die Geometriedaten 
        /// </summary>
        private List<PlanElement> GetPlanElements(PlanData plandata)
        {
            var elements = new List<PlanElement>();
            // Layers.List is cleared and rebuilt for every load, and elements look up their layer
            // by index in it, so its order must match plandata.Layers. A null plan leaves the list
            // empty and returns no elements.
            Layers.List.Clear();
            if (plandata == null)
            {
                return elements;
            }

            foreach (var layer in plandata.Layers)
            {
                Layers.List.Add(new PlanLayer()
                {
                    Name = layer.Name
                });
            }

            elements.AddRange(ConvertElementType(plandata.Elements));

            return elements;
        }

        /// <summary>
        /// Converts records recursively (block children go through the same method), applying the
        /// black-and-white and layer filters at every level.
        /// </summary>
        private List<PlanElement> ConvertElementType(ElementType[] elementtypen)
        {
            var elements = new List<PlanElement>();
            ColorConverter converter = new ColorConverter();
            foreach (var elementtype in elementtypen)
            {
                PlanElement element = null;
                // Records without a position, or whose X text contains "inf" in any letter case,
                // are skipped entirely.
                if (elementtype.Position != null && !(elementtype.Position.X.ToLower().Contains("inf")))
                {
                    var position = new Vector2(elementtype.Position.X.ToFloat(), elementtype.Position.Y.ToFloat());

                    if (elementtype.SpecificData.Item is PolygonType)
                    {
                        var polydata = elementtype.SpecificData.Item as PolygonType;
                        /// Leeres Polygon
                        if (polydata.Vectors == null)
                        {
                            continue;
                        }
                        // Line type 0 maps to solid, 1 to dashed, 2 to long dotted, and any other
                        // value to dash-dot.
                        int lineType = polydata.LineType.ToInt();
                        var vectors = polydata.Vectors.Select(v => new Vector2(v.X.ToFloat(), v.Y.ToFloat())).ToList();
                        element = new PlanPolygon(position, vectors);
                        (element as PlanPolygon).PlanLineType = lineType == 2 ? PlanLineTypes.long_dotted : (lineType == 1 ? PlanLineTypes.gestrichelt : (lineType == 0 ? PlanLineTypes.durchgaengig : PlanLineTypes.gestrichpunktet));
                    }
                    if (elementtype.SpecificData.Item is CircleType)
                    {
                        var circledata = elementtype.SpecificData.Item as CircleType;
                        var dimension = new Vector2(circledata.Dimension.X.ToFloat(), circledata.Dimension.Y.ToFloat());
                        element = new PlanCircle(position, dimension);
                    }
                    if (elementtype.SpecificData.Item is TextType)
                    {
                        var textdata = elementtype.SpecificData.Item as TextType;
                        var dimension = new Vector2(textdata.Dimension.X.ToFloat(), textdata.Dimension.Y.ToFloat());
                        element = new PlanText(position, dimension);
                        (element as PlanText).Text = textdata.Text;
                        (element as PlanText).TextAlign = textdata.TextAlign.ToInt() == 1 ? PlanTextAlignTypes.Center : (textdata.TextAlign.ToInt() == 0 ? PlanTextAlignTypes.Right : PlanTextAlignTypes.Left);
                        (element as PlanText).TextFont = new Font(textdata.TextFont.Name, (float)(textdata.TextFont.Size.ToInt()));
                    }
                    if (elementtype.SpecificData.Item is BlockType)
                    {
                        var blockdata = elementtype.SpecificData.Item as BlockType;
                        element = new PlanBlock(position);
                        (element as PlanBlock).BlockName = blockdata.BlockName;
                        if (blockdata.Elements != null)
                        {
                            (element as PlanBlock).PlanElements = ConvertElementType(blockdata.Elements);
                        }
                    }
                    if (elementtype.LineColor != null)
                    {
                        // When colorPens is set, every outline is drawn black whatever color is
                        // stored; fill colors are always taken from the file.
                        if (colorPens)
                        {
                            element.LineColor = Color.Black;
                        }
                        else
                        {
                            element.LineColor = (Color)(converter.ConvertFromString(elementtype.LineColor));
                        }
                    }
                    if (elementtype.FillColor != null)
                    {
                        element.FillColor = (Color)(converter.ConvertFromString(elementtype.FillColor));
                    }

                    // LayerId is an index into the Layers list built in GetPlanElements; a value
                    // outside that list throws.
                    element.Layer = Layers.List[elementtype.LayerId.ToInt()];

                    // Elements on the two ElektroSchema layers are dropped unless showAll is set;
                    // elements on every other layer are kept.
                    if (showAll || (element.Layer.Name != "Planlayer/ElektroSchema") && (element.Layer.Name != "Planlayer/ElektroSchemaSE"))
                    {
                        elements.Add(element);
                    }
                }
            }
            return elements;
        }
        /// <summary>
        /// Malt die Geometriedaten in das internte Zeichnen-Bitmap im gewählten Maßstab
        /// </summary>
        public void PaintElements(float width)
        {
            // Only element positions are measured, not the extent of their shapes. Example:
            // positions spanning X 0 to 200 and Y 0 to 100 with width 1680 give a height of 100 *
            // (1680 / 200) = 840; an empty plan gets a fixed height of 700.
            Width = width;

            if (elements.Count == 0)
            {
                HeightBitmap = 700;
                return;
            }
            float maxX = elements.Max(e => e.OrtsVector.X);
            float maxY = elements.Max(e => e.OrtsVector.Y);
            float minX = elements.Min(e => e.OrtsVector.X);
            float minY = elements.Min(e => e.OrtsVector.Y);

            float xRange = maxX - minX;
            float yRange = maxY - minY;
            HeightBitmap = yRange * (width / xRange);
        }

        /// <summary>
        /// Zeichnet die Geometriedaten (Anlagen) aufs Bitmap (gedacht für Ansicht, Druck, PDF-Export, PNG-Export)
        /// </summary>
        public Bitmap PaintPlan()
        {
            // The elements are fitted into a box of Width by HeightBitmap before the bitmap is
            // created.
            PlanElementOperator.ChangeDimension(new SlimDX.BoundingBox() { Maximum = new SlimDX.Vector3(Width, HeightBitmap, 0) }, elements, 0, 0);
            Bitmap planBitmap = null;
            try
            {
                int widthInt = Width.ToInt();
                int heightInt = HeightBitmap.ToInt();
                planBitmap = new Bitmap(widthInt, heightInt, PixelFormat.Format24bppRgb);
            }
            catch (Exception e)
            {
                IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<PlanPresenter>();
                logger.Error("Breite / Höhe = " + Width.ToString() + " / " + HeightBitmap.ToString());
                logger.Error("Fehler bei Initialisierung des Bitmaps fürs Plan-Rendering:", e);

                if (planBitmap != null)
                {
                    planBitmap.Dispose();
                    planBitmap = null;
                }
            }

            // If the first allocation failed, both sides are halved and creation is tried once
            // more; a second failure is logged and rethrown to the caller.
            if (planBitmap == null)
            {
                Width = Width / 2;
                HeightBitmap = HeightBitmap / 2;
                try
                {
                    int widthInt = Width.ToInt();
                    int heightInt = HeightBitmap.ToInt();
                    planBitmap = new Bitmap(widthInt, heightInt, PixelFormat.Format24bppRgb);
                }
                catch (Exception e)
                {
                    IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<PlanPresenter>();
                    logger.Error("Breite / Höhe = " + Width.ToString() + " / " + HeightBitmap.ToString());
                    logger.Error("Fehler bei Initialisierung des Bitmaps fürs Plan-Rendering:", e);

                    throw;
                }
            }

            // 300 dpi is the resolution that ExportToPdf keeps for paper sizes other than 3 and 4.
            planBitmap.SetResolution(300, 300);
            using (Graphics gfx = Graphics.FromImage(planBitmap))
            {
                gfx.Clear(Color.White);
                gfx.SmoothingMode = SmoothingMode.AntiAlias;
                gfx.TextContrast = 0;
                gfx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                gfx.InterpolationMode = InterpolationMode.High;

                PaintPlanElements(gfx, elements);
            }
            // Pens and brushes cached during this paint are disposed here, so the next paint
            // builds new ones.
            ClearPenList();
            return planBitmap;
        }

        /// <summary>
        /// Disposes every cached pen and brush and empties both caches.
        /// </summary>
        private void ClearPenList()
        {
            foreach (var pen in penList)
            {
                pen.Dispose();
            }
            foreach (var pen in colorBrushes)
            {
                pen.Dispose();
            }

            penList.Clear();
            colorBrushes.Clear();
        }

        private void DxfError(object sender, DxfGenerationErrorArg e)
        {
        }

        /// <summary>
        /// Höhe der Zeichnung im Verhältnis zur Breite
        /// </summary>
        public float HeightBitmap { get; set; }

        /// <summary>
        /// Drawing width in pixels, set by PaintElements and halved by PaintPlan when the first
        /// bitmap allocation fails.
        /// </summary>
        private float Width { get; set; }

        /// <summary>
        /// Prüft, ob zwei Blöcke gleich sind
        /// </summary>
        private bool CompareBlock(PlanBlock blockA, PlanBlock blockB)
        {
            // Blöcke müssen die gleiche Anzahl an Elementen haben
            if (blockA.PlanElements.Count != blockB.PlanElements.Count)
            {
                // Elements are compared index by index; only polygons are checked point for point
                // with exact float equality, and a non-polygon in blockA accepts any element at
                // the same index in blockB. Element positions are not compared.
                return false;
            }

            for (int i = 0; i < blockA.PlanElements.Count; i++)
            {
                if (blockA.PlanElements[i] is PlanPolygon)
                {
                    if (!(blockB.PlanElements[i] is PlanPolygon))
                    {
                        return false;
                    }
                    else
                    {
                        PlanPolygon polygonA = blockA.PlanElements[i] as PlanPolygon;
                        PlanPolygon polygonB = blockB.PlanElements[i] as PlanPolygon;

                        if (polygonA.Polygon.Count != polygonB.Polygon.Count)
                        {
                            return false;
                        }

                        for (int j = 0; j < polygonA.Polygon.Count; j++)
                        {
                            Vector2 pointA = polygonA.Polygon[j];
                            Vector2 pointB = polygonB.Polygon[j];
                            if (pointA.X != pointB.X)
                            {
                                return false;
                            }
                            if (pointA.Y != pointB.Y)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Vereinheitlicht die Blocknamen
        /// </summary>
        private void Harmonize(List<PlanBlock> blocks)
        {
            // sucht alle Strings aller Blöcke
            var stringList = blocks.Select(x => x.BlockName).Distinct();
            // Only names that occur more than once are changed. A block whose name already ends in
            // a digit is left alone; every other block gets the name plus a running number, and
            // later blocks with equal geometry get that same name. Example: three blocks "V" where
            // the first and third match give V0, V1, V0, because the third already ends in a digit
            // when its turn comes.
            List<string> liste = new List<string>();
            liste.AddRange(stringList);

            // Über alle Strings 
            foreach (var text in liste)
            {
                // alle blöcke mit der gleichen Blockname
                var bl = blocks.Where(i => i.BlockName == text);
                List<PlanBlock> bl2 = new List<PlanBlock>();
                bl2.AddRange(bl);

                // wenn mehr wie ein Block gefunden
                if (bl2.Count() != 1)
                {
                    int laufNummer = 0;

                    // über alle Blöcke
                    for (int i = 0; i < bl2.Count(); i++)
                    {
                        var block = bl2.ElementAt(i);

                        //Letztes Zeichen des blocknames lesen
                        string blockNameLastChar = block.BlockName.Substring(block.BlockName.Length - 1, 1);

                        // prüfen ob wir die letzte Stelle des blocknamen in den Int konvertieren können
                        // wenndas gelingt sind wir nicht weitermachen
                        // weil sich der Blockname nicht mehr umbenennen darf.
                        try
                        {
                            System.Convert.ToInt16(blockNameLastChar);
                            continue;
                        }
                        catch (Exception) { }

                        // laufNummer grows only after a rename, so the skipped blocks do not use
                        // up numbers.
                        block.BlockName = text + laufNummer.ToString();

                        // über alle blöcke die nach dem aktuell betrachteten Block kommen
                        for (int j = i + 1; j < bl2.Count(); j++)
                        {

                            // wenn die grafikdaten der blöcke gleich sind vereinheitlichen nach erstem Block
                            if (CompareBlock(block, bl2.ElementAt(j)))
                            {
                                bl2.ElementAt(j).BlockName = text + laufNummer.ToString();
                            }
                        }
                        laufNummer++;
                    }
                }
            }
        }

        /// <summary>
        /// Flips a plan Y value, which grows upwards, into bitmap space, which grows downwards;
        /// with HeightBitmap 840, y = 100 becomes 740.
        /// </summary>
        private float Convert(float y)
        {
            return this.HeightBitmap - y;
        }





        /// <summary>
        /// Copied from the option flags by GeneratePlan and read during conversion: showAll keeps
        /// the ElektroSchema layers and colorPens forces black outlines.
        /// </summary>
        private bool showAll;
        private bool colorPens;
        /// <summary>
        /// Filled by GeneratePlan and read by PaintElements, PaintPlan and ExportToDxf.
        /// </summary>
        private List<PlanElement> elements;
        /// <summary>
        /// Per-paint caches of brushes and pens, reused by color and style and disposed by
        /// ClearPenList.
        /// </summary>
        private List<SolidBrush> colorBrushes = new List<SolidBrush>();
        private List<Pen> penList = new List<Pen>();
        // string-Formatierungen ob Links / Rechts / Zentriert
        private StringFormat centerFormat;
        private StringFormat leftFormat;
        private StringFormat rightFormat;

        /// <summary>
        /// Recursive painter: each element is drawn by type, and blocks recurse into their children
        /// after their offset is added.
        /// </summary>
        private void PaintPlanElements(Graphics g, IEnumerable<PlanElement> elements)
        {
            foreach (var element in elements)
            {
                // man muss welche dicke die Linie hat
                if (element is PlanPolygon)
                {
                    // Pipes on the Leitungen layer of a Strangschema plan are drawn three times as
                    // thick as other polygons.
                    if (Type == PlanType.Strangschema && element.Layer.Name == "Planlayer/Leitungen")
                    {
                        PenWidth = 3;
                    }
                    else
                    {
                        PenWidth = 1;
                    }
                    PaintPlanPolygon(g, element as PlanPolygon);
                }
                if (element is PlanText)
                {
                    PaintPlanText(g, element as PlanText);
                }
                if (element is PlanCircle)
                {
                    PaintPlanCircle(g, element as PlanCircle);
                }
                if (element is PlanBlock)
                {
                    foreach (var child in (element as PlanBlock).PlanElements)
                    {
                        // Children are stored relative to their block; adding the block position
                        // changes each child's stored position so it is drawn in place.
                        child.OrtsVector += element.OrtsVector;
                    }
                    // Polygons reset PenWidth before they draw, so this 1.5 width is read by the
                    // block's circles painted before any polygon of the block changes it.
                    if (Type == PlanType.Strangschema && (element as PlanBlock).BlockName == "ZS")
                    {
                        PenWidth = 1.5f;
                    }
                    else
                    {
                        PenWidth = 1;
                    }
                    PaintPlanElements(g, (element as PlanBlock).PlanElements);
                }
            }
        }

        private void PaintPlanCircle(Graphics g, PlanCircle element)
        {
            Pen pen = GetPen(element.LineColor, PlanLineTypes.durchgaengig);
            SolidBrush brush = GetBrush(element.FillColor);

            // The rectangle's top edge is the flipped value of y + height, because Convert turns
            // the plan's lower edge into the bitmap's bottom; the fill is drawn first so the solid
            // outline stays visible on top.
            g.FillEllipse(brush, element.OrtsVector.X, Convert(element.OrtsVector.Y + element.Dimension.Y), element.Dimension.X, element.Dimension.Y);
            g.DrawEllipse(pen, element.OrtsVector.X, Convert(element.OrtsVector.Y + element.Dimension.Y), element.Dimension.X, element.Dimension.Y);
        }

        private Pen GetPen(Color color, PlanLineTypes planLineTypes)
        {
            var dashStyle = DashStyle.Solid;
            if (planLineTypes == PlanLineTypes.gestrichelt)
            {
                dashStyle = DashStyle.Dash;
            }
            if (planLineTypes == PlanLineTypes.long_dotted)
            {
                dashStyle = DashStyle.Dot;
            }

            float currentPenWidth = PenWidth;
            if (planLineTypes == PlanLineTypes.gestrichpunktet)
            {
                currentPenWidth /= 2;
            }

            // Pens are reused when color and dash style match and the width differs by less than
            // 0.1. Dash-dot lines keep a solid style and use half the current width.
            var pen = penList.Find(x => x.Color == color && x.DashStyle == dashStyle && Math.Abs(x.Width - currentPenWidth) < 0.1);
            if (pen == null)
            {
                pen = new Pen(color)
                {
                    DashStyle = dashStyle,
                    Width = currentPenWidth
                };
                if (dashStyle != DashStyle.Solid)
                {
                    // GDI+ measures dash patterns in multiples of the pen width, so a dashed
                    // 3-pixel pen draws 9-pixel dashes with 9-pixel gaps.
                    var dashLen = dashStyle == DashStyle.Dot ? 1.5f : 3;
                    pen.DashPattern = new float[] { dashLen, dashLen };
                }
                penList.Add(pen);
            }
            return pen;
        }
        private SolidBrush GetBrush(Color color)
        {
            // One brush per color is created and reused until ClearPenList runs.
            var brush = colorBrushes.Find(x => x.Color == color);
            if (brush == null)
            {
                brush = new SolidBrush(color);
                colorBrushes.Add(brush);
            }
            return brush;
        }

        private void PaintPlanPolygon(Graphics g, PlanPolygon element)
        {
            SolidBrush brush = GetBrush(element.FillColor);
            Pen pen = GetPen(element.LineColor, element.PlanLineType);

            var points = new PointF[element.Polygon.Count];

            var x = element.OrtsVector.X;
            var y = element.OrtsVector.Y;

            // Each vertex is offset by the element position and its Y is flipped into bitmap
            // space.
            for (int j = 0; j < element.Polygon.Count; j++)
            {
                points[j].X = x + element.Polygon[j].X;
                points[j].Y = Convert(y + element.Polygon[j].Y);
            }

            // Polygons with a non-white fill are filled and drawn closed; white ones are drawn as
            // an open line through the points without filling.
            if (element.FillColor != Color.White)
            {
                g.FillPolygon(brush, points);
                g.DrawPolygon(pen, points);
            }
            else
            {
                g.DrawLines(pen, points);
            }
        }

        private StringFormat GetStringFormat(PlanTextAlignTypes planTextAlignTypes)
        {
            // Right alignment and any other value fall back to the far-aligned format.
            switch (planTextAlignTypes)
            {
                case PlanTextAlignTypes.Center: return centerFormat;
                case PlanTextAlignTypes.Left: return leftFormat;
                default: return rightFormat;
            }
        }
        private void PaintPlanText(Graphics g, PlanText element)
        {
            // Text is drawn with the element's line color, not its fill color.
            SolidBrush brush = GetBrush(element.LineColor);

            RectangleF rect = new RectangleF(element.OrtsVector.X, Convert(element.OrtsVector.Y + element.Dimension.Y), element.Dimension.X, element.Dimension.Y);

            // Empty texts are skipped; for the rest the loaded font is replaced on every paint by
            // a size that FitTextInBox picks for the element's box.
            if (element.Text != string.Empty)
            {
                element.TextFont = FitTextInBox.AdaptSizeOfFont(g, element.Dimension.X, element.Dimension.Y, element.Text);
                g.DrawString(element.Text, element.TextFont, brush, rect, GetStringFormat(element.TextAlign));
            }
        }
    }
}

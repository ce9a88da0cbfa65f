/*
 * Loads a plan file into a list of drawable elements, filters and colours them by the presenter's
 * switches, and renders them to a GDI+ bitmap or hands them to PNG, PDF, SVG and DXF exporters.
 * GeneratePlan must run first: it reads the file at CurrentPath, rebuilds the shared Layers.List,
 * and sets the label and black-and-white flags that Load and the SVG export read. Bitmap output
 * then goes through CalculateBitmapSize, which fixes WidthBitmap and HeightBitmap, and then
 * PaintPlan, which fits the elements to that size, paints them with cached pens and brushes and
 * frees the caches. The paper size from the Schaltplan settings steers the PDF page, the render
 * size and the resolution.
 */
namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using QuareTix.Common;
    using QuareTix.Common.Forms;
    using QuareTix.Common.Logger;
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.Infrastructure;
    using QuareTix.PV.Main.Plan;
    using global::PdfSharp;
    using global::PdfSharp.Drawing;
    using global::PdfSharp.Pdf;
    using SharpDX;
    using BravoMex.Infrastructure.Common.Enums;
    using BravoMex.PV.GUI.Compositors.Plans;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
    using BravoMex.PV.Models;

    using PointF = System.Drawing.PointF;
    using Color = System.Drawing.Color;
    using RectangleF = System.Drawing.RectangleF;

    public class PlanPresenter : IPlanPresenter
    {
        /// <summary>
        /// Sets the defaults: schematic style, single consumers, every layer and label switch on,
        /// and black and white for both plan kinds. FillColorDefault becomes the fill that the draw
        /// methods later treat as "no fill".
        /// </summary>
        public PlanPresenter()
        {
            this.log = AlsavexLoggingConfiguration.GetLogger<PlanPresenter>();
            this._blocks = new List<SolidBrush>();
            this._pens = new List<Pen>();
            this._centerFormat = new StringFormat { Alignment = StringAlignment.Center };
            this._leftFormat = new StringFormat { Alignment = StringAlignment.Near };
            this._rightFormat = new StringFormat { Alignment = StringAlignment.Far };
            this.anlaufProblemEinmalMelden = false;
            this.PlanAusfuehrung = PlanZeichenStil.Schaltplan;
            this.MitZeichungsrahmen = false;
            this.ConsumersDrawingOption = ConsumersDrawingOption.Single;
            this.MitBemassungen = true;
            this.MitVSchaltText = true;
            this.MitSperrflaechen = true;
            this.MitAktivenBauwerken = true;
            this.MitUmgebung = true;
            this.MitSchwarzWeissStrPl = true;
            this.MitSchwarzWeissMassPl = true;
            this.Bemassungsplaene = new Dictionary<string, string>();
            this.Strangplaene = new Dictionary<string, string>();
            this.Uebersichtsplaene = new Dictionary<string, string>();
            this.Elemente = new PlanElementList();
            this.colorConverter = new ColorConverter();
            this.FillColorDefault = (Color)this.colorConverter.ConvertFromString("#FFE0C4");
        }

        public const int MAX_PLAN_PX_SIZE = 4096;

        private readonly IAlsavexLogger log;

        /// <summary>
        /// Set after the first unknown-layer error has been logged, so later such errors from this
        /// presenter instance are skipped without a log entry; nothing after the constructor sets
        /// it back to false.
        /// </summary>
        private bool anlaufProblemEinmalMelden;

        private readonly ColorConverter colorConverter;

        /// <summary>
        /// Fill colour that marks an element as having no fill of its own. Load gives it to every
        /// element whose file entry has no fill colour, and circles and polygons with this fill are
        /// drawn without a filled interior.
        /// </summary>
        private readonly Color FillColorDefault;

        /// <summary>
        /// Label switch for the plan being generated, copied by GeneratePlan from MitBemassungen or
        /// MitVSchaltText; when it is false, Load drops elements on the VsText and $$VsText layers.
        /// </summary>
        private bool _withLabels;

        /// <summary>
        /// Copied by GeneratePlan from MitSchwarzWeissMassPl or MitSchwarzWeissStrPl. When it is
        /// true, Load replaces every given line colour with black, while fill colours stay as they
        /// are in the file.
        /// </summary>
        private bool _blackAndWhite;

        #region Properties

        public bool MitZeichungsrahmen { get; set; }

        public ConsumersDrawingOption ConsumersDrawingOption { get; set; }

        public bool MitBemassungen { get; set; }

        public bool MitVSchaltText { get; set; }

        public bool MitSperrflaechen { get; set; }

        public bool MitAktivenBauwerken { get; set; }

        public bool MitUmgebung { get; set; }

        public bool MitSchwarzWeissStrPl { get; set; }

        public bool MitSchwarzWeissMassPl { get; set; }

        public PlanType Type { get; set; }

        /// <summary>
        /// Width that GetPen uses for the next pen. Paint overwrites it before each polygon and
        /// block, so a value set from outside lasts only until the first such element.
        /// </summary>
        public float PenWidth { get; set; }

        public PlanZeichenStil PlanAusfuehrung { get; set; }

        public Dictionary<string, string> Bemassungsplaene { get; set; }

        public Dictionary<string, string> Strangplaene { get; set; }

        public Dictionary<string, string> Uebersichtsplaene { get; set; }

        public PlanElementList Elemente { get; }

        public string CurrentPath { get; set; }

        /// <summary>
        /// Read anew on each access, so a paper-size change in the settings takes effect on the
        /// next export.
        /// </summary>
        private ISchaltplanConfig EinstellungenSchaltplan
        {
            get { return ProgramManagement.Ini.Schaltplan; }
        }

        /// <summary>
        /// Target bitmap size in pixels, set by CalculateBitmapSize and halved by PaintPlan when
        /// allocation fails; HeightBitmap is also the reference for flipping Y in ToDrawCoordinate.
        /// </summary>
        public float HeightBitmap { get; set; }

        public float WidthBitmap { get; set; }

        #endregion Properties

        /// <summary>
        /// Scales a pixel size by paper setting: setting 1 multiplies by 1.41, settings 2 to 4
        /// multiply by 2, and any other value leaves the size unchanged. For example, 3507 becomes
        /// 4944.87 at setting 1 and 7014 at setting 3.
        /// </summary>
        private float NormSize(float b)
        {
            if (this.EinstellungenSchaltplan.Data.PaperSize == 1)
                return (Convert.ToSingle(b * 1.41));
            if ((this.EinstellungenSchaltplan.Data.PaperSize == 2)
             || (this.EinstellungenSchaltplan.Data.PaperSize == 3)
             || (this.EinstellungenSchaltplan.Data.PaperSize == 4))
                return (b * 2);
            return b;
        }

        /// <summary>
        /// Erzeugt einen Plan.
        /// </summary>
        /// <param name="typ">The typ.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public void GeneratePlan(PlanType typ)
        {
            // Both branches load the same file from CurrentPath and differ only in which switches
            // become the label and black-and-white flags. The flags are set before LoadPlanCopy
            // because Load reads them while it builds the elements. Any other plan type throws
            // before the file is read.
            PlanLoader loader = new PlanLoader();

            switch (typ)
            {
                case PlanType.Uebersichtsplan:
                case PlanType.Bemassungsplan:

                    PlanData planData = loader.Load(this.CurrentPath);

                    this._withLabels = this.MitBemassungen;
                    this._blackAndWhite = this.MitSchwarzWeissMassPl;
                    this.Elemente.Clear();
                    this.Elemente.AddRange(this.LoadPlanCopy(planData));
                    break;

                case PlanType.Strangplan:

                    PlanData planDataSchalt = loader.Load(this.CurrentPath);

                    this._withLabels = this.MitVSchaltText;
                    this._blackAndWhite = this.MitSchwarzWeissStrPl;
                    this.Elemente.Clear();
                    this.Elemente.AddRange(this.LoadPlanCopy(planDataSchalt));

                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(typ), typ, null);
            }
        }

        /// <summary>
        /// Layers.List is a shared list that is cleared even when b is null, so a missing plan
        /// leaves no layers and no elements. Layers are added in file order because Load resolves
        /// each element's LayerId as an index into this list.
        /// </summary>
        private List<PlanElement> LoadPlanCopy(PlanData b)
        {
            List<PlanElement> list = new List<PlanElement>();

            Layers.List.Clear();

            if (b == null)
            {
                return list;
            }

            foreach (PlanDataLayers layer in b.Layers)
            {
                Layers.List.Add(new PlanLayer { Name = layer.Name });
            }

            list.AddRange(this.Load(b.Elements));
            return list;
        }

        /// <summary>
        /// Turns file elements into plan elements and recurses into blocks; blockLayerName is null
        /// at top level and holds the parent block's layer name for nested elements. An element is
        /// kept only when it has a position whose X text contains no "nan", a recognised shape, a
        /// resolvable layer and a layer that is not switched off.
        /// </summary>
        private List<PlanElement> Load(ElementType[] b, string? blockLayerName = null)
        {
            List<PlanElement> planElements = new List<PlanElement>();
            int index = -1;

            foreach (ElementType planElement in b)
            {
                // index counts every entry, including skipped ones, so the number in the log
                // messages is the entry's position in the file array.
                index++;
                PlanElement? element = null;

                if ((planElement.Position != null) && (!planElement.Position.X.ToLower().Contains("nan")))
                {
                    SharpDX.Vector2 startvector = new SharpDX.Vector2(planElement.Position.X.ToFloat(), planElement.Position.Y.ToFloat());

                    // A polygon without vectors is skipped. Line type 0 is solid, 1 is dashed, 2
                    // is dotted, and any other value becomes SmallLine, which GetPen draws at half
                    // width.
                    if (planElement.SpecificData.Item is PolygonType pType)
                    {
                        var points = pType.Vectors;
                        if (points == null)
                        {
                            continue;
                        }
                        int linetype = pType.LineType.ToInt();

                        var vvv = points.Select(a=>new SharpDX.Vector2(a.X.ToFloat(), a.Y.ToFloat())).ToList();

                        element = new PlanPolygon(startvector, vvv);
                        ((PlanPolygon)element).PlanLineType = linetype switch
                        {
                            2 => PlanLineTypes.DottedLine,
                            1 => PlanLineTypes.DashedLine,
                            0 => PlanLineTypes.SolidLine,
                            _ => PlanLineTypes.SmallLine
                        };
                    }

                    if (planElement.SpecificData.Item is CircleType cType)
                    {
                        SharpDX.Vector2 dim = new SharpDX.Vector2(cType.Dimension.X.ToFloat(), cType.Dimension.Y.ToFloat());
                        element = new PlanCircle(startvector, dim);
                    }

                    // Text alignment 1 is centred, 0 is right-aligned and anything else is
                    // left-aligned. The font size is read as an integer, and DrawText later
                    // replaces this font with one fitted to the box.
                    if (planElement.SpecificData.Item is TextType tType)
                    {
                        SharpDX.Vector2 dim = new SharpDX.Vector2(tType.Dimension.X.ToFloat(), tType.Dimension.Y.ToFloat());
                        element = new PlanText(startvector, dim);

                        ((PlanText)element).Text = tType.Text;
                        ((PlanText)element).TextAlign = tType.TextAlign.ToInt() switch
                        {
                            1 => PlanTextAlignTypes.CenterAlign,
                            0 => PlanTextAlignTypes.RightAlign,
                            _ => PlanTextAlignTypes.LeftAlign
                        };

                        ((PlanText)element).TextFont = new Font(tType.TextFont.Name, tType.TextFont.Size.ToInt());
                    }

                    // A block takes its layer from LayerId here because its children are loaded
                    // with that layer's name. Children get their layer by name instead of by
                    // index, so nested LayerId values are not used for them.
                    if (planElement.SpecificData.Item is BlockType bType)
                    {
                        element = new PlanBlock(startvector);
                        if (!string.IsNullOrEmpty(planElement.LayerId))
                        {
                            element.Layer = Layers.List[planElement.LayerId.ToInt()];
                        }

                        ((PlanBlock)element).BlockName = bType.BlockName;
                        if (bType.Elements != null)
                        {
                            ((PlanBlock)element).PlanElements = this.Load(bType.Elements, element.Layer.Name);
                        }
                    }

                    // Reached when Item is none of the four handled shapes.
                    if (element == null)
                    {
                        log.Error(string.Format("Ignoring plan element #{0} of type {1} ({2}), no element data.", index,
                            planElement.GetType().Name, planElement.ToString()));
                        continue;
                    }

                    // At top level the layer index must exist in Layers.List. An out-of-range
                    // index drops the element, and only the first such case per presenter is
                    // logged.
                    if (string.IsNullOrEmpty(blockLayerName))
                    {
                        try
                        {
                            element.Layer = Layers.List[planElement.LayerId.ToInt()];
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            if (!this.anlaufProblemEinmalMelden)
                            {
                                this.log.Error(string.Format("Ignoring {0} plan element #{1} of type {2}, ({2}) while referencing unknow layer ID {3}",
                                    this.Type, index, planElement.GetType().Name, planElement.LayerId.ToInt()));
                                this.anlaufProblemEinmalMelden = true;
                            }

                            continue;
                        }
                    }
                    else
                    {
                        // Nested elements take the layer of their enclosing block, matched by name
                        // in Layers.List.
                        element.Layer = Layers.List.Find(x => x.Name.Equals(blockLayerName));
                    }

                    // The line colour is set only when the file gives one; black-and-white mode
                    // forces black without parsing the file value.
                    if (planElement.LineColor != null)
                    {
                        if (this._blackAndWhite)
                        {
                            element.LineColor = Color.Black;
                        }
                        else
                        {
                            element.LineColor = (Color)this.colorConverter.ConvertFromString(planElement.LineColor);
                        }
                    }

                    // The fill colour is not forced to black; a missing value becomes
                    // FillColorDefault, which the draw methods treat as unfilled.
                    if (planElement.FillColor != null)
                    {
                        element.FillColor = (Color)this.colorConverter.ConvertFromString(planElement.FillColor);
                    }
                    else
                    {
                        element.FillColor = this.FillColorDefault;
                    }

                    // Circles inside a block on layer LayerPNODE get a white fill, which differs
                    // from FillColorDefault, so DrawCircle fills them instead of leaving them
                    // transparent.
                    if (element is PlanCircle && blockLayerName == "LayerPNODE")
                    {
                        element.FillColor = Color.White;
                    }

                    // Layer filters run after colouring. A dropped block also drops all its
                    // children, because they exist only inside the block.
                    if (!this._withLabels && (element.Layer.Name == "VsText" || element.Layer.Name == "$$VsText"))
                    {
                        continue;
                    }

                    if (!this.MitSperrflaechen && element.Layer.Name == "Sperrflächen")
                    {
                        continue;
                    }

                    if (!this.MitAktivenBauwerken && element.Layer.Name == "AktBauj")
                    {
                        continue;
                    }

                    if (!this.MitUmgebung && element.Layer.Name == "Umgebung")
                    {
                        continue;
                    }

                    planElements.Add(element);
                }
            }

            return planElements;
        }

        /// <summary>
        /// Fits the plan's aspect ratio into a square of desiredMaxSize pixels. The width starts at
        /// the maximum, and if the derived height is larger, both sides shrink so the height equals
        /// the maximum. With 1680 and a ratio of 2 this gives 1680 x 840; with a ratio of 0.5 the
        /// height of 3360 is scaled by 0.5, giving 840 x 1680.
        /// </summary>
        public void CalculateBitmapSize(float desiredMaxSize)
        {
            if (this.Elemente.Count == 0)
            {
                // Sonderfall, keine PlanElemente vorhanden
                this.WidthBitmap = 640;
                // With no elements there is no ratio to use, so a fixed 640 x 480 bitmap is
                // chosen.
                this.HeightBitmap = (float)Math.Floor(this.WidthBitmap * (3.0f / 4.0f));
                return;
            }

            float aspectRatio = this.Elemente.AspectRatio;
            double width = desiredMaxSize;
            double height = desiredMaxSize / aspectRatio;

            if (height > desiredMaxSize)
            {
                double factor = desiredMaxSize / height;
                width *= factor;
                height *= factor;
            }

            // Sides are rounded up to whole pixels and held at 10 or more, so a very flat or very
            // tall plan still yields a usable bitmap.
            this.WidthBitmap = (int)Math.Ceiling(width);
            this.HeightBitmap = (int)Math.Ceiling(height);
            if (this.WidthBitmap < 10)
            {
                this.WidthBitmap = 10f;
            }

            if (this.HeightBitmap < 10)
            {
                this.HeightBitmap = 10f;
            }
        }

        /// <summary>
        /// Fits the elements into a box of the current bitmap size, allocates a white 24-bit
        /// bitmap, paints all elements and returns it; the caller owns the bitmap and must dispose
        /// of it. Pens and brushes created while painting are disposed of before returning.
        /// </summary>
        public Bitmap PaintPlan()
        {
            // Elements are fitted to the box before painting because DrawPolygon, DrawCircle,
            // DrawText and ToDrawCoordinate use element coordinates directly as pixel positions.
            PlanElementOperator.ChangeDimension(new BoundingBox(new Vector3(), new Vector3(this.WidthBitmap, this.HeightBitmap, 0.0f)), this.Elemente, 0f, 0);

            Bitmap? planImg = null;

            // Up to three attempts are made, and each failed allocation halves both sides, so a
            // 4000 x 3000 request is retried at 2000 x 1500 and then at 1000 x 750.
            for (int tryCount = 0; (planImg == null) && (tryCount < 3); tryCount++)
            {
                try
                {
                    int width = this.WidthBitmap.ToInt();
                    int height = this.HeightBitmap.ToInt();

                    planImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                }
                catch (Exception ioex)
                {
                    this.log.Error("Can't allocate bitmap of " + this.WidthBitmap + " x " + this.HeightBitmap);
                    this.log.Error("Exception", ioex);

                    if (planImg != null)
                    {
                        planImg.Dispose();
                        planImg = null;
                    }
                }

                if (planImg == null)
                {
                    this.WidthBitmap /= 2f;
                    this.HeightBitmap /= 2f;
                }
            }

            // After three failures the method logs and throws instead of returning null.
            if (planImg == null)
            {
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<PlanPresenter>().Error("Can't allocate any resources for plan of " + this.WidthBitmap + " x " + this.HeightBitmap);
                throw new NullReferenceException("Can't allocate any resources to draw plan");
            }

            // 300 dpi is stored in the bitmap; ExportToPdf overrides it for A1 and A0.
            planImg.SetResolution(300, 300);

            using (Graphics canvas = Graphics.FromImage(planImg))
            {
                // The canvas is cleared to white because shapes with the default fill are drawn
                // without a filled interior, leaving the background visible.
                canvas.Clear(Color.White);
                canvas.SmoothingMode = SmoothingMode.AntiAlias;
                canvas.TextContrast = 0;
                canvas.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                canvas.InterpolationMode = InterpolationMode.High;

                this.Paint(canvas, this.Elemente);
            }

            // The cached pens and brushes belong to this painting pass; once they are disposed
            // here, the next PaintPlan builds new ones.
            this.UnloadImageCache();
            return (planImg);
        }

        /// <summary>
        /// Two blocks match when they hold the same number of children and each polygon in the
        /// first has, at the same index, a polygon in the second with exactly equal vertex
        /// coordinates. Children of other kinds, polygon positions and colours are not compared, so
        /// a block holding only texts matches any block with the same child count.
        /// </summary>
        private bool AreSameContent(PlanBlock denkmalSt, PlanBlock denkmalFelder3)
        {
            if (denkmalSt.PlanElements.Count != denkmalFelder3.PlanElements.Count)
            {
                return false;
            }

            for (int i = 0; i < denkmalSt.PlanElements.Count; i++)
            {
                if (denkmalSt.PlanElements[i] is PlanPolygon)
                {
                    if (!(denkmalFelder3.PlanElements[i] is PlanPolygon))
                    {
                        return false;
                    }
                    else
                    {
                        PlanPolygon st = denkmalSt.PlanElements[i] as PlanPolygon;
                        PlanPolygon f = denkmalFelder3.PlanElements[i] as PlanPolygon;

                        if(st.Polygon.Count != f.Polygon.Count)
                        {
                            return false;
                        }

                        for (int j = 0; j < st.Polygon.Count; j++)
                        {
                            var st1 = st.Polygon[j];
                            var f1 = f.Polygon[j];

                            if(st1.X != f1.X)
                            {
                                return false;
                            }

                            if (st1.Y != f1.Y)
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
        /// Gives numbered names to blocks that share a name but differ in polygon content; blocks
        /// whose names already end in a digit are left alone. Trace with three blocks named Pump,
        /// where the first and third match: the first becomes Pump0 and also renames the third to
        /// Pump0, the second becomes Pump1, and the third is then skipped because its name now ends
        /// in 0.
        /// </summary>
        private void AdaptBlockNames(List<PlanBlock> dffs)
        {
            var aaa = dffs.Select(a => a.BlockName).Distinct();

            List<string> bbb = new List<string>();
            bbb.AddRange(aaa);

            foreach (var a in bbb)
            {
                var nsa11 = dffs.Where(z => z.BlockName == a);

                List<PlanBlock> nsa12 = new List<PlanBlock>();
                nsa12.AddRange(nsa11);


                // A name used by only one block keeps its name.
                if (nsa12.Count() == 1)
                {
                    continue;
                }

                int index = 0;

                for (int i = 0; i < nsa12.Count(); i++)
                {

                    PlanBlock l1 = nsa12.ElementAt(i);

                    // If Convert.ToInt16 succeeds on the last character, the name already ends in
                    // a digit, which marks the block as numbered and skips it; the exception path
                    // does the renaming.
                    string kol = l1.BlockName.Substring(l1.BlockName.Length - 1, 1);

                    try
                    {
                        Convert.ToInt16(kol);

                        continue;
                    }
                    catch (Exception)
                    {
                        // index grows only when a block is renamed here, so suffixes run 0, 1, 2
                        // in the order in which each distinct content first appears.
                        l1.BlockName = a + index.ToString();

                        for (int j = i + 1; j < nsa12.Count(); j++)
                        {
                            PlanBlock l2 = nsa12.ElementAt(j);

                            bool areSameContent = AreSameContent(l1, l2);
                            if (areSameContent)
                            {
                                nsa12.ElementAt(j).BlockName = a + index.ToString();
                            }
                        }

                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Flips a Y value from plan coordinates, where Y grows upward, to bitmap coordinates,
        /// where it grows downward. With a height of 840, Y 100 becomes 740, and values above the
        /// height clamp to 0.
        /// </summary>
        private float ToDrawCoordinate(float alsavexY)
        {
            return (Math.Max(0, this.HeightBitmap - alsavexY));
        }

        /// <summary>
        /// Paper setting 0 is A4, 1 is A3, 2 is A2, 3 is A1, and any other value is A0.
        /// </summary>
        private PageSize NormPaperSize()
        {
            if (this.EinstellungenSchaltplan.Data.PaperSize == 0)
            {
                return (PageSize.A4);
            }

            if (this.EinstellungenSchaltplan.Data.PaperSize == 1)
            {
                return (PageSize.A3);
            }

            if (this.EinstellungenSchaltplan.Data.PaperSize == 2)
            {
                return (PageSize.A2);
            }

            if (this.EinstellungenSchaltplan.Data.PaperSize == 3)
            {
                return (PageSize.A1);
            }

            return (PageSize.A0);
        }

        /// <summary>
        /// Draws each element according to its kind and recurses into blocks. PenWidth is shared
        /// state: it is set before each polygon and block and read by GetPen, so a child circle
        /// uses whatever width the last polygon or block set.
        /// </summary>
        private void Paint(Graphics graphics, IEnumerable<PlanElement> elements)
        {
            foreach (PlanElement element in elements)
            {
                if (element is PlanPolygon planPolygon)
                {
                    if (this.Type == PlanType.Strangplan && element.Layer.Name == "0-Standard")
                    {
                        this.PenWidth = 3;
                    }
                    else
                    {
                        this.PenWidth = 1;
                    }

                    this.DrawPolygon(graphics, planPolygon);
                }

                if (element is PlanText planText)
                {
                    this.DrawText(graphics, planText);
                }

                if (element is PlanCircle planCircle)
                {
                    this.DrawCircle(graphics, planCircle, this.FillColorDefault);
                }

                if (element is PlanBlock planBlock)
                {
                    // The block's position is added into each child's OrtsVector so children are
                    // drawn relative to the block. The change stays in the elements, and nested
                    // blocks accumulate offsets level by level; painting the same list again would
                    // add the offset a second time.
                    foreach (PlanElement item in planBlock.PlanElements)
                    {
                        item.OrtsVector += planBlock.OrtsVector;
                    }

                    // Width 2 reaches the child circles of a LayerView block in a Strangplan;
                    // child polygons set their own width of 1 or 3.
                    if(this.Type == PlanType.Strangplan && planBlock.BlockName == "LayerView")
                    {
                        this.PenWidth = 2;
                    }
                    else
                    {
                        this.PenWidth = 1;
                    }

                    this.Paint(graphics, planBlock.PlanElements);
                }
            }
        }

        /// <summary>
        /// Draws the ellipse in the box given by OrtsVector and Dimension. The top edge is
        /// OrtsVector.Y plus the height, flipped, because GDI+ expects the upper-left corner. A
        /// fill equal to colorDefault is swapped for a transparent brush, so only the outline
        /// shows.
        /// </summary>
        private void DrawCircle(Graphics graphics, PlanCircle element, Color colorDefault)
        {
            Pen edgePen = GetPen(element.LineColor, PlanLineTypes.SolidLine);
            SolidBrush fillBrush = this.GetBrush(element.FillColor);

            if (element.FillColor == colorDefault)
            {
                fillBrush = this.GetBrush(Color.Transparent);
            }
            
            graphics.FillEllipse(fillBrush, element.OrtsVector.X, this.ToDrawCoordinate(element.OrtsVector.Y + element.Dimension.Y), element.Dimension.X, element.Dimension.Y);
            graphics.DrawEllipse(edgePen, element.OrtsVector.X, this.ToDrawCoordinate(element.OrtsVector.Y + element.Dimension.Y), element.Dimension.X, element.Dimension.Y);
        }

        /// <summary>
        /// Brush cache keyed by colour, filled by GetBrush and emptied by UnloadImageCache.
        /// </summary>
        private readonly List<SolidBrush> _blocks;

        /// <summary>
        /// Pen cache keyed by colour, dash style and width, filled by GetPen and emptied by
        /// UnloadImageCache.
        /// </summary>
        private readonly List<Pen> _pens;

        /// <summary>
        /// Returns a cached pen that matches the colour, the dash style and the width within 0.1,
        /// or creates and caches a new one. SmallLine uses half of PenWidth, so a width of 1 gives
        /// 0.5. Dashed and dotted pens get dash patterns of 3 and 1.5, which GDI+ measures in
        /// multiples of the pen width.
        /// </summary>
        private Pen GetPen(Color anCl, PlanLineTypes anPenStyle)
        {
            DashStyle ds = DashStyle.Solid;
            if (anPenStyle == PlanLineTypes.DashedLine)
                ds = DashStyle.Dash;
            if (anPenStyle == PlanLineTypes.DottedLine)
                ds = DashStyle.Dot;

            float anWi = this.PenWidth;
            if (anPenStyle == PlanLineTypes.SmallLine)
                anWi = anWi / 2;

            Pen? anPen = this._pens.Find(candidate => ((candidate.Color == anCl) && (candidate.DashStyle == ds) && (Math.Abs(candidate.Width - anWi) < 0.1)));
            if (anPen == null)
            {
                anPen = new Pen(anCl) { DashStyle = ds, Width = anWi };
                if (ds != DashStyle.Solid)
                {
                    // Dash-Muster für fallende Auflösung vergrössern.
                    float fa = ds == DashStyle.Dot ? 1.5f : 3f;
                    anPen.DashPattern = new float[] { fa, fa };
                }

                this._pens.Add(anPen);
            }

            return anPen;
        }

        /// <summary>
        /// Disposes of every cached pen and brush; pens and brushes returned earlier by GetPen and
        /// GetBrush must not be used afterwards.
        /// </summary>
        private void UnloadImageCache()
        {
            foreach (Pen pen in this._pens)
            {
                pen.Dispose();
            }

            foreach (SolidBrush blo in this._blocks)
            {
                blo.Dispose();
            }

            this._pens.Clear();
            this._blocks.Clear();
        }

        /// <summary>
        /// Returns the cached brush for this colour, or creates and caches a new one.
        /// </summary>
        private SolidBrush GetBrush(Color clr)
        {
            SolidBrush? blo = this._blocks.Find(anBr => (anBr.Color == clr));
            if (blo == null)
            {
                blo = new SolidBrush(clr);
                this._blocks.Add(blo);
            }

            return blo;
        }

        /// <summary>
        /// Vertices are offset by OrtsVector and flipped to bitmap Y. Only a fill other than white
        /// and FillColorDefault gives a filled, closed polygon; otherwise the points are drawn as
        /// an open line, so the shape is closed only when the file repeats the first point at the
        /// end.
        /// </summary>
        private void DrawPolygon(Graphics g, PlanPolygon poly)
        {
            SolidBrush bru = this.GetBrush(poly.FillColor);

            if (poly.FillColor == this.FillColorDefault)
            {
                bru = this.GetBrush(Color.Transparent);
            }

            Pen pen = this.GetPen(poly.LineColor, poly.PlanLineType);

            PointF[] points = new PointF[poly.Polygon.Count];
            float x = poly.OrtsVector.X;
            float y = poly.OrtsVector.Y;
            for (int i = 0; i < poly.Polygon.Count; i++)
            {
                points[i].X = x + poly.Polygon[i].X;
                points[i].Y = this.ToDrawCoordinate(y + poly.Polygon[i].Y);
            }

            if (poly.FillColor != Color.White && poly.FillColor != this.FillColorDefault)
            {
                g.FillPolygon(bru, points);
                g.DrawPolygon(pen, points);
            }
            else
            {
                g.DrawLines(pen, points);
            }
        }

        /// <summary>
        /// Right alignment and any unknown value share the far-aligned format.
        /// </summary>
        private StringFormat ToDrawStringFormat(PlanTextAlignTypes align)
        {
            switch (align)
            {
                case PlanTextAlignTypes.CenterAlign:
                    return this._centerFormat;

                case PlanTextAlignTypes.LeftAlign:
                    return this._leftFormat;

                default:
                    return this._rightFormat;
            }
        }

        /// <summary>
        /// Text uses LineColor for its brush and is laid out in the element's box, flipped the same
        /// way as a circle. Empty text is skipped; otherwise the font is replaced by one sized to
        /// fit the box, and that font stays on the element.
        /// </summary>
        private void DrawText(Graphics g, PlanText ptext)
        {
            SolidBrush bru = this.GetBrush(ptext.LineColor);

            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(ptext.OrtsVector.X,
                this.ToDrawCoordinate(ptext.OrtsVector.Y + ptext.Dimension.Y), ptext.Dimension.X, ptext.Dimension.Y);

            if (ptext.Text != string.Empty)
            {
                ptext.TextFont = FitTextInBox.AdaptSizeOfFont(g, ptext.Dimension.X, ptext.Dimension.Y, ptext.Text);

                g.DrawString(ptext.Text, ptext.TextFont, bru, rect,
                    this.ToDrawStringFormat(ptext.TextAlign));
            }
        }

        #region export

        /// <summary>
        /// Formats shared by all DrawText calls, created once in the constructor and chosen by
        /// ToDrawStringFormat.
        /// </summary>
        private readonly StringFormat _centerFormat;
        private readonly StringFormat _leftFormat;
        private readonly StringFormat _rightFormat;

        /// <summary>
        /// Generates the plan, renders it with its longer side at no more than 1680 pixels, writes
        /// a PNG and opens it through Process.Start. A failure to open the file is ignored, while
        /// failures during rendering or saving propagate.
        /// </summary>
        public void ExportToPng(string fileName, PlanType type)
        {
            new StatisticsTracker().TrackView("UI/Views/Page_Export_SchaltbildExportToPng.aspx");
            this.GeneratePlan(type);

            this.CalculateBitmapSize(1680);
            using (Bitmap bmp = this.PaintPlan())
            {
                bmp.Save(fileName, ImageFormat.Png);
            }

            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Renders the plan to a bitmap sized for the chosen paper and places it as a PNG image on
        /// a single PDF page. The page is landscape when the plan's bounding box is at least as
        /// wide as it is tall, and the millimetre target comes from A4 in that orientation.
        /// </summary>
        public void ExportToPdf(string pdfFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("UI/Views/Page_Export_SchaltbildExportToPdf.aspx");
            this.GeneratePlan(type);

            RectangleF rect = this.Elemente.BoundingBox;
            float aspectRatio = (rect.Width / rect.Height);

            PdfDocument pdf = new PdfDocument();
            PdfPage page = pdf.AddPage();
            page.Size = this.NormPaperSize();

            float targetSeiteWidth = 210f; // Seite ist bei DIN A4 im Hochformat 210 mm breit
            float targetSeiteHeight = 297f;

            if (aspectRatio >= 1.0f) // Im Planformat "Querformat" aufbauen.
            {
                page.Orientation = PageOrientation.Landscape;
                targetSeiteWidth = 297f;
                targetSeiteHeight = 210f;
            }
            else
            {
                page.Orientation = PageOrientation.Portrait;
            }

            // skalierungsFaktor is the smaller of the two factors, so the side that fits the page
            // more tightly decides the scale.
            float breitenFaktor = targetSeiteWidth / rect.Width;
            float höhenFaktor = targetSeiteHeight / rect.Height;
            float skalierungsFaktor = Math.Min(breitenFaktor, höhenFaktor);

            XGraphics xgfx = XGraphics.FromPdfPage(page);
            xgfx.SmoothingMode = XSmoothingMode.AntiAlias;

            // Zeichenauflösung ermitteln
            int dpi = (int)(targetSeiteWidth / 25.4f * 300.0f); // 25.4 mm per inch, 300 dpi
            // The plan's width in pixels: when width limits the plan, this equals NormSize(dpi).
            // When height limits it, the size shrinks by the same ratio so the height fits. The
            // bitmap size is set by the longer side, which for a portrait plan is width / ratio.
            float maxSize = this.NormSize(dpi) / breitenFaktor * skalierungsFaktor;

            // Dividing by the ratio when it is below 1 turns the width target into the longer side
            // that CalculateBitmapSize expects. On A4 with a ratio of 0.5, portrait gives a dpi of
            // 2480, a maxSize of 2480 x 297 / 420 = 1753.7 and a request of 3507.4, which yields a
            // 1754 x 3508 bitmap; with a ratio of 2, landscape gives a dpi of 3507 and a 3507 x
            // 1754 bitmap.
            this.CalculateBitmapSize(maxSize / Math.Min(aspectRatio, 1f));

            using (Bitmap bmp = this.PaintPlan())
            {
                try
                {
                    // For A1 and A0 the stored resolution is lowered to 212 and 150 dpi before the
                    // bitmap is encoded as PNG; other paper sizes keep the 300 dpi set by
                    // PaintPlan.
                    if (this.EinstellungenSchaltplan.Data.PaperSize == 3) //A1
                    {
                        bmp.SetResolution(212, 212);
                    }

                    if (this.EinstellungenSchaltplan.Data.PaperSize == 4) //A0
                    {
                        bmp.SetResolution(150, 150);
                    }

                    // The bitmap passes through a PNG in memory because XImage is loaded from a
                    // stream; it is drawn at the page's top-left corner with no explicit size.
                    MemoryStream ms = new MemoryStream();
                    bmp.Save(ms, ImageFormat.Png);
                    XImage xpng = XImage.FromStream(ms);
                    xgfx.DrawImage(xpng, 0, 0);
                    xpng.Dispose();
                    ms.Dispose();

                    pdf.Save(pdfFileName);
                }
                catch (Exception ex)
                {
                    // A failure here is logged and ends the export without saving or opening the
                    // PDF.
                    this.log.Error("problem with png->pdf conversion", ex);
                    return;
                }
            }

            try
            {
                System.Diagnostics.Process.Start(pdfFileName);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Passes the shared layer list and the generated elements to SvgPlan, together with the
        /// flags that GeneratePlan set for this plan type. The SVG size starts at 1200 and is
        /// scaled by the aspect ratio when the ratio is below 1, so a ratio of 0.5 gives 600.
        /// </summary>
        public void ExportToSvg(string svgFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("UI/Views/Page_Export_SchaltbildExportToSvg.aspx");

            this.GeneratePlan(type);

            PlanModel ret = new PlanModel();
            ret.Layers.AddRange(Layers.List);
            ret.Elements.AddRange(this.Elemente);

            int pixelSvgSize = 1200;


            float aspectRatio = this.Elemente.AspectRatio;
            if (aspectRatio < 1f)
            {
                pixelSvgSize = (int)Math.Ceiling(pixelSvgSize * aspectRatio);
            }

            SvgPlan df = new SvgPlan(pixelSvgSize) { IsBlackAndWhite = this._blackAndWhite, IsWithLabels = this._withLabels };
            df.Project(ret);

            df.SaveFile(svgFileName);

            try
            {
                System.Diagnostics.Process.Start(svgFileName);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Renames repeated top-level block names by content before drawing, then writes a DXF and
        /// opens it only when SaveDxfFile reports success. A Bemassungsplan keeps its file
        /// coordinates and is drawn with 0.5; other plans are first fitted into a 420 x 297 box and
        /// drawn with 0.4.
        /// </summary>
        public void ExportToDxf(string dxfFileName, PlanType type)
        {
            new StatisticsTracker().TrackView("UI/Views/Page_Export_SchaltbildExportToDxf.aspx");
            this.GeneratePlan(type);

            DxfGraphicPainter dgp = new DxfGraphicPainter { ErrorHandler = this.GraphicPainter_ErrorHandler };

            var aaaq = this.Elemente.OfType<PlanBlock>().Select(e => e);

            List<PlanBlock> denkmal = aaaq.ToList();
            this.AdaptBlockNames(denkmal);

            if (type == PlanType.Bemassungsplan)
            {
                dgp.DrawItems(this.Elemente, 0.5f);
            }
            else
            {
                PlanElementOperator.ChangeDimension(new BoundingBox(new Vector3(), new Vector3(420, 297, 0.0f)), this.Elemente, 0f, 0);

                dgp.DrawItems(this.Elemente, 0.4f);
            }

            if (dgp.SaveDxfFile(dxfFileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(dxfFileName);
                }
                catch (Exception)
                { }
            }
        }

        private void GraphicPainter_ErrorHandler(object sender, DxfGenerationErrorArg e)
        {
        }

        #endregion export
    }
}

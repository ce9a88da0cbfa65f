/*
 * Turns three sets of text tables into SankeyNode rows, lays them out as stacked bars with arrows
 * on a WPF Canvas and renders that canvas into a bitmap. UpdateDiagram comes first: it clears
 * earlier state, parses the rows (CreateSankeyData), builds each node's shapes and labels
 * (CreateNodes, CreateNode) and styles the labels, leaving the nodes in _currentSliceNodes.
 * CreateDiagram comes later, once DiagramCanvas has a measured size: it truncates the list where
 * the running Total runs out, computes heights, widths and positions, draws bars and arrows in two
 * passes so arrow tips can be aligned, places the labels and returns the image from
 * CreateRenderTargetBitmap. A main row opens a Part and the sub-rows after it change a running
 * Total, and most bar widths are scaled from the node before by the ratio of their Totals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace SankeyForEnergyBalance
{
    /// <summary>
    /// Holds the node list between UpdateDiagram and CreateDiagram; the drawing methods add their
    /// shapes straight to DiagramCanvas, so the order of calls in CreateDiagram and
    /// AddLinksAndLabels is also the drawing order that CreateRenderTargetBitmap reproduces, later
    /// children covering earlier ones.
    /// </summary>
    public class SankeyDiagramAssist
    {
        // Private Felder für von der Reihenfolge unabhängige Algorithmen
        private List<SankeyNode> _currentSliceNodes;

        /// <summary>
        /// Source of the label styles, the minimum and maximum bar heights, the fallback font
        /// family and the Flaeche value printed in the Part 2 label.
        /// </summary>
        private readonly SankeyDiagram _diagram;
        /// <summary>
        /// Supplies fills: SetNodeBrush for each new node and ColorsUsed for the connector shapes;
        /// the gradient methods cast ColorsUsed(1), (2) and (111) to SolidColorBrush, so those must
        /// be solid brushes.
        /// </summary>
        private readonly SankeyStyleManager _styleManager;

        /// <summary>
        /// Base font size for the label styles; MeasureString falls back to it when a style has no
        /// FontSize setter, and IsStringWithinBoundsTwo counts down from it when a name label is
        /// too wide.
        /// </summary>
        private readonly double _fontSize = 30;
        /// <summary>
        /// Added to most label Top positions; nothing in this class assigns it, so it stays 0 here.
        /// </summary>
        private readonly int _labelHeightAdjustment; // To fix movement dependent on TemplateBinding size changes

        // Eigenschaften
        public Canvas DiagramCanvas { get; set; }

        /// <summary>
        /// Stores the collaborators only; DiagramCanvas must be assigned separately before
        /// CreateDiagram or CreateRenderTargetBitmap, which read its size.
        /// </summary>
        public SankeyDiagramAssist(SankeyDiagram diagram, SankeyStyleManager styleManager)
        {
            _diagram = diagram;
            _styleManager = styleManager;
        }
        // gibt Sankey Diagramm vor
        public void UpdateDiagram(List<List<string[]>> meteoTables, List<List<string[]>> pvTables, List<List<string[]>> wrTables)
        {
            // Clearing first resets the measured-label flags and empties both the canvas and the
            // old node list, so no shapes from an earlier diagram stay behind.
            ClearDiagram();
            var sankeyData = CreateSankeyData(meteoTables, pvTables, wrTables);
            // An empty result arises when the first table of all three inputs has no rows; the
            // node list then stays empty (or null before the first run) and CreateDiagram returns
            // null because fewer than two nodes exist.
            if (!sankeyData.Any())
            {
                return;
            }
            // Styles are applied afterwards because UpdateLabelStyle works on the
            // _currentSliceNodes list that CreateNodes replaces.
            CreateNodes(sankeyData);
            UpdateLabelStyle();
        }
        // Processing
        public List<SankeyNode> CreateSankeyData(List<List<string[]>> meteoTables, List<List<string[]>> pvTables, List<List<string[]>> wrTables)
        {
            // One SankeyNode per input row, none skipped, in input order.
            var datas = new List<SankeyNode>();

            // Only the first table of each input is read, concatenated in the order meteo, PV, WR,
            // so a row's Order is its index in this combined list. Each row needs at least four
            // columns: 0 is the name, 1 the value, 3 the percentage text; column 2 is not read.
            var stringlist = new List<string[]>();
            stringlist.AddRange(meteoTables[0]);
            stringlist.AddRange(pvTables[0]);
            stringlist.AddRange(wrTables[0]);

            // Counts the main rows seen so far; every row takes the current count as its Part, so
            // a main row and the percentage rows after it share one Part. Example: rows main, 5 %,
            // 3 %, main give Parts 1, 1, 1, 2.
            int partCounter = 0;
            // Set when a DCSpeicher row is found in part 7, so that the next row without a
            // percentage is also treated as DCSpeicher instead of opening a new part.
            bool negativeCounter = false;

            for (var i = 0; i < stringlist.Count; i++)
            {
                var data = new SankeyNode { Name = stringlist[i][0] };
                decimal decimalNumber;

                // Column 1 is parsed as decimal with the current culture and then converted to
                // double; a parse error is rethrown as a FormatException carrying the raw text and
                // the row name, with the original exception as inner exception.
                try
                {
                    decimalNumber = decimal.Parse(stringlist[i][1]);
                }
                catch (Exception ex)
                {
                    throw new FormatException($"Failed to parse decimal. String: \"{stringlist[i][1]}\"  at Value: \"{stringlist[i][0]}\" ", ex);
                }

                data.Number = (double)decimalNumber;
                data.DCSpeicher = false;
                // mainpart defaults to false, so a percentage row becomes a sub-row of the part
                // currently open.
                bool mainpart = false;
                string perString = String.Empty;

                // A trailing '%' in column 3 marks a sub-row whose percentage is parsed below; any
                // other text makes the row a candidate main row.
                if (stringlist[i][3].EndsWith("%"))
                {
                    int perLength = stringlist[i][3].Length - 1;
                    perString = stringlist[i][3].Substring(0, perLength - 1).Trim();
                }
                else
                {
                    mainpart = true;

                    // A pending flag from an earlier row turns this row into a DCSpeicher sub-row
                    // and consumes the flag; the check right below can set it again.
                    if (negativeCounter)
                    {
                        data.DCSpeicher = true;
                        negativeCounter = false;
                        mainpart = false;
                    }

                    // While the seventh part is open, a non-percentage row with a value of zero or
                    // below becomes a DCSpeicher sub-row instead of opening part 8, and flags the
                    // next such row too. Because this check follows the one above, a run of
                    // non-positive rows in part 7 all become DCSpeicher rows. Example: after the
                    // seventh main row, values -5 and then 3 (both without %) both become
                    // DCSpeicher rows; the row after them opens part 8.
                    if (data.Number <= 0 && partCounter == 7)
                    {
                        data.DCSpeicher = true;
                        negativeCounter = true;
                        mainpart = false;
                    }
                }

                // Main rows keep perString empty, so TryParse fails and Percentage is not assigned
                // for them; NumberStyles.Any with the current culture also accepts group
                // separators and signs.
                if (double.TryParse(perString, NumberStyles.Any, CultureInfo.CurrentCulture, out double result))
                {
                    data.Percentage = result;
                }

                data.MainPart = mainpart;
                // Order is the row's position in the combined list; later code indexes
                // _currentSliceNodes by Order (Order + 1, Order - 2, up to Order + 3), so Order
                // and list position must stay in step.
                data.Order = i;

                // Incrementing before assigning makes the first main row Part 1; rows before any
                // main row get Part 0.
                if (data.MainPart)
                {
                    partCounter += 1;
                    data.Part = partCounter;
                }
                else
                {
                    data.Part = partCounter;
                }
                datas.Add(data);
            }

            // Runs on the complete list because it reads the row before and the row after a
            // DCSpeicher row.
            FixFalseDCSpeicher(datas);

            return datas;
        }

        /// <summary>
        /// Finds the first DCSpeicher row directly after a main row whose negative value is at
        /// least as large as the main value, caps it at 90 % of that value and moves the removed
        /// amount into the next row, so the pair's sum is unchanged. Example: main 100, DCSpeicher
        /// -120, next -10: tmp is -130, the DCSpeicher row becomes -90 and the next row 90 + (-130)
        /// = -40, still summing to -130.
        /// </summary>
        public void FixFalseDCSpeicher(List<SankeyNode> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                // For lists from CreateSankeyData the first row is never a DCSpeicher row, so the
                // i - 1 lookup is reached only for i of 1 or more; the row at i + 1 must exist.
                if (datas[i].DCSpeicher && datas[i - 1].MainPart && (datas[i].Number * -1) >= datas[i - 1].Number)
                {
                    double tmp = datas[i].Number + datas[i + 1].Number;

                    datas[i].Number = datas[i - 1].Number * -0.9;
                    datas[i + 1].Number = datas[i].Number * -1 + tmp;
                    return; // return für eine Iteration, da so geringste genauigkeitsverlust zur originalen Datei
                    // Und datas[i - 1].Number * -0.9 + datas[i].Number > 0 (Validation)
                }
            }
            return;
        }

        /// <summary>
        /// Replaces _currentSliceNodes with fresh visual nodes, then fills each node's running
        /// Total in list order.
        /// </summary>
        public void CreateNodes(IEnumerable<SankeyNode> datas)
        {
            _currentSliceNodes = new List<SankeyNode>();

            foreach (var data in datas)
            {
                _currentSliceNodes.Add(CreateNode(data));
            }

            // Running total: a main node restarts it at its own Number and each following sub-row
            // adds its signed Number. Example: main 100, then -20 and -30 give Totals 100, 80 and
            // 50; a further row of -10 would give 40.
            double mainPartValue = 0;
            foreach (var node in _currentSliceNodes)
            {
                if (node.MainPart)
                {
                    mainPartValue = node.Number;
                    node.Total = mainPartValue;
                }
                else
                {
                    mainPartValue += node.Number;
                    node.Total = mainPartValue;
                }
            }
        }

        /// <summary>
        /// Builds a new SankeyNode around a Rectangle bar, an arrow Path and three TextBlocks
        /// (name, number, percentage), copies the parsed fields into it and formats the number and
        /// percentage texts with the current culture.
        /// </summary>
        public SankeyNode CreateNode(SankeyNode data)
        {
            // A copy of the current culture's number format drives the 'N' format, which adds
            // group separators and the culture's default number of decimal digits.
            var numberFormat = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

            // TextBlock von Namen
            var label = new TextBlock { Text = data.Name };

            // TextBlock von Numbern
            string str = data.Number.ToString("N", numberFormat);
            var labelNum = new TextBlock { Text = str + " kWh" };

            // Only the main rows of Parts 1 and 2 get the per-square-metre unit; Part 2's text is
            // later reused in the area formula label.
            if ((data.MainPart && data.Part == 1) || (data.MainPart && data.Part == 2))
            {
                labelNum.Text += "/m²";
            }
            // TextBlock von Erfüllungsgrad
            var labelPer = new TextBlock { Text = String.Empty };

            // Nodes kreieren
            var rect = new Rectangle();
            var arrow = new Path();

            var node = new SankeyNode(rect, arrow, label, labelNum, labelPer); // Basic setup von Node

            // The name goes into the Tag of both the bar and the name label; AddNodes reads the
            // bar's Tag for its error message.
            rect.Tag = label.Tag = data.Name;

            // node attribute setzen
            node.Name = data.Name;
            node.NumberLabel = labelNum;
            node.Shift = 0;
            node.MainPart = data.MainPart;
            node.Order = data.Order;
            node.Number = data.Number;
            node.Part = data.Part;
            // Arrowhead starts at (0,0); AddLinksAndLabels treats a Y of 0 as no arrow computed
            // and centres the labels on the bar instead.
            node.Arrowhead = new Point();
            node.DCSpeicher = data.DCSpeicher;                      // DCSpeicher attribute

            // & Label "%" hinzufügen par. Nicht Hauptteil
            if (!data.MainPart)
            {
                // Sub-rows show their percentage instead of a number: the '+' depends on the sign
                // of Number, not of Percentage, and a negative percentage keeps the minus sign
                // from the 'N' format. Example: Percentage 12.5 with Number 40 shows '+12.50%' in
                // a culture with two default decimals.
                node.Percentage = data.Percentage;
                str = data.Percentage.ToString("N", numberFormat);
                node.PercentLabel.Text = str + "%";

                // "Prozent :" Label bei positiver Zahl, "+" hinzufügen
                if (node.Number > 0)
                {
                    node.PercentLabel.Text = "+" + node.PercentLabel.Text;
                }

                // Energieverbräuche & Nennleistungswerte nicht anzeigen
                node.NumberLabel.Text = String.Empty;
            }
            // Main Part Sets
            _styleManager.SetNodeBrush(node);

            return node;
        }
        // Updates der Aussehn und Element Layout
        public void UpdateLabelStyle()
        {
            // Main rows get bold labels and all other rows normal ones at the shared _fontSize;
            // IsStringWithinBoundsTwo may later give a name label a smaller style. There is
            // nothing to style before the first CreateNodes.
            if (_currentSliceNodes == null)
            {
                return;
            }

            foreach (SankeyNode node in _currentSliceNodes)
            {
                if (node.MainPart)
                {
                    var style = _diagram.GetStyleBlackBold(_fontSize);

                    node.Label.Style = style;
                    node.NumberLabel.Style = style;
                    node.PercentLabel.Style = style;
                }
                else
                {
                    var style = _diagram.GetStyleBlackNormal(_fontSize);

                    node.Label.Style = style;
                    node.NumberLabel.Style = style;
                    node.PercentLabel.Style = style;
                }
            }
        }

        //Clear
        public void ClearDiagram()
        {
            // Resets the measured flag on every current node, removes all canvas children and
            // empties the node list in place.
            if (_currentSliceNodes != null)
            {
                foreach (var node in _currentSliceNodes)
                {
                    node.IsLabelSizeMeasured = false;
                }
            }
            ClearDiagramCanvasChildren();

            _currentSliceNodes?.Clear();
        }

        /// <summary>
        /// Does nothing while DiagramCanvas is not assigned.
        /// </summary>
        public void ClearDiagramCanvasChildren()
        {
            DiagramCanvas?.Children.Clear();
            return;
        }

        //Setzen
        public RenderTargetBitmap CreateDiagram()
        {
            // Builds the whole picture from the nodes prepared by UpdateDiagram and returns it as
            // a bitmap, or null when there is nothing to draw.
            ClearDiagramCanvasChildren();

            // Needs at least two nodes and a canvas that has been laid out; ActualWidth and
            // ActualHeight are 0 before the first WPF layout pass, and the caller must handle the
            // null result.
            if (_currentSliceNodes == null || _currentSliceNodes.Count < 2 || DiagramCanvas.ActualHeight <= 0 || DiagramCanvas.ActualWidth <= 0)
            {
                return null;
            }

            // Truncation comes before layout so the removed rows get no height or position.
            KillNullenergie(_currentSliceNodes);

            // The layout returns a new list object, which replaces the field so the drawing steps
            // and the next ClearDiagram work on it.
            _currentSliceNodes = UpdateNodeLayout(_currentSliceNodes, DiagramCanvas.ActualWidth);

            // Bars and the first arrow pass are added before the final arrows and the labels, so
            // text ends up drawn on top.
            AddNodes(_currentSliceNodes);

            return AddLinksAndLabels(_currentSliceNodes);
        }

        // Hilfsfunktionen für Erstellung des Diagrammen
        public RenderTargetBitmap CreateRenderTargetBitmap()
        {

            // Redraws the canvas children by hand into a white 96-dpi bitmap of the canvas size,
            // in child order. Measure and Arrange first refresh each child's RenderSize, which the
            // fallback branch below uses for its rectangles.
            DiagramCanvas.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            DiagramCanvas.Arrange(new Rect(0, 0, (int)DiagramCanvas.ActualWidth, (int)DiagramCanvas.ActualHeight));

            // Hier wird es gemalt
            var bmp = new RenderTargetBitmap((int)DiagramCanvas.ActualWidth, (int)DiagramCanvas.ActualHeight, 96, 96, PixelFormats.Pbgra32);

            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            using (System.Windows.Media.DrawingContext dc = drawingVisual.RenderOpen())
            {
                // Hintergrundfarbe von Grafik auf Weiß einstellen
                dc.DrawRectangle(System.Windows.Media.Brushes.White, null, new Rect(0, 0, DiagramCanvas.ActualWidth, DiagramCanvas.ActualHeight));
                // Texte richtig im Fenster einbinden
                foreach (System.Windows.UIElement child in DiagramCanvas.Children)
                {
                    // Paths with PathGeometry data (arrows, connectors, the black lines) are drawn
                    // directly with their own Fill and a pen built from Stroke and
                    // StrokeThickness; bars, boxes and other elements fall to the VisualBrush
                    // branch.
                    if (child is System.Windows.Shapes.Path path && path.Data is PathGeometry pathGeometry)
                    {
                        //detaillierter Zeichnung
                        var pen = new System.Windows.Media.Pen(path.Stroke, path.StrokeThickness);
                        dc.DrawGeometry(path.Fill, pen, pathGeometry);
                    }
                    else if (child is System.Windows.Controls.TextBlock textBlock)
                    {
                        //Textbnlöcke
                        var formattedText = new System.Windows.Media.FormattedText(
                            textBlock.Text,
                            System.Globalization.CultureInfo.CurrentCulture,
                            System.Windows.FlowDirection.LeftToRight,
                            new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                            textBlock.FontSize,
                            System.Windows.Media.Brushes.Black);

                        // Text is redrawn as FormattedText in black at the TextBlock's Canvas Left
                        // and Top with its font settings; its Foreground brush is not used.
                        var point = new Point(
                            System.Windows.Controls.Canvas.GetLeft(textBlock),
                            System.Windows.Controls.Canvas.GetTop(textBlock)
                            );

                        dc.DrawText(formattedText, point);
                    }
                    else
                    {
                        //pfeil und rechtecke
                        dc.DrawRectangle(new VisualBrush(child), null,
                            new Rect(new Point(
                                System.Windows.Controls.Canvas.GetLeft(child),
                                System.Windows.Controls.Canvas.GetTop(child)),
                                child.RenderSize));
                    }
                }
            }
            // The bitmap receives only this drawing: the white background plus the redrawn
            // children, not the canvas itself.
            bmp.Render(drawingVisual);
            return bmp;
        }

        /// <summary>
        /// Gives every node its starting bar size, recomputes DCSpeicher percentages, splits the
        /// list into parts, scales sub-row heights and stacks all nodes from top to bottom,
        /// returning them in drawing order.
        /// </summary>
        private List<SankeyNode> UpdateNodeLayout(List<SankeyNode> nodes, double panelLength)
        {
            int min = _diagram.MinimumNodeHeight;
            // Every bar starts 45 % of the panel width wide and MinimumNodeHeight tall;
            // UpdateNodeWidth later narrows most of them.
            double sixtylen = panelLength * 0.45;

            foreach (var node in nodes)
            {
                node.Shape.Width = sixtylen;
                node.Shape.Height = min;
            }

            // Add into Dictionary
            var arr = new Dictionary<int, List<SankeyNode>>();
            List<SankeyNode> nodelist = new List<SankeyNode>();
            int maincount = 0;
            double prevtotal = 0;

            // Überprüfe DC Speicher und ändere Percentages zu +/-50% je nach Nennleistung! und für nicht vorherige Vals
            foreach (var node in nodes)
            {
                // prevtotal follows the Total of the latest main node, which the DCSpeicher
                // percentage below is relative to.
                if (node.MainPart)
                {
                    prevtotal = node.Total;
                }
                // Example: Number -30 with prevtotal 60 gives -30 / 60 * 100 / 3 = -16.7; Number
                // -300 with prevtotal 100 gives -100 and is clamped to -50. A nonzero Number with
                // prevtotal 0 gives an infinite value in double arithmetic, which the clamps turn
                // into 50 or -50.
                if (node.DCSpeicher)
                {
                    // Prozentzahlen von Nennleistung von "Anteil an IST-Verbrauch (%)" splitten und auf 50% Max ändern.
                    node.Percentage = node.Number / prevtotal * 100 / 3;
                    if (node.Percentage > 50)
                    {
                        node.Percentage = 50;
                    }
                    if (node.Percentage < -50)
                    {
                        node.Percentage = -50;
                    }
                }
            }
            
            // Groups run from one main node to the next one inclusive, so each inner main node
            // closes one group and opens the next. Example: M1 a b M2 c gives group 0 = [M1, a, b,
            // M2] and group 1 = [M2, c]. A list ending in a main node leaves that node only as the
            // last member of the previous group.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].MainPart && i == 0) // sehr Erste Sektion
                {
                    nodelist.Add(nodes[i]);
                }
                else if (nodes[i].MainPart && i > 0) // Sektionen in Mitte
                {
                    nodelist.Add(nodes[i]);

                    arr.Add(maincount, new List<SankeyNode>(nodelist));
                    nodelist.Clear();
                    maincount++;

                    // The main node is added once more to start the next group.
                    nodelist.Add(nodes[i]);
                }
                else if (i == nodes.Count - 1 && nodes[i].MainPart == false)
                {
                    // Last Section
                    nodelist.Add(nodes[i]);
                    arr.Add(maincount, new List<SankeyNode>(nodelist));
                    break;
                }
                else
                {
                    nodelist.Add(nodes[i]);
                }
            }
            // Erstelle seperate Heights für MainParts und erstelle eine Dictionary Liste als nach Width von PowerGenerated

            var MainParts = new List<SankeyNode>();
            MainParts.Clear();
            // nodelist is reused: it now collects the sub-rows with a nonzero Number, whose
            // heights get scaled; main nodes and zero-valued sub-rows keep the minimum height.
            nodelist.Clear();
            // Pfeilbreitenberechnung Ende = WidthValue, Plattenbreitenbrerechnung Anfang = HeightValue ; Anfang = WidthValue, Ende = HeightValue
            foreach (var node in nodes)
            {
                if (!node.MainPart && node.Number != 0) // füllst die NodeList mit allen abzüge
                {
                    nodelist.Add(node);
                }
                else //Main
                {
                    MainParts.Add(node); // Füllt Liste mit allen MainPart Nodes
                }
            }

            // Skalliere Höhenwerte mit Methode
            ScaleNodeHeight(nodelist, min, MainParts.Count * min + 5 * min, _diagram.MinimumNodeHeight, _diagram.MaximumNodeHeight); 

            // ScaleNodeHeight received (MainParts.Count + 5) * min as the room reserved for
            // fixed-height rows. The scaled nodes are the same objects as in the groups, so the
            // Name lookup swaps each grouped sub-row for the first nodelist node with that Name.
            arr = UpdateDictionaryWithList(arr, nodelist);

            var nodeListFinish = new List<SankeyNode>();
            SankeyNode prevNode = null;
            // Running Y position, starting one minimum height below the top edge.
            double tempheight = min;

            foreach (var part in arr) // Iteriert durch das gesamte Wörterbuch
            {
                List<SankeyNode> Values = part.Value;

                for (int i = 0; i < Values.Count; i++)
                {
                    // From the second group on, the first member is the main node that ended the
                    // previous group; it is already positioned, so it is only replaced by that
                    // same node and skipped.
                    if (i == 0 && prevNode != null) // Nimmt neue Nodes an and setzt amganze als alte node
                    {
                        Values[0] = prevNode;
                    }
                    else
                    {
                        // All three branches place the bar at the left edge (X is 0 because every
                        // width still equals the starting width) and advance Y by the bar height;
                        // they differ only in extra gaps after main rows with a positive Total: 2
                        // * min after Part 2 and 1 * min after Part 6. Example: min 40, a Part 2
                        // main bar of height 40 at Y 120 moves the next bar to 120 + 40 + 80 =
                        // 240.
                        if (Values[i].MainPart && Values[i].Total > 0) // Main part mit Stromverbrauch
                        {
                            Values[i].X = sixtylen - Values[i].Shape.Width;
                            Values[i].Y = tempheight;
                            tempheight = tempheight + Values[i].Shape.Height;
                            // Sets Values[i].Y
                            if (Values[i].MainPart && Values[i].Part == 2) // Brute Energie
                            {
                                tempheight = tempheight + 2 * min;
                            }
                            else if (Values[i].MainPart && Values[i].Part == 6)
                            {
                                tempheight = tempheight + 1 * min;
                            }
                        }
                        else if (Values[i].Number > 0) // Wärmerzeuger, nehme PV-Anlage 
                        {
                            Values[i].X = sixtylen - Values[i].Shape.Width;
                            Values[i].Y = tempheight;
                            tempheight = tempheight + Values[i].Shape.Height;
                        }
                        else
                        {
                            Values[i].X = sixtylen - Values[i].Shape.Width;
                            Values[i].Y = tempheight;
                            tempheight = tempheight + Values[i].Shape.Height;
                        }
                        nodeListFinish.Add(Values[i]);
                    }

                    // The group's last node is remembered so the next group can skip its duplicate
                    // first entry.
                    if (i == Values.Count - 1) // Beginnt mit neuer node
                    {
                        prevNode = Values[i];
                    }

                }
            }
            // Each node appears once, in group order; UpdateNodeWidth later sets the final X for
            // nodes from Part 4 on.
            return nodeListFinish;
        }

        /// <summary>
        /// Shares the free canvas height among the sub-rows by the spread of their absolute
        /// percentages: the smallest gets only avgHeight / 2 and the others grow with their
        /// distance from it. With two rows or fewer, or no free height, all heights stay as they
        /// are.
        /// </summary>
        private void ScaleNodeHeight(List<SankeyNode> nodeList, double avgHeight, double mainpartsHeight, int min, int max)
        {
            // Bestimmt verfügbare höhe für skallierung
            double avgNumbers = (avgHeight * nodeList.Count) / 2; // geschätzte Heights "Size"
            // Free height = canvas height minus the reserved main-row height minus half an average
            // height per row. Example: canvas 1000, avgHeight 20, three rows, reserve 180: 1000 -
            // 180 - 30 = 790.
            double heightInt = DiagramCanvas.ActualHeight - mainpartsHeight - avgNumbers; // Verfügbare Height für die Diagramm

            if (heightInt <= 0)
            {
                return;
            }

            // Wenn mehr als 2 PowerGenerated Wörter gibt - Setze höhen für die Werten ein
            if (nodeList.Count > 2)
            {
                var ints = new List<int>();

                var pervalues = new List<double>(); // Speicherliste von absoluten Prozentwerten
                for (int i = 0; i < nodeList.Count; i++)
                {
                    pervalues.Add(Math.Abs(nodeList[i].Percentage));
                }

                // Absolute percentages are mapped onto 0 .. max - min. Example: percentages 10,
                // 20, 50 with min 20 and max 100 give factor 80 / 40 = 2 and whole-number raw
                // values 0, 20, 80 (intSum 100).
                double pervaluesMax = pervalues.Max();
                double pervaluesMin = pervalues.Min();

                // If every percentage is equal, the factor is 0, so every row gets the same height.
                double scalingFactor = pervaluesMax > pervaluesMin ? (max - min) / (pervaluesMax - pervaluesMin) : 0; // gibt faktor vor, um Zahliste an gegebene Berechnungen anzupassen

                double intSum = 0; // leichte Optimierung, statt sum(scl) kalkulieren wir für O(n) diese wert mit
                foreach (var per in pervalues)
                {
                    int tmpVal = (int)(scalingFactor * (per - pervaluesMin));

                    ints.Add(tmpVal);
                    intSum += tmpVal;
                }

                // Rescales the raw values so they add up to the free height, truncating to whole
                // pixels; with the example's 790 the factor is 7.9 and the values become 0, 158,
                // 632. When every raw value is 0 the factor is 0.
                double scl = intSum > 0 ? heightInt / intSum : 0;

                for (int i = 0; i < ints.Count; i++)
                {
                    ints[i] = (int)(ints[i] * scl);
                }

                // Adds half an average height to each value, so the example ends at 10, 168, 642,
                // together 820 = 790 + 30, the free height plus the reserve taken off for these
                // rows.
                for (int i = 0; i < ints.Count; i++)
                {
                    ints[i] += (int)(avgHeight / 2);
                }

                // setze Heights für  Rectangles ein
                for (int i = 0; i < pervalues.Count; i++)
                {
                    // Heights are written back in nodeList order, which matches pervalues and
                    // ints.
                    nodeList[i].Shape.Height = ints[i];
                }
            }

        }

        /// <summary>
        /// Replaces, in every group list, each node that has a same-named node in zwList with that
        /// zwList node; the dictionary and its lists are changed in place and the same dictionary
        /// is returned.
        /// </summary>
        public Dictionary<int, List<SankeyNode>> UpdateDictionaryWithList(Dictionary<int, List<SankeyNode>> mainParts, List<SankeyNode> zwList)
        {
            // Holt sich die Nodes des ZwList im mainParts dict und updated es zur neueste Version von ZwList
            foreach (var pair in mainParts.ToList())
            {
                // Iterating a ToList copy lets the loop assign mainParts[key] without changing the
                // collection being enumerated.
                int key = pair.Key;
                List<SankeyNode> value = pair.Value;
                var updatedZwList = zwList;
                mainParts[key] = UpdateNodesList(value, updatedZwList);
            }
            return mainParts;
        }

        /// <summary>
        /// Linear search by Name for every old node, so the cost is old count times new count;
        /// nodes without a match, such as main nodes, stay, and with duplicate names the first
        /// match in newNodes wins.
        /// </summary>
        public List<SankeyNode> UpdateNodesList(List<SankeyNode> oldNodes, List<SankeyNode> newNodes)
        {
            for (int i = 0; i < oldNodes.Count; i++)
            {
                SankeyNode node = oldNodes[i];
                SankeyNode updatedNode = newNodes.FirstOrDefault(n => n.Name == node.Name);

                if (updatedNode != null) // Wenn es eine aktualiertment, gebe diese weiter
                {
                    oldNodes[i] = updatedNode; // Update die alten nodes mit der neuesten Elem
                }
            }
            return oldNodes;
        }

        /// <summary>
        /// Sets final widths and X positions, runs DrawLink once per node so each Arrowhead is
        /// known, adds the bars to the canvas and then computes the arrow shifts; the arrow paths
        /// are added later by AddLinksAndLabels, which calls DrawLink again with those shifts.
        /// </summary>
        public void AddNodes(List<SankeyNode> _currentSliceNodes)
        {
            // Widths must be final before DrawLink, which derives every arrow point from
            // Shape.Width and Total.
            UpdateNodeWidth(_currentSliceNodes);

            foreach (var node in _currentSliceNodes)
            {
                DrawLink(node);

                // The bar's Canvas position comes from the layout; nodes from Part 4 on have X 100
                // from UpdateNodeWidth.
                Canvas.SetTop(node.Shape, node.Y);
                Canvas.SetLeft(node.Shape, node.X);

                // Wenn Zeileelement und nicht das Letzte
                if (!(node.Part == 3 && _currentSliceNodes[node.Order + 1].Part == 4) && node != _currentSliceNodes[_currentSliceNodes.Count - 1])
                {
                    // No bar is added for a Part 3 node directly followed by a Part 4 node, nor
                    // for the last node in the list. WPF throws when an element that already has a
                    // parent is added again; that error is rethrown naming the bar's Tag.
                    try
                    {
                        DiagramCanvas.Children.Add(node.Shape);
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException($"{node.Shape.Tag} is already part of collection", ex);
                    }
                }
            }
            // Graph Orderung
            UpdateArrowShift(_currentSliceNodes);
        }

        /// <summary>
        /// Cuts the list after the point where the energy runs out, in place. The first index in
        /// list order that meets either case decides: a main Part 2 node with a Total of at most
        /// 0.1, or else a node with a Total of 0 or below that is not a DCSpeicher row.
        /// </summary>
        public void KillNullenergie(List<SankeyNode> nodes)
        {
            bool testcompleted = false;
            int kmplindex = nodes.Count;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Part == 2 && nodes[i].MainPart && nodes[i].Total <= 0.1) // Elektrische Energiebedarfe
                {
                    // Walks back from the Part 2 node; i falls in step with j, so when a node with
                    // Total above 0.1 is found, i equals j and the cut keeps that node and the one
                    // after it. Example: Totals 50, 30, 0, 0, 20 with the third a Part 2 main keep
                    // the first three. If no node down to index 1 has a Total above 0.1, nothing
                    // is removed.
                    for (int j = i; j > 0; j--)
                    {
                        if (nodes[j].Total <= 0.1) // wenn Abfallart hier davor 0 ist ...
                        {
                            i--;
                        }
                        else
                        {
                            testcompleted = true;
                            kmplindex = i + 1;
                            break;
                        }
                    }
                    break;
                }
                else if (nodes[i].Total <= 0 && !nodes[i].DCSpeicher)
                {
                    // Example: Totals 100, 60, 0, 20 keep the first three rows; the row at the
                    // zero point stays and only the rows after it go.
                    testcompleted = true;
                    kmplindex = i;
                    break;
                }
            }

            if (testcompleted) // Löscht Zeile und alles danach
            {
                // Removal starts after kmplindex; when kmplindex is the last index the count is 0
                // and nothing is removed.
                nodes.RemoveRange(kmplindex + 1, nodes.Count - kmplindex - 1);
            }
        }

        /// <summary>
        /// Each node takes its predecessor's X and, in most cases, a width scaled by its Total
        /// relative to the predecessor's Total, so bar width follows the running energy. The first
        /// node keeps its starting width, a main Part 3 node copies the width before it, and a main
        /// Part 4 node keeps its starting width, restarting the scaling. Example: starting width
        /// 450 and Totals 100, 80, 50 give widths 450, 360, 225.
        /// </summary>
        public void UpdateNodeWidth(List<SankeyNode> nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].MainPart && i > 0)
                {
                    nodes[i].X = nodes[i - 1].X;

                    if (nodes[i].Part == 3)
                    {
                        nodes[i].Shape.Width = nodes[i - 1].Shape.Width;
                    }
                    else if (nodes[i].Part != 4)
                    {
                        nodes[i].Shape.Width = Math.Abs(nodes[i - 1].Shape.Width * (nodes[i].Total / nodes[i - 1].Total));
                    }
                }
                else if (!nodes[i].MainPart && i > 0)
                {
                    nodes[i].X = nodes[i - 1].X;
                    nodes[i].Shape.Width = Math.Abs(nodes[i - 1].Shape.Width * (nodes[i].Total / nodes[i - 1].Total));
                }
                // ab Part 4 X auf 100 setzen
                if (nodes[i].Part >= 4)
                {
                    // Nodes from Part 4 on are moved to X = 100 whatever X they took over above.
                    nodes[i].X = 100;
                }
            }
        }

        /// <summary>
        /// Sets each sub-row's Shift so arrow tips line up in columns: one at the furthest tip
        /// among the Part 1 sub-rows, used for the sub-rows up to the first main Part 3 node, and
        /// one at the furthest tip among the sub-rows from Part 4 on. Arrowhead values come from
        /// the DrawLink calls in AddNodes; DrawLink adds Shift to the tip position on its next
        /// call.
        /// </summary>
        public void UpdateArrowShift(List<SankeyNode> nodes)
        {
            //Messung für shift
            double AngleMaxXElectric_PV = 0;
            foreach (var node in nodes)
            {
                // The maximum collects Part 1 sub-rows only; they come before the first main Part
                // 3 node in list order, so all of them are seen before the shift loop runs.
                if (!node.MainPart && node.Part == 1) // Elektrische Energie abzüge Shift Berechnung
                {
                    if (node.Arrowhead.X > AngleMaxXElectric_PV)
                    {
                        AngleMaxXElectric_PV = node.Arrowhead.X;
                    }
                }
                if (node.MainPart && node.Part == 3) // shift die positiven Pfeilabzüge
                {
                    // Indexes by position up to Order + 2 and looks one node ahead; a sub-row gets
                    // the difference to the maximum, which is negative for a tip already further
                    // right, for example a Part 2 sub-row. Sub-rows followed by a main Part 4 node
                    // are only moved right. Example: tips at 500, 560 and 530 give shifts 60, 0
                    // and 30.
                    for (int i = 0; i < node.Order + 3; i++)
                    {
                        if (nodes[i].MainPart == false && nodes[i + 1].Part != 4)
                        {
                            nodes[i].Shift = AngleMaxXElectric_PV - nodes[i].Arrowhead.X;
                        }
                        if (!nodes[i].MainPart && nodes[i + 1].Part == 4 && nodes[i + 1].MainPart)
                        {

                            if (nodes[i].Arrowhead.X < AngleMaxXElectric_PV)
                            {
                                nodes[i].Shift = AngleMaxXElectric_PV - nodes[i].Arrowhead.X;
                            }

                        }
                    }
                    // Only the first main Part 3 node triggers this pass.
                    break;
                }
            }

            // Second column: the maximum restarts for the sub-rows from Part 4 on, and all their
            // tips are aligned to it.
            AngleMaxXElectric_PV = 0;
            foreach (var node in nodes)
            {
                if (node.MainPart != true && node.Part >= 4)
                {
                    if (node.Arrowhead.X > AngleMaxXElectric_PV)
                    {
                        AngleMaxXElectric_PV = node.Arrowhead.X;
                    }
                }
            }

            foreach (var node in nodes)
            {
                if (node.MainPart != true && node.Part >= 4)
                {
                    node.Shift = AngleMaxXElectric_PV - node.Arrowhead.X;
                }
            }
        }

        /// <summary>
        /// Adds the final arrows and connector shapes, measures and places all labels, then renders
        /// the canvas. The label columns come from the furthest arrow tip and the widest percentage
        /// text: names start at one common Left, percentages end 30 px to the left of it.
        /// </summary>
        public RenderTargetBitmap AddLinksAndLabels(List<SankeyNode> _currentNodes)
        {
            //Maxwert von der pfeillänge
            double MaxXArrow = 0;
            double MaxValueWidthPLabel = 0;

            foreach (var node in _currentNodes)
            {
                // DrawLink runs again here so the arrow geometry now includes the Shift values
                // from UpdateArrowShift.
                DiagramCanvas.Children.Add(DrawLink(node).ArrowPath); // Pfeil darstellen

                //Nachprüfung von den Pfeilen
                if (node.MainPart && node.Part == 4) // Global zu Nennleistung Pfeil
                {
                    // For a main Part 4 node the node two positions earlier by Order supplies the
                    // band, the gradient block and the arrow that join the two parts; Order must
                    // still match list positions.
                    DiagramCanvas.Children.Add(DrawGlobalToNennenergie(_currentNodes[node.Order - 2], node));
                    DiagramCanvas.Children.Add(ZoomThreeDPath(_currentNodes[node.Order - 2], node));
                    DiagramCanvas.Children.Add(ZoomArrow(_currentNodes[node.Order - 2], node));
                }
                // DrawPointyEnd is used only when the list ends with a main node.
                if (_currentNodes[_currentNodes.Count - 1].MainPart) // Allerlätzer Pfeil
                {
                    DiagramCanvas.Children.Add(DrawPointyEnd(_currentNodes[_currentNodes.Count - 1]));
                }

                // The furthest tip X and the widest percentage text, measured in the normal style,
                // feed CalculateTextDistance.
                if (node.Arrowhead.X > MaxXArrow)
                {
                    MaxXArrow = node.Arrowhead.X;
                }

                System.Windows.Size StringLength = MeasureString(node.PercentLabel.Text, _diagram.GetStyleBlackNormal(_fontSize), System.Globalization.CultureInfo.CurrentCulture);
                if (StringLength.Width > MaxValueWidthPLabel)
                {
                    StringLength = MeasureString(node.PercentLabel.Text, _diagram.GetStyleBlackNormal(_fontSize), System.Globalization.CultureInfo.CurrentCulture);
                    MaxValueWidthPLabel = StringLength.Width;
                }
            }
            // Labels kreieren
            foreach (var node in _currentNodes)
            {
                // Every label is measured before CalculateTextDistance, which needs the LabelWidth
                // of all nodes and may shrink some of them.
                MeasureNodeLabel(node);
                node.IsLabelSizeMeasured = true;
            }
            // Sets Canvas.Setleft Attribute
            double textDistance = CalculateTextDistance(_currentNodes, MaxXArrow, MaxValueWidthPLabel);
            // Label with updated attribute
            foreach (var node in _currentNodes)
            {
                // Nodes are normally measured by the loop above already; this only measures a node
                // that is not.
                if (!node.IsLabelSizeMeasured)
                {
                    MeasureNodeLabel(node);
                    node.IsLabelSizeMeasured = true;
                }

                // Clearing all four attached positions first means a label that a branch below
                // does not position keeps no coordinates from an earlier render.
                Canvas.SetLeft(node.Label, Double.NaN);
                Canvas.SetRight(node.Label, Double.NaN);
                Canvas.SetTop(node.Label, Double.NaN);
                Canvas.SetBottom(node.Label, Double.NaN);

                Canvas.SetLeft(node.PercentLabel, Double.NaN);
                Canvas.SetRight(node.PercentLabel, Double.NaN);
                Canvas.SetTop(node.PercentLabel, Double.NaN);
                Canvas.SetBottom(node.PercentLabel, Double.NaN);

                Canvas.SetLeft(node.NumberLabel, Double.NaN);
                Canvas.SetRight(node.NumberLabel, Double.NaN);
                Canvas.SetTop(node.NumberLabel, Double.NaN);
                Canvas.SetBottom(node.NumberLabel, Double.NaN);


                // Optimum TextDis ist 30px vom PLabel
                double textDistanceOptimum = textDistance - 30;
                // MainParts
                if (node.MainPart)
                { //sets label pos for MainParts (Labels, Numberlabels und kleiner zusätzlicher Mittelblock)
                    // The number text is centred on the bar and surrounded by a box 1.2 times the
                    // text width and 80 % of the bar height; two black lines join the box to the
                    // bar edges at mid-height. Example: bar at X 0, width 400, text width 100: the
                    // text starts at 150, the box spans 140 to 260, and the lines run 0 to 140 and
                    // 260 to 400.
                    System.Windows.Size StringLengthBold = MeasureString(node.NumberLabel.Text, _diagram.GetStyleBlackBold(_fontSize), System.Globalization.CultureInfo.CurrentCulture);

                    // Kreiert das Shape
                    Rectangle addedblock = new Rectangle
                    {
                        Width = StringLengthBold.Width * 1.2,
                        Height = node.Shape.Height * 0.8,
                        Fill = System.Windows.Media.Brushes.Transparent,
                        Stroke = System.Windows.Media.Brushes.Black,
                        StrokeThickness = 2
                    };

                    // Main-node names start at the common text column and are centred vertically
                    // on the bar.
                    Canvas.SetLeft(node.Label, textDistance); //Außländige links
                    Canvas.SetTop(node.Label, node.Y + (node.Shape.Height / 2) - (node.LabelHeight / 2) + _labelHeightAdjustment);
                    Canvas.SetLeft(node.NumberLabel, node.X + (node.Shape.Width / 2) - (StringLengthBold.Width / 2)); // Übren mittel von shape
                    Canvas.SetLeft(addedblock, node.X + (node.Shape.Width / 2) - (StringLengthBold.Width / 2) - (StringLengthBold.Width * 0.1)); // Blockabsetzung von Links
                    // The number text is centred vertically and then moved 3 px down.
                    Canvas.SetTop(node.NumberLabel, node.Y + (node.Shape.Height / 2) - (StringLengthBold.Height / 2) + 3); // Wir schränken die Höhe von den Nodes auf 6/8 shapeheight ein
                    Canvas.SetTop(addedblock, node.Y + (node.Shape.Height * 0.1)); // Kastenverschiebung von Oben

                    DiagramCanvas.Children.Add(addedblock);
                    // For the last node both lines stop W / 8 + 3 short of the bar's outer edges.
                    DiagramCanvas.Children.Add(DrawBlackLineLeft(node, (node.X + (node.Shape.Width / 2) - (StringLengthBold.Width / 2) - (StringLengthBold.Width * 0.1)), _currentSliceNodes[_currentSliceNodes.Count - 1] == node)); // Zweiter Finale Linie fängt aus links von Kasten an bis sie das Text erreicht
                    DiagramCanvas.Children.Add(DrawBlackLineRight(node, (node.X + (node.Shape.Width / 2) - (StringLengthBold.Width / 2) + (StringLengthBold.Width * 1.1)), _currentSliceNodes[_currentSliceNodes.Count - 1] == node));

                    // The Part 2 main node's percentage label is reused for the area formula
                    // 'number text * Flaeche m² = next number kWh', with the area at three
                    // decimals, centred on the bar and halfway between its bottom and the next
                    // node's top.
                    if (node.MainPart && node.Part == 2 && _currentSliceNodes.Count > node.Order + 1) // Brutto Energieverbrauch zu Fläche Information
                    {
                        var numberFormat = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
                        node.PercentLabel.Text = node.NumberLabel.Text + " * " + _diagram.Flaeche.ToString("N3", numberFormat) + " m² = " + _currentSliceNodes[node.Order + 1].Number.ToString("N", numberFormat) + " kWh";
                        System.Windows.Size stringl = MeasureString(node.PercentLabel.Text, _diagram.GetStyleBlackBold(_fontSize), System.Globalization.CultureInfo.CurrentCulture);

                        Canvas.SetLeft(node.PercentLabel, node.X + (node.Shape.Width / 2) - (stringl.Width / 2)); //horizontals Center auf Hauptteil
                        Canvas.SetTop(node.PercentLabel, ((node.Y + node.Shape.Height + _currentSliceNodes[node.Order + 1].Y) / 2) - (node.LabelHeight / 2)); // positioniere es zwischen Brutto und Nalle Energie
                    }

                    // A main node with Total 0 also gets its percentage label's Left,
                    // right-aligned in the percentage column.
                    if (node.MainPart && node.Total == 0) // Keine elektrische Energiebedarfe
                    {
                        Canvas.SetLeft(node.PercentLabel, textDistanceOptimum - node.PercentLabelWidth);
                    }
                }
                // Abweichende Beläge: SONST
                else if (!node.MainPart)
                {
                    // DCSpeicher rows place only their name, at the arrow tip's height; their
                    // percentage label keeps no position here.
                    if (node.DCSpeicher == true)
                    {
                        Canvas.SetLeft(node.Label, textDistance);
                        Canvas.SetTop(node.Label, node.Arrowhead.Y - node.PercentLabelHeight / 2 + _labelHeightAdjustment);
                        // A tip Y of 0 means DrawLink built no arrow for the node, so the name is
                        // centred on the bar instead.
                        if (node.Arrowhead.Y == 0)
                        {
                            Canvas.SetTop(node.Label, node.Y + (node.Shape.Height / 2) - (node.PercentLabelHeight / 2) + _labelHeightAdjustment);
                        }
                    }
                    else if (node.Part >= 0)
                    {
                        // Other sub-rows: the name at the text column and the percentage
                        // right-aligned to end 30 px left of it, both centred on the arrow tip's
                        // height.
                        Canvas.SetLeft(node.Label, textDistance);
                        Canvas.SetLeft(node.PercentLabel, textDistanceOptimum - node.PercentLabelWidth);

                        Canvas.SetTop(node.Label, node.Arrowhead.Y - (node.LabelHeight * 0.5) + _labelHeightAdjustment);
                        Canvas.SetTop(node.PercentLabel, node.Arrowhead.Y - (node.PercentLabelHeight * 0.5) + _labelHeightAdjustment);
                        // Same bar-centre fallback as for DCSpeicher rows, applied to both labels.
                        if (node.Arrowhead.Y == 0)
                        {
                            Canvas.SetTop(node.Label, node.Y + (node.Shape.Height / 2) - (node.LabelHeight * 0.5) + _labelHeightAdjustment);
                            Canvas.SetTop(node.PercentLabel, node.Y + (node.Shape.Height / 2) - (node.PercentLabelHeight * 0.5) + _labelHeightAdjustment);
                        }
                    }
                }
                // All three labels are added for every node after the shapes, so text is drawn on
                // top; CreateRenderTargetBitmap draws them at their Canvas Left and Top.
                DiagramCanvas.Children.Add(node.NumberLabel);
                DiagramCanvas.Children.Add(node.PercentLabel);
                DiagramCanvas.Children.Add(node.Label);
            }
            return CreateRenderTargetBitmap();
        }

        //Create Arrows
        private SankeyNode DrawLink(SankeyNode node)
        {
            // Vordefinierte punkte für den Pfeil
            Point StartPoint = new Point();
            // Builds the arrow outline of one sub-row as one figure: two straight runs, a Bezier
            // bend out to the tip, the tip, and a Bezier back, stored in ArrowPath with the tip
            // recorded in Arrowhead. Negative sub-rows leave from the bar's right end, positive
            // ones are drawn over a white patch on the bar's right part; main nodes, sub-rows with
            // Number 0 and a negative row at Order 0 keep every point at (0,0), so their path has
            // no area and Arrowhead stays as it was.
            Point Pkt2 = new Point();
            Point Pkt3 = new Point();
            Point Pkt4 = new Point();
            Point Pkt5 = new Point();
            Point Pkt6 = new Point();
            Point Pkt7 = new Point();
            Point Pkt8 = new Point();
            Point Pkt9 = new Point();
            Point Pkt10 = new Point();
            Point Pkt11 = new Point();
            Point Pkt12 = new Point();

            bool FindMik = false;

            PathGeometry pathGeometry;
            if (!node.MainPart && node.Number < 0 && node.Order > 0) // nicht Hauptteil und negativer Energieverlust
            {
                // Shift from UpdateArrowShift pushes the tip to the right.
                double num = node.Shift;
                StartPoint.X = node.X + node.Shape.Width;
                StartPoint.Y = node.Y;

                if (node.Total != 0)
                {
                    // The arrow base spans the part of the previous, wider bar that this row
                    // removes: with width 300, Total 80 and Number -20, (80 + 20) / 80 = 1.25 puts
                    // Pkt3 375 from X, 75 past the bar end.
                    Pkt3.X = node.X + ((node.Shape.Width) * (node.Total - node.Number) / node.Total);
                }
                else
                {
                    Pkt3.X = _currentSliceNodes[node.Order - 2].Shape.Width + node.X; // Gehe zur letzten Main Part
                }

                Pkt3.Y = node.Y;


                // Pfeillänge
                double len = Pkt3.X - StartPoint.X;
                // The arrow thickness len starts as the base width and is capped so twice len
                // stays within 70 % of the bar height. Example: len 75 and height 150: 150 > 105,
                // so len becomes 150 * 0.7 / 2 - 2 = 50.5.
                if (2 * len > node.Shape.Height * 0.7)
                {
                    len = node.Shape.Height * 0.7 / 2 - 2;
                }

                //Vordefinierte punkte für den Pfeil
                Pkt2.X = Pkt3.X;
                Pkt2.Y = Pkt3.Y;

                Pkt5.X = Pkt3.X + 2 * len + num; // spitze Ecke von Pfeil Speicherwert zuweisen
                // If Pkt5.X + len / 2 reaches beyond the canvas width minus 700, the compact form
                // is used: the tip sits only a quarter len past the base and len becomes half the
                // bar height minus 100.
                if ((Pkt5.X + (len / 2)) > DiagramCanvas.ActualWidth - 700)
                {
                    FindMik = true;
                    Pkt5.X = Pkt3.X + len / 4 + num;
                    len = node.Shape.Height / 2 - 100;
                }
                Pkt5.Y = node.Y + len / 2;

                Pkt4.X = Pkt3.X;
                Pkt4.Y = node.Y + len / 2;

                Pkt6.X = Pkt4.X;
                Pkt6.Y = Pkt4.Y;

                Pkt7.X = Pkt5.X + len / 2; //Spitze links
                Pkt7.Y = node.Y + len + len / 4;

                Pkt8.X = Pkt7.X - len / 2; //Spitze rechts
                Pkt8.Y = node.Y + 2 * len;

                Pkt9.X = Pkt3.X;
                Pkt9.Y = Pkt8.Y;

                Pkt10.X = StartPoint.X + len / 2;
                Pkt10.Y = Pkt8.Y;

                Pkt11.X = StartPoint.X; //überganspunkt
                Pkt11.Y = node.Y + len + len / 2;

                Pkt12.X = StartPoint.X; // Ende des Pefeils Punkt
                // Pkt12 meets the bar edge len squared over the base width below the top; without
                // capping or compacting this is exactly len, with the capped 50.5 and base 75 it
                // is about 34.
                Pkt12.Y = node.Y + (len * len) / (Pkt3.X - StartPoint.X);

                // A short arrow that was not compacted is rebuilt in a narrow form, with len a
                // quarter of the bar height and the return curve collapsed onto the start point.
                if (len < (node.Shape.Height / 5) && !FindMik) // Enge Version vom Pfeil
                {
                    len = node.Shape.Height / 4;

                    StartPoint.X = node.X + node.Shape.Width;
                    StartPoint.Y = node.Y;

                    Pkt2.X = node.X + node.Shape.Width * (node.Total - node.Number) / node.Total;
                    Pkt2.Y = StartPoint.Y;

                    Pkt3.X = Pkt2.X;
                    Pkt3.Y = node.Y + node.Shape.Height / 2 - len;

                    Pkt4.X = StartPoint.X + len;
                    Pkt4.Y = Pkt3.Y;

                    Pkt6.X = Pkt4.X;
                    Pkt6.Y = Pkt4.Y;

                    Pkt5.X = StartPoint.X + len * 2 + num; // spitze Ecke von Pfeil Speicherwert zuweisen
                    Pkt5.Y = Pkt3.Y;

                    Pkt7.X = Pkt5.X + len / 2; //Spitze links
                    Pkt7.Y = Pkt5.Y + len / 2;

                    Pkt8.X = Pkt7.X - len / 2; //Spitze rechts
                    Pkt8.Y = Pkt7.Y + len / 2;

                    Pkt9.X = StartPoint.X;
                    Pkt9.Y = Pkt8.Y;

                    Pkt10.X = StartPoint.X;
                    Pkt10.Y = StartPoint.Y;

                    Pkt11.X = StartPoint.X;
                    Pkt11.Y = StartPoint.Y;

                    Pkt12.X = StartPoint.X;
                    Pkt12.Y = StartPoint.Y;
                }
                // Set value on SankeyNode
                node.Arrowhead = Pkt7;
            }
            // Wenn das Teil den wert vom Vorherigen Node bestimmt
            else if (!node.MainPart && node.Number > 0)
            {
                // White patch over the bar's right part, W * Number / Total plus 1 wide and 75 %
                // of the height tall. Example: width 400, Total 120, Number 20 gives a patch about
                // 67.7 wide starting 333.3 from X.
                Rectangle rect = new Rectangle
                {
                    Width = node.Shape.Width - node.Shape.Width * (node.Total - node.Number) / node.Total + 1,
                    Height = node.Shape.Height * 0.75,
                    Fill = System.Windows.Media.Brushes.White
                };
                Canvas.SetLeft(rect, node.X + node.Shape.Width * (node.Total - node.Number) / node.Total); // +- 1 ist um Pixel Farben zu beseitigen
                Canvas.SetTop(rect, node.Y);

                DiagramCanvas.Children.Add(rect);

                double num = node.Shift;

                //Startpunkt
                StartPoint.X = node.X + node.Shape.Width * (node.Total - node.Number) / node.Total;
                StartPoint.Y = node.Y + node.Shape.Height * 0.75;

                // Listenpunkt
                Pkt3.X = node.X + node.Shape.Width;
                Pkt3.Y = node.Y + node.Shape.Height * 0.75;

                // Fixed thickness of a quarter of the bar height minus 2; the outline rises from
                // the patch's lower edge, at 75 % of the height, by up to 2 * len.
                double len = node.Shape.Height / 4 - 2;

                Pkt2.X = Pkt3.X;
                Pkt2.Y = Pkt3.Y;

                Pkt5.X = Pkt3.X + len + num + len / 2; // spitze Ecke von Pfeil Speicherwert zuweisen
                Pkt5.Y = node.Y + node.Shape.Height * 0.75 - len / 2;

                Pkt4.X = Pkt3.X;
                Pkt4.Y = node.Y + node.Shape.Height * 0.75 - len / 2;

                Pkt6.X = Pkt4.X;
                Pkt6.Y = Pkt4.Y;

                Pkt7.X = Pkt5.X - len / 2; //Spitze links
                Pkt7.Y = node.Y + node.Shape.Height * 0.75 - len - len / 4;

                Pkt8.X = Pkt5.X; //Spitze rechts
                Pkt8.Y = node.Y + node.Shape.Height * 0.75 - 2 * len;

                Pkt9.X = Pkt3.X;
                Pkt9.Y = Pkt8.Y;

                Pkt10.X = StartPoint.X + len;
                Pkt10.Y = Pkt8.Y;

                Pkt11.X = StartPoint.X; //Endpunkt
                Pkt11.Y = node.Y + node.Shape.Height * 0.75 - len - len / 2;

                Pkt12.X = StartPoint.X; //Endpunkt
                Pkt12.Y = node.Y + node.Shape.Height * 0.75 - len * len / (Pkt3.X - StartPoint.X);

                // Pkt12 is clamped between the arrow's top edge and its start height so the return
                // curve stays within the outline.
                if (Pkt12.Y < Pkt9.Y || Pkt12.Y > StartPoint.Y)
                {
                    Pkt12.Y = Pkt9.Y;
                }

                // In this form the recorded tip combines Pkt5's X with Pkt7's Y.
                node.Arrowhead = new Point { X = Pkt5.X, Y = Pkt7.Y }; //Pfeillspitze
            }

            // Pfeile Erstellung mit definierten Koordinaten
            pathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = StartPoint,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 },
                            new LineSegment { Point = Pkt3 },
                            new BezierSegment { Point1 = Pkt4, Point2 = Pkt6, Point3 = Pkt5 },
                            new LineSegment { Point = Pkt7 },
                            new LineSegment { Point = Pkt8 },
                            new LineSegment { Point = Pkt9 },
                            new BezierSegment { Point1 = Pkt10, Point2 = Pkt11, Point3 = Pkt12 },
                            new LineSegment { Point = StartPoint }
                        }
                    }
                }
            };

            // The same ArrowPath object is reused on each call; only its Data is replaced.
            node.ArrowPath.Data = pathGeometry;
            return node;
        }

        //Kreiert Doppeltpfeile für Nennleistungen
        public System.Windows.Shapes.Path DrawGlobalToNennenergie(SankeyNode topNode, SankeyNode botNode)
        {
            // Draws a filled rectangle hanging from the bottom of topNode, as wide as botNode's
            // share of topNode (width * Number / Total) and 70 % of the distance between the two
            // nodes' tops tall. Example: width 400, Total 200, Number 50 gives a band 100 wide.
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();
            Point Pkt3 = new Point();
            Point Pkt4 = new Point();

            Pkt1.X = topNode.X;
            Pkt1.Y = topNode.Y + topNode.Shape.Height;

            Pkt2.X = Pkt1.X + (topNode.Shape.Width * botNode.Number) / topNode.Total;
            Pkt2.Y = Pkt1.Y;

            Pkt3.X = Pkt2.X;
            Pkt3.Y = Pkt2.Y + (botNode.Y - topNode.Y) * 0.7;

            Pkt4.X = Pkt1.X;
            Pkt4.Y = Pkt3.Y;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 },
                            new LineSegment { Point = Pkt3 },
                            new LineSegment { Point = Pkt4 },
                            new LineSegment { Point = Pkt1 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;
            // Fill is ColorsUsed(1), the colour the gradient block below starts with, so band and
            // block join seamlessly.
            path.Fill = _styleManager.ColorsUsed(1);
            return path;
        }

        /// <summary>
        /// Draws a six-cornered block from the bottom of that band out to botNode's full width,
        /// ending in a strip 78 px tall just above botNode, filled with a vertical gradient from
        /// ColorsUsed(1) to ColorsUsed(2).
        /// </summary>
        public System.Windows.Shapes.Path ZoomThreeDPath(SankeyNode topNode, SankeyNode botNode)
        {//Boxfarbe bestimmung
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();
            Point Pkt3 = new Point();
            Point Pkt4 = new Point();
            Point Pkt5 = new Point();
            Point Pkt6 = new Point();

            Pkt1.X = topNode.X;
            Pkt1.Y = topNode.Y + topNode.Shape.Height + (botNode.Y - topNode.Y) * 0.7;

            Pkt2.X = topNode.X + ((topNode.Shape.Width) * botNode.Number) / topNode.Total;
            Pkt2.Y = topNode.Y + topNode.Shape.Height + (botNode.Y - topNode.Y) * 0.7;

            Pkt3.X = botNode.X + botNode.Shape.Width;
            Pkt3.Y = botNode.Y - 78;

            Pkt4.X = botNode.X + botNode.Shape.Width;
            Pkt4.Y = botNode.Y;

            Pkt5.X = botNode.X;
            Pkt5.Y = botNode.Y;

            Pkt6.X = botNode.X;
            Pkt6.Y = botNode.Y - 78;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 },
                            new LineSegment { Point = Pkt3 },
                            new LineSegment { Point = Pkt4 },
                            new LineSegment { Point = Pkt5 },
                            new LineSegment { Point = Pkt6 },
                            new LineSegment { Point = Pkt1 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;

            // Each brush's Opacity is copied into its colour's alpha because a GradientStop takes
            // only a Color; a brush that is not a SolidColorBrush makes the cast throw.
            Color Color1 = ((System.Windows.Media.SolidColorBrush)_styleManager.ColorsUsed(1)).Color;
            Color1.ScA = (float)_styleManager.ColorsUsed(1).Opacity;
            Color Color2 = ((System.Windows.Media.SolidColorBrush)_styleManager.ColorsUsed(2)).Color;
            Color2.ScA = (float)_styleManager.ColorsUsed(2).Opacity;

            LinearGradientBrush gradientBrush = new LinearGradientBrush();
            gradientBrush.GradientStops.Add(new GradientStop(Color1, 0.0));
            gradientBrush.GradientStops.Add(new GradientStop(Color2, 1.0));
            gradientBrush.StartPoint = new Point(0.5, 0);
            gradientBrush.EndPoint = new Point(0.5, 1);

            path.Fill = gradientBrush;
            return path;
        }

        /// <summary>
        /// Draws one polygon joining a shaft 26 px wide, 50 px tall with a notch at its top, placed
        /// around half the band width at the band's bottom, to a downward head above botNode that
        /// starts 78 px above it and ends 3 px above it. The head width mult scales 26 by botNode's
        /// width over the band width, e.g. band 100 and bar 400 give mult 104.
        /// </summary>
        public System.Windows.Shapes.Path ZoomArrow(SankeyNode topNode, SankeyNode botNode)
        {//Boxfarbe bestimmung Pfeile
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();
            Point Pkt3 = new Point();
            Point Pkt4 = new Point();
            Point Pkt5 = new Point();
            Point Pkt6 = new Point();
            Point Pkt7 = new Point();
            Point Pkt8 = new Point();
            Point Pkt9 = new Point();
            Point Pkt10 = new Point();

            double TopHeight = topNode.Shape.Height + (botNode.Y - topNode.Y) * 0.7;
            double mult = 26 * (botNode.Shape.Width / ((topNode.Shape.Width * botNode.Number) / topNode.Total));

            Pkt1.X = ((topNode.Shape.Width) * botNode.Number) / topNode.Total / 2 - 13;
            Pkt1.Y = topNode.Y + TopHeight;

            Pkt2.X = Pkt1.X;
            Pkt2.Y = Pkt1.Y - 50;

            Pkt3.X = Pkt1.X + 13;
            Pkt3.Y = Pkt2.Y + 13;


            Pkt4.X = Pkt2.X + 26;
            Pkt4.Y = Pkt2.Y;

            Pkt5.X = Pkt1.X + 26;
            Pkt5.Y = Pkt1.Y;

            Pkt6.X = botNode.X + botNode.Shape.Width / 2 + mult / 2;
            Pkt6.Y = botNode.Y - 78;

            Pkt7.X = Pkt6.X;
            Pkt7.Y = Pkt6.Y + 40;

            Pkt8.X = Pkt6.X - mult / 2;
            Pkt8.Y = Pkt7.Y + 35;

            Pkt9.X = Pkt6.X - mult;
            Pkt9.Y = Pkt7.Y;

            Pkt10.X = Pkt9.X;
            Pkt10.Y = Pkt6.Y;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 },
                            new LineSegment { Point = Pkt3 },
                            new LineSegment { Point = Pkt4 },
                            new LineSegment { Point = Pkt5 },
                            new LineSegment { Point = Pkt6 },
                            new LineSegment { Point = Pkt7 },
                            new LineSegment { Point = Pkt8 },
                            new LineSegment { Point = Pkt9 },
                            new LineSegment { Point = Pkt10 },
                            new LineSegment { Point = Pkt1 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;

            // Starts from ColorsUsed(111) with its opacity as alpha and fades to a near-black grey
            // at the bottom.
            Color Color1 = ((System.Windows.Media.SolidColorBrush)_styleManager.ColorsUsed(111)).Color;
            Color1.ScA = (float)_styleManager.ColorsUsed(111).Opacity;

            System.Windows.Media.Color Color3 = System.Windows.Media.Color.FromRgb(15, 15, 15);

            LinearGradientBrush gradientBrush = new LinearGradientBrush();
            gradientBrush.GradientStops.Add(new GradientStop(Color1, 0.0));
            gradientBrush.GradientStops.Add(new GradientStop(Color3, 1.0));
            gradientBrush.StartPoint = new Point(0.5, 0);
            gradientBrush.EndPoint = new Point(0.5, 1);

            path.Fill = gradientBrush;
            return path;
        }

        //spitze Finale box
        public System.Windows.Shapes.Path DrawPointyEnd(SankeyNode lastNode)
        {
            // Triangle under the last bar: its top corners are the bar's top corners and its point
            // lies centred two bar heights below the top; the open figure is still filled, with
            // ColorsUsed(2).
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();
            Point Pkt3 = new Point();

            Pkt1.X = lastNode.X;
            Pkt1.Y = lastNode.Y;

            Pkt2.X = lastNode.X + lastNode.Shape.Width;
            Pkt2.Y = Pkt1.Y;

            Pkt3.X = (Pkt1.X + Pkt2.X) / 2;
            Pkt3.Y = Pkt1.Y + (lastNode.Shape.Height) * 2;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 },
                            new LineSegment { Point = Pkt3 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;
            var brush = _styleManager.ColorsUsed(2);
            path.Fill = brush;
            return path;
        }

        /// <summary>
        /// Horizontal 1 px black line at the bar's mid-height from the bar's left edge, moved in by
        /// W / 8 + 3 for the last node, to leftBorder, the left side of the number box.
        /// </summary>
        public System.Windows.Shapes.Path DrawBlackLineLeft(SankeyNode node, double leftBorder, bool last)
        {
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();

            Pkt1.X = node.X;
            Pkt2.X = leftBorder;

            if (last)
            {
                Pkt1.X = Pkt1.X + (node.Shape.Width / 8) + 3;
            }

            Pkt1.Y = node.Y + (node.Shape.Height / 2);
            Pkt2.Y = Pkt1.Y;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;
            path.Stroke = System.Windows.Media.Brushes.Black;
            path.StrokeThickness = 1;
            return path;
        }

        /// <summary>
        /// Mirror of DrawBlackLineLeft: from rightBorder, the right side of the number box, to the
        /// bar's right edge, moved in by W / 8 + 3 for the last node.
        /// </summary>
        public System.Windows.Shapes.Path DrawBlackLineRight(SankeyNode node, double rightBorder, bool last)
        {
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            Point Pkt1 = new Point();
            Point Pkt2 = new Point();

            Pkt1.X = rightBorder;
            Pkt2.X = node.X + (node.Shape.Width);

            if (last)
            {
                Pkt2.X = Pkt2.X - (node.Shape.Width / 8) - 3;
            }

            Pkt1.Y = node.Y + (node.Shape.Height / 2);
            Pkt2.Y = Pkt1.Y;

            var PathGeometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        StartPoint = Pkt1,
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment { Point = Pkt2 }
                        }
                    }
                }
            };

            path.Data = PathGeometry;
            path.Stroke = System.Windows.Media.Brushes.Black;
            path.StrokeThickness = 1;
            return path;
        }

        //Messung von den beiden labels
        private void MeasureNodeLabel(SankeyNode node)
        {
            // Measures the name and the percentage text in the node's bold or normal style and
            // stores both sizes; the name's width is also fixed on the TextBlock.
            System.Windows.Style style;
            if (node.MainPart)
            {
                style = _diagram.GetStyleBlackBold(_fontSize);
            }
            else
            {
                style = _diagram.GetStyleBlackNormal(_fontSize);
            }
            System.Windows.Size size = MeasureString(node.Name, style, System.Globalization.CultureInfo.CurrentCulture);

            node.LabelHeight = size.Height;
            node.LabelWidth = node.Label.Width = size.Width;
            size = MeasureString(node.PercentLabel.Text, style, System.Globalization.CultureInfo.CurrentCulture);
            node.PercentLabelHeight = size.Height;
            node.PercentLabelWidth = size.Width;
        }

        /// <summary>
        /// Returns the Left shared by all name labels: canvas width minus the widest name, so the
        /// widest one ends at the right edge. Example: canvas 2000, widths 300 and 420 give 1580.
        /// Names are shrunk first where they would not fit beside the arrows and percentages.
        /// </summary>
        public double CalculateTextDistance(List<SankeyNode> nodes, double maxArrow, double maxPLabel)
        {
            double textDistance = DiagramCanvas.ActualWidth;
            foreach (SankeyNode node in nodes)
            {
                IsStringWithinBoundsTwo(node, maxArrow, maxPLabel);
                if (DiagramCanvas.ActualWidth - node.LabelWidth < textDistance)
                {
                    textDistance = DiagramCanvas.ActualWidth - node.LabelWidth;
                }
            }
            return textDistance;
        }

        /// <summary>
        /// If a name is wider than the room to the right of the arrow tips, the percentage column
        /// and gaps of 20 and 30 px, tries font sizes from _fontSize down to 2 and applies the
        /// first that fits, updating style, size and stored measurements. Example: canvas 2000, tip
        /// 1200, percentage width 150 leave 600. If no size fits, the label stays unchanged.
        /// </summary>
        private void IsStringWithinBoundsTwo(SankeyNode node, double maxXArrow, double maxPLabel)
        {//Messung von der labels
            // -1 marks an unknown tip and is replaced by the bar width; AddLinksAndLabels passes 0
            // or more.
            if (maxXArrow == -1)
            {
                maxXArrow = node.Shape.Width;
            }

            double distTotC = DiagramCanvas.ActualWidth - (maxXArrow + 20 + maxPLabel + 30);

            if (node.LabelWidth > distTotC)
            {
                for (int i = (int)_fontSize; i > 1; i--)
                {
                    System.Windows.Size size;
                    if (node.MainPart)
                    {
                        size = MeasureString(node.Label.Text, _diagram.GetStyleBlackBold(i), System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        size = MeasureString(node.Label.Text, _diagram.GetStyleBlackNormal(i), System.Globalization.CultureInfo.CurrentCulture);
                    }

                    double width = size.Width;
                    double height = size.Height;

                    if (width < distTotC)
                    {
                        node.LabelWidth = node.Label.Width = width;
                        node.LabelHeight = node.Label.Height = height;
                        node.Label.FontSize = i;

                        if (node.MainPart)
                        {
                            node.Label.Style = _diagram.GetStyleBlackBold(i);
                        }
                        else
                        {
                            node.Label.Style = _diagram.GetStyleBlackNormal(i);
                        }
                        // Setting i to 0 ends the loop after the first fitting size.
                        i = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Measures text with font settings read from the style's own Setters by property name,
        /// falling back to the diagram's font family, _fontSize and normal style, weight and
        /// stretch; Margin is added to the result. Setters from a BasedOn style and unlisted
        /// properties are not read, and each entry must be a Setter whose Value has the cast type.
        /// </summary>
        public System.Windows.Size MeasureString(string text, System.Windows.Style style, System.Globalization.CultureInfo culture)
        {
            // A missing style or setter collection stops the measurement with
            // ArgumentNullException.
            if (style == null || style.Setters == null)
            {
                throw new ArgumentNullException("style or style.Setters is null");
            }

            System.Windows.FlowDirection flowDirection = System.Windows.FlowDirection.LeftToRight;
            System.Windows.Media.FontFamily fontFamily = _diagram.FontFamily;
            double fontSize = _fontSize;
            System.Windows.FontStyle fontStyle = System.Windows.FontStyles.Normal;
            System.Windows.FontWeight fontWeight = System.Windows.FontWeights.Regular;
            System.Windows.FontStretch fontStretch = System.Windows.FontStretches.Normal;
            System.Windows.Thickness marginThickness = new System.Windows.Thickness(0);
            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

            foreach (System.Windows.Setter setter in style.Setters)
            {
                switch (setter.Property.Name)
                {
                    case "FontFamily":
                        fontFamily = (System.Windows.Media.FontFamily)setter.Value;
                        break;
                    case "FontSize":
                        fontSize = (double)setter.Value;
                        break;
                    case "FontStretch":
                        fontStretch = (System.Windows.FontStretch)setter.Value;
                        break;
                    case "FontStyle":
                        fontStyle = (System.Windows.FontStyle)setter.Value;
                        break;
                    case "FontWeight":
                        fontWeight = (System.Windows.FontWeight)setter.Value;
                        break;
                    case "Foreground":
                        brush = (System.Windows.Media.Brush)setter.Value;
                        break;
                    case "Margin":
                        marginThickness = (System.Windows.Thickness)setter.Value;
                        break;
                    default:
                        break;
                }
            }

            var formattedText = new System.Windows.Media.FormattedText(
                text,
                culture,
                flowDirection,
                new System.Windows.Media.Typeface(fontFamily, fontStyle, fontWeight, fontStretch),
                fontSize,
                brush
            );

            // Example: text measuring 200 x 40 with a Margin of 5 on every side returns 210 x 50.
            return new System.Windows.Size(formattedText.Width + marginThickness.Left + marginThickness.Right, formattedText.Height + marginThickness.Top + marginThickness.Bottom);
        }
    }
}

using BravoMex.Infrastructure.Common.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;
using Svg.Pathing;
using PlanElement = BravoMex.PV.Models.PlanElement;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Vereinfacht den aufwendigen Umgang mit SVG-Elementen.
    /// </summary>
    static class SvgManipulator
    {
        #region Internal Methods

        /// <summary>
        /// Zeichnet Namen für die MPP-Tracker in Wechselrichtern.
        /// </summary>
        internal static void AddMppTrackerNumbersToInverter(ISvgPlanElement svgPlanElement, List<Double> relativeMppTrackerPositions, Boolean mppTrackerOnLeftSide)
        {
            // SVG-Element
            SvgGroup svgGroup = svgPlanElement.SvgElement;

            RectangleF bo = svgGroup.Bounds;
            // Die Namen links oder rechts platzieren
            Single xMppTracker = mppTrackerOnLeftSide ? bo.Left : bo.Right;
            // Text height in SVG user units, shared by the font size and the vertical offset.
            Double textHeit = 1.05;
            // Ein bisschen mehr Abstand zum Wechselrichter lassen
            Double offsetX = 0.50;
            // Führt dazu, dass Text vertikal zentriert auf seine Position gesetzt wird.
            Double offsetY = textHeit / 2.0 - 0.1;
            for (Int32 i = 0; i < relativeMppTrackerPositions.Count; i++)
            {
                Double yMppTracker = relativeMppTrackerPositions[i];
                // Positions are relative to the group, so the group's top is added back; offsetY
                // is 0.425, about half the text height less 0.1.
                Vector position = new Vector(xMppTracker + offsetX, yMppTracker + bo.Top + offsetY);
                // Labels are numbered from 1 in list order.
                SvgText mppTrackerNameText = GetSvgTextAtPosition(position, $"{i + 1}", Convert.ToSingle(textHeit), SvgTextAnchor.Start);
                svgGroup.Children.Add(mppTrackerNameText);
            }
        }

        /// <summary>
        /// Berechnet die Positionen der Linien in MPP-Trackers in Wechselrichtern. Positionen sind relativ zum SVG-Element.
        /// </summary>
        internal static List<Double> GetRelativeMpptrackerPositions(ISvgPlanElement svgPlanElement, Int32 amountMppTracker)
        {
            List<Double> relativeMpptrackerPositions = new List<double>();
            // Only inverters have a frame rectangle to divide; a zero tracker count yields an
            // empty list.
            if (svgPlanElement.PlanElementType != PlanElementType.Inverter)
            {
                // Non-inverters get exactly one position, the Y of the left port.
                relativeMpptrackerPositions.Add(svgPlanElement.PortLeft.Y);
                return relativeMpptrackerPositions;
            }
            SvgElementIds svgElementIds = new SvgElementIds();

            // Einen Bereich im Wechselrichter ermitteln. Losgelöst von der Gesamt-SVG-Gruppe.
            String subId = svgElementIds.GetSubId(SvgElementIds.Inverter_SubId.Frame);
            SvgRectangle svgRect = svgPlanElement.FindElementInSvgGroup<SvgRectangle>(subId);
            RectangleF rect = svgRect.Bounds;
            // Positionen bezogen auf die gesamte SVG-Gruppe umrechnen.
            SvgGroup svgGroup = svgPlanElement.SvgElement;
            RectangleF totalRectf = svgGroup.Bounds;

            // Die Linien sind zentriert im MPP-Tracker positioniert.
            Single mpptrackerHeit = rect.Height / (amountMppTracker + 1);
            // Offset of the frame's top edge inside the whole group, so the returned Y values are
            // relative to the group's top.
            Double initYPos = rect.Top - totalRectf.Top;
            for (Int32 i = 1; i <= amountMppTracker; i++)
            {
                Single y = mpptrackerHeit * i;
                relativeMpptrackerPositions.Add(y + initYPos);
            }
            return relativeMpptrackerPositions;
        }

        /// <summary>
        /// Ersetzt alle PathElement eines KomplexProduktes mit der gegebenen Punktliste.
        /// Piktogramme mit Einzel-LineElementen (SvgMoveToSegment + SvgLinSegment) können nicht ersetzt werden.
        /// </summary>
        internal static void ChangePathElementsInSvgPath(this SvgGroup svgGroup, List<Vector> listOfPoints, LineMarker lineMarkerEnd = LineMarker.None, LineMarker lineMarkerStart = LineMarker.None)
        {
            SvgPath svgPath = svgGroup.Children.FindSvgElementOf<SvgPath>();
            // An empty point list or a group without a path leaves the group unchanged.
            if (!listOfPoints.Any() || svgPath == null)
            {
                return;
            }

            // Alle alten Skalierungen müssen entfernt werden.
            svgGroup.Transforms.Clear();
            // Alle Punkte des Pfades entfernen
            svgPath.PathData.Clear();

            // MoveElement hinzufügen (setzt Path-Punkt)
            Vector listPoint = listOfPoints[0];
            // The first point is used twice: once as the move target and again as a zero-length
            // line in the loop below.
            SvgPathSegment moveElement = GetPathSegment(listPoint, PathSegmentType.Move);
            svgPath.PathData.Add(moveElement);

            // LineElement den Path hinzufügen (zeichnet Linie zum nächsten Punkt)
            // Start/End/Mid sind allesamt LineElemente (keine MoveToElemente)
            foreach (Vector vector in listOfPoints)
            {
                // Start and end of the line segment are both the target point.
                SvgPathSegment lineSegment = GetPathSegment(vector, PathSegmentType.Line);
                svgPath.PathData.Add(lineSegment);
            }

            // Pfeile adden oder entfernen
            if (lineMarkerEnd != LineMarker.None)
            {
                svgPath.MarkerEnd = PlanSvgMarker.GetMarkerUri(lineMarkerEnd);
            }
            if (lineMarkerStart != LineMarker.None)
            {
                svgPath.MarkerStart = PlanSvgMarker.GetMarkerUri(lineMarkerStart);
            }
        }

        /// <summary>
        /// Erstellt ein neues Linien-SvgSegment.
        /// </summary>
        public static SvgPathSegment GetPathSegment(Vector vector, PathSegmentType type)
        {
            PointF point = new PointF((Single)vector.X, (Single)vector.Y);

            switch (type)
            {
                case PathSegmentType.Move: return new SvgMoveToSegment(point);
                case PathSegmentType.Line: return new SvgLineSegment(point, point);
                // Only move and line segments are supported; any other type throws.
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Austausch der Textinhalte in einzelnen SvgElementen.
        /// </summary>
        internal static void ReplaceText(this SvgText svgText, String text)
        {
            // Bisherigen Text löschen
            svgText.Nodes.Clear();
            // Alle SvgElement entfernen, wie Abdeckbereiche und TextKinder
            svgText.Children.Clear();
            // Nodes and children were cleared first so that only this text remains as content.
            svgText.Text = text;

            // The text is attached to a throwaway document, which gives it an owner document.
            SvgDocument svgDocument = new SvgDocument();
            svgDocument.Children.Add(svgText);
        }

        /// <summary>
        /// Erstellt die notwendige SvgTextemenge, um Texte als Absätze abzubilden.
        /// Orientierung der Inhalte ist links.
        /// </summary>
        internal static void SetFlowPara(List<String> strings, ISvgPlanElement planElement, String svgSubId)
        {
            SvgElement textGro = planElement.FindElementInSvgGroup<SvgElement>(svgSubId);
            // Zuerst Ersten SvgText mit richtigem Y-Wert eintragen (Ein leerer erster fügt dort ruhig weitere leere hinzu)
            SvgElement oldPara = textGro.Children.First();
            SvgElement templateText = textGro.Children[1];

            // Source kopieren, bisherigen löschen, 
            textGro.Children.Clear();
            // Wieder den richtigen Style-Block mit eingefügter Schrift hinzufügen.
            textGro.Children.Add(oldPara);

            // Nach dem Style-Block die weiteren Textzeilen einfügen.
            foreach (String str in strings)
            {
                // Directe Copy des templateText reicht nicht, weil er deren Nodes nicht erfasst.
                SvgElement text = templateText.DeepCopy();
                // Content löschen
                text.Nodes.Clear();
                // The copy keeps the template's styling; its old content and child spans are
                // removed before the new line is set.
                text.Children.Clear();
                // Wichtig ist das Setzen Content, 
                text.Content = str;
                // eigentlich debatierbar, wie korrekt der SvgVisualWriter ist, und ob man ihn doppelt benötigt.
                // Dieser stammt aus [private void ScanForElements(XmlReader source)]
                text.Nodes.Add(new SvgContentNode() { Content = str });
                textGro.Children.Add(text);
            }
        }

        /// <summary>
        /// Erstellt ein neues SvgText-Element.
        /// </summary>
        public static SvgText GetSvgTextAtPosition(this Vector position, String text, Single fontsize, SvgTextAnchor textAnchor)
        {
            SvgText svgText = new SvgText
            {
                X = new SvgUnitCollection {(Single)position.X},
                Y = new SvgUnitCollection {(Single)position.Y},
                Fill = new SvgColourServer(Color.Black),
                FontFamily = PlanSvgDocument.SvgFont,
                FontSize = new SvgUnit(fontsize),
                StrokeWidth = new SvgUnit(0f),
                // Punkt im Element, an dem der Text hängen soll
                TextAnchor = textAnchor
            };
            SvgDocument svgDocument = new SvgDocument();
            svgDocument.Children.Add(svgText);
            ReplaceText(svgText, text);
            return svgText;
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Austausch des Textes für einen SVGText in einem (Sub)SvgElement des PlanElements.
        /// </summary>
        internal static void ChangeText(ISvgPlanElement planElement, String subSvgId, String text, Boolean truncateText = false)
        {
            // Text muss gekürzt werden, weil wiederholt die Schriftgröße verkleinert wird, solange die Textbreite zu groß ist.
            // Gekürzte Texte gehen in Richtung 0, ungekürzte gehen in Richtung unendlich.

            // X-Wert, bei dem der Text noch vollständig enthalten ist.
            Vector limitPosition = planElement.PortRight;

            SvgText svgText = planElement.FindElementInSvgGroup<SvgText>(subSvgId);
            ReplaceText(svgText, text);

            // Truncation starts from the full length and shrinks by one character per pass.
            Int32 textLengthPos = text.Length;
            // Kürzt den Text in Schritten, solange er breiter ist als sein umgebendes SvgElement
            while (planElement.PortRight.X > limitPosition.X)
            {
                if (truncateText)
                {
                    // On the first pass the length is not below the full length, so the text is
                    // left as it is and only the counter drops.
                    svgText.Text = text.Length > textLengthPos ? text.Substring(0, textLengthPos) + "…" : text;
                    textLengthPos--;
                    // Selbst der Punkt war zu lang. Anderenfalls beginnende Endlosschleife.
                    if (textLengthPos == 0)
                    {
                        svgText.Text = String.Empty;
                        break;
                    }
                }
                else
                {
                    // Without truncation the font size drops by 0.15 per pass; it has no lower
                    // bound.
                    svgText.FontSize -= 0.15f;
                }
            }
        }

        /// <summary>
        /// Platz ein Element auf einer gegebenen Startposition.
        /// Gibt die nächste freie Position für ein neues Element zurück.
        /// </summary>
        internal static Vector PlaceSvgPlanElement(ISvgPlanElement planElement, Vector startPosition)
        {
            // Element mit der aktuellen Position (von vorher oder Startposition) verknüpfen
            planElement.PortLeft = startPosition;
            // Die nächste Position für das neue Element um die Höhe des vorherigen Elements verschieben.
            // Leerzeile zwischen einzelnen Elementen entsteht durch 1,2-mal so hohen Y-Sprung
            startPosition.Y += planElement.Bounds.Height * 1.2;
            // Vector is a struct, so the caller receives a moved copy and its own start value is
            // unchanged.
            return startPosition;
        }

        /// <summary>
        /// Einfärben einer SvgGroup. 
        /// </summary>
        internal static void ChangeColorSvgGroup(Color color, SvgGroup svgGroup)
        {
            SvgElementCollection elements = svgGroup.Children;
            if (!elements.Any())
            {
                return;
            }
            // White fill is compared by ARGB value, so white circle fills keep their colour.
            Int32 whiteSvg = new SvgColourServer(Color.White).Colour.ToArgb();

            foreach (SvgElement element in svgGroup.Children)
            {
                if (element.GetType() == typeof(SvgGroup))
                {
                    // Nested groups are recoloured recursively; since no continue follows, they
                    // then also fall through to the generic stroke handling below.
                    ChangeColorSvgGroup(color, (SvgGroup)element);
                }
                if (element.GetType() == typeof(SvgText))
                {
                    element.Fill = new SvgColourServer(color);
                    element.StrokeWidth = 0;
                    foreach (SvgElement tspanElement in element.Children)
                    {
                        tspanElement.Fill = new SvgColourServer(color);
                        tspanElement.StrokeWidth = 0;
                    }
                    continue;
                }
                // Typisch für die Flächen ist:
                // Stroke(LineColor) = -1
                // Fill            = #CCCCCC
                if (element.GetType() == typeof(SvgPath))
                {
                    SvgPath svgPath = (SvgPath)element;
                    // Paths without a stroke get width 0 instead of a coloured stroke.
                    if (svgPath.Stroke == SvgPaintServer.None)
                    {
                        svgPath.StrokeWidth = 0;
                    }
                    else
                    {
                        svgPath.Stroke = new SvgColourServer(color);
                    }

                    // Ist Fill nicht farblos?
                    if (svgPath.Fill != SvgPaintServer.None)
                    {
                        svgPath.Fill = new SvgColourServer(color);
                    }
                    // Pfeilspitzen umfärben
                    if (svgPath.MarkerStart != null)
                    {
                        // Marker references are swapped for the marker in the new colour.
                        svgPath.MarkerStart = PlanSvgMarker.GetMarkerIdColor(svgPath.MarkerStart);
                    }
                    if (svgPath.MarkerMid != null)
                    {
                        svgPath.MarkerMid = PlanSvgMarker.GetMarkerIdColor(svgPath.MarkerMid);
                    }
                    if (svgPath.MarkerEnd != null)
                    {
                        svgPath.MarkerEnd = PlanSvgMarker.GetMarkerIdColor(svgPath.MarkerEnd);
                    }
                    continue;
                }
                if (element.GetType() == typeof(SvgCircle))
                {
                    SvgCircle svgCircle = (SvgCircle)element;
                    if (svgCircle.Stroke == SvgPaintServer.None)
                    {
                        svgCircle.StrokeWidth = 0;
                    }
                    else
                    {
                        svgCircle.Stroke = new SvgColourServer(color);
                    }

                    // The cast requires a circle fill that is a plain colour server.
                    if (whiteSvg != ((SvgColourServer)svgCircle.Fill).Colour.ToArgb())
                    {
                        svgCircle.Fill = new SvgColourServer(color);
                    }
                    continue;
                }

                // Any other element type only gets its stroke recoloured, never its fill.
                if (element.Stroke == SvgPaintServer.None)
                {
                    element.StrokeWidth = 0;
                }
                else
                {
                    element.Stroke = new SvgColourServer(color);
                }
            }
        }

        #endregion
    }
}

using netDxf;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;
using SharpDX;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Line = netDxf.Entities.Line;
using PlanElement = BravoMex.PV.Models.PlanElement;
using VectorD = netDxf.Vector2;
using VectorS = SharpDX.Vector2;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Hauptklasse für DXF Generation.
    /// 
    /// Informationen zu Dxf-Format:
    /// Aktuell wird nur die Dxf-Version AC1015 für AutoCAD 14 Dateien verwendet.
    /// https://de.wikipedia.org/wiki/AutoCAD_DXF#Versionen_im_%C3%9Cberblick
    /// </summary>
    public class DxfGraphicPainter
    {
        /// <summary>
        /// Erstellung der Darstellung in DXF-Koordinaten.
        /// </summary>
        readonly DxfDocument dxfDocument;

        /// <summary>
        /// Creating a new DXF Dawring with the DxfGraphicPainter.
        /// <see href="https://github.com/haplokuon/netDxf"/>
        /// </summary>
        public DxfGraphicPainter()
        {
            dxfDocument = new DxfDocument();
        }

        /// <summary>
        /// Hier merkt sich der Generator die aufgelaufenen Fehler.
        /// </summary>
        public DxfGenerationErrorHandler ErrorHandler { get; set; }

        /// <summary>
        /// Das Zeichnen der einzelnen Elemente.
        /// </summary>
        public void DrawItems(List<PlanElement> elements, Single textScalingFactor)
        {
            // Alle Blöcke aus der Elementeliste ermitteln
            IEnumerable<PlanBlock> blocks = elements.OfType<PlanBlock>().Select(e => e);

            // Erstelle alle Layer im Dokument aus der Elementeliste.
            Dictionary<String, Layer> layers = new Dictionary<String, Layer>();
            // One layer per distinct non-empty name; an element with an empty layer name would
            // later fail the dictionary lookup while drawing.
            foreach (PlanElement element in elements.Concat(blocks.SelectMany(b => b.PlanElements)))
            {
                String nameLayer = element.Layer.Name;
                if (!layers.ContainsKey(nameLayer) && !String.IsNullOrEmpty(nameLayer))
                {
                    layers.Add(nameLayer, new Layer(nameLayer));
                }
            }
            // Alle PlanBlocks zeichnen
            foreach (PlanBlock block in blocks)
            {
                // Blocks are drawn before the loose elements.
                DrawPlanBlock(block, textScalingFactor, layers);
            }

            // Nur die nicht Blocks selbst zeichnen.
            IEnumerable<PlanElement> noblocks = elements.Where(e => !(e is PlanBlock)).Select(e => e);

            // Jetzt die einzelnen Zeichenelemente hinzufügen.
            foreach (PlanElement element in noblocks)
            {
                if (element is PlanText)
                {
                    // The type checks are not exclusive, so an element matching several types is
                    // drawn once for each match.
                    DrawPlanText(element as PlanText, textScalingFactor, layers);
                }
                if (element is PlanPolygon)
                {
                    DrawPlanPolygon(element as PlanPolygon, layers);
                }
                if (element is PlanCircle)
                {
                    DrawPlanCircle(element as PlanCircle, layers);
                }
            }
        }

        /// <summary>
        /// Schreibt die entsprechend aufgebaute DXF-Datei.
        /// </summary>
        public Boolean SaveDxfFile(String fileName)
        {
            // Standardlayer löschen und in neuen Speicher packen, der nie zum Einsatz kommt.
            // Anderenfalls ersetzt der Zeichner dem Standardlayer mit seinem eigenen beim Speichern vom Dokument.
            Boolean flagRemoveDefaultLayer0 = dxfDocument.Layers.Remove("0");
            // Entities still referencing layer 0 are removed so that they are not written.
            List<DxfObject> dxfObjectsOnLayer0 = dxfDocument.Layers.GetReferences("0");
            foreach (DxfObject dxfObject in dxfObjectsOnLayer0)
            {
                Boolean flag = dxfDocument.RemoveEntity(dxfObject as EntityObject);
            }
            flagRemoveDefaultLayer0 = dxfDocument.Layers.Remove("Defpoints");
            dxfObjectsOnLayer0 = dxfDocument.Layers.GetReferences("Defpoints");
            
            // Document Kommentar festlegen
            dxfDocument.Comments.Clear();
            // The header comment states the output as DXF version AC1015.
            dxfDocument.Comments.Add(ProgramManagement.AppInfo.ProgrammNameVersionRelease + " | Exportdatei zur Schaltplan-Visualisierung. Dateiformat ist DXF Version AC1015 für AutoCAD 14 Dateien.");
            // Any failure while deleting or saving is reported only as false, with no error
            // details.
            try
            {
                // Nur wenn die Datei existiert, kann man sie löschen...
                if (File.Exists(fileName))
                {
                    // Anderenfalls kommt es zu einem Handle doppelten Namens
                    File.Delete(fileName);
                }
                dxfDocument.Save(fileName);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Zeichnet die Elemente eines Blocks an der Position des Blocks.
        /// </summary>
        private void DrawPlanBlock(PlanBlock block, Single scalingTextFactor, Dictionary<String, Layer> dxfLayers)
        {
            // Verschiebe die Elemente des Blocks um die Offsets seines Blockcontainers
            foreach (PlanElement element in block.PlanElements)
            {
                // Hier verschiebe ich die Vektorelemente des Blocks auf die Position seines Containerblocks.
                // Vergleiche Schaltplanelement.
                PlanElement planElement = element;
                // Moves the child in place, so drawing the same block twice adds the offset twice.
                planElement.OrtsVector.X += block.OrtsVector.X;
                planElement.OrtsVector.Y += block.OrtsVector.Y;

                if (element is PlanPolygon)
                {
                    DrawPlanPolygon(element as PlanPolygon, dxfLayers);
                }

                if (element is PlanText)
                {
                    DrawPlanText(element as PlanText, scalingTextFactor, dxfLayers);
                }

                if (element is PlanCircle)
                {
                    DrawPlanCircle(element as PlanCircle, dxfLayers);
                }
            }
        }

        /// <summary>
        /// Schreibt einzelnes Kreiselement.
        /// </summary>
        private void DrawPlanCircle(PlanCircle element, Dictionary<String, Layer> layers)
        {
            // Position ist rechte obere Ecke. Muss temporär nach links unten verschoben werden, um an der richtigen Stelle dargestellt zu werden.
            Circle circle = new Circle(new VectorD(element.OrtsVector.X + element.Radius, element.OrtsVector.Y + element.Radius), element.Radius);
            circle.Thickness = 1;
            // The layer lookup throws if the element's layer name was not collected in DrawItems.
            circle.Layer = layers[element.Layer.Name];
            // Hinzufügen des Elements zur Zeichenliste.
            dxfDocument.AddEntity(circle);
        }

        /// <summary>
        /// Schreibt ein Polygonelement.
        /// </summary>
        private void DrawPlanPolygon(PlanPolygon element, Dictionary<String, Layer> layers)
        {
            LwPolyline polyLine = new LwPolyline();
            // Der Polygonzug ist ein Feld aus punkten relativ zu einem Zeichenelement.
            // Ich muss ihm die Position des Zeichenelementes hinzufügen.
            foreach (VectorS vertex in element.Polygon)
            {
                // Die Instanz lwPolyline wird entlang der Plan-Positionen gezogen.
                polyLine.Vertexes.Add(new LwPolylineVertex(vertex.X + element.OrtsVector.X, vertex.Y + element.OrtsVector.Y));
            }
            polyLine.Thickness = 1;
            polyLine.Color = new AciColor(element.LineColor);
            polyLine.Layer = layers[element.Layer.Name];

            // Hinzufügen des Elements zur Zeichenliste.
            dxfDocument.AddEntity(polyLine);
        }

        /// <summary>
        /// Schreibt einzelnes Text-/Beschriftungselement.
        /// </summary>
        private void DrawPlanText(PlanText element, Single textScalingFactor, Dictionary<String, Layer> layers)
        {
            // Nimm die Größe aus dem vorgefertigten Text und skaliere sie mit dem übergebenen Faktor.
            VectorS textsize = element.Dimension * textScalingFactor;
            // Only the Y component of the scaled size is used, as the text height.
            Text text = new Text(element.Text, new VectorD(element.OrtsVector.X, element.OrtsVector.Y), textsize.Y);
            text.Layer = layers[element.Layer.Name];

            // Hinzufügen des Elements zur Zeichenliste.
            dxfDocument.AddEntity(text);
        }
    }
}

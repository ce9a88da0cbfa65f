/*
 * Renders a horizontal scale into a bitmap. It draws coloured bands for the full range (red), an
 * optional tolerance range (yellow), the design range (green) and an optional forbidden zone (dark
 * red), plus a labelled tick grid and a vertical marker with text for each value and each limit
 * value. Callers set the public range properties first and then call PaintBar. PaintBar derives
 * one pixels-per-unit factor from SpanneDerWerte and the usable width, and converts every scale
 * value with it. Labels that overlap on the same row are grouped, laid side by side around their
 * average marker position, and clamped into the usable width. The Graphics object sits in a field
 * only while PaintBar runs, so the private drawing helpers work only from inside that call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using QuareTix.Common;
using QuareTix.Common.Forms;
using BravoMex.PV.Main.ProgramManagement;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;

namespace QuareTix.PV.Main.Inverter
{
    public class BalkenPainter
    {
        private readonly int _heightPaint;
        private readonly int _widthPaint;
        /// <summary>
        /// Pixels per scale unit, set inside PaintBar. ConvertToPix and DrawHorizontalLines read
        /// it, so both give 0-based results until PaintBar has set it.
        /// </summary>
        private double _factorPaint;
        /// <summary>
        /// Valid only inside PaintBar's using block; the Graphics object is disposed when PaintBar
        /// returns.
        /// </summary>
        private Graphics _graphics;
        private bool _withHeader;
        /// <summary>
        /// MinimalerWert rounded down to a multiple of the grid step; it is the value of the first
        /// tick.
        /// </summary>
        private int _minimalerWertZeichnung;
        /// <summary>
        /// Grid step in scale units, chosen from SpanneDerWerte at the start of PaintBar.
        /// </summary>
        private double _rasterabstand;

        /// <summary>
        /// The arguments are the bitmap size. The usable scale width is widthPaint - 8. Both range
        /// starts default to 0, which makes PaintBar draw those bands from the 4-pixel inset.
        /// </summary>
        public BalkenPainter(int widthPaint, int heightPaint)
        {
            _widthPaint = widthPaint;
            _heightPaint = heightPaint;

            StartwertAuslegung = 0;
            StartwertToleranz = 0;
            WerteListe = new List<WertMitLinie>();
            GrenzWerteListe = new List<WertMitLinie>();
            MitBezugslinien = false;
        }

        public List<WertMitLinie> GrenzWerteListe { get; set; }
        public double MaximaleZeichengroesse { get; set; }
        public double MinimaleZeichengroesse { get; set; }
        public double MinimalerWert { get; set; }
        public double SpanneDerWerte { get; set; }
        public double SpanneDesAuslegungsbereiches { get; set; }
        public double SpanneDesToleranzbereiches { get; set; }
        public string TitelGrafik { get; set; }
        public double StartwertAuslegung { get; set; }
        public double StartwertToleranz { get; set; }
        public double StartwertVerbotsZone { get; set; }
        public List<WertMitLinie> WerteListe { get; set; }

        /// <summary>
        /// Rounds down to a multiple of step. Example: val 237 with step 20 gives floor(11.85) =
        /// 11, which is 220.
        /// </summary>
        private int FloorValue(double val, double step)
        {
            return (Math.Floor(val / step) * step).ToInt();
        }

        public Bitmap PaintBar()
        {
            var bmp = new Bitmap(_widthPaint, _heightPaint);

            // Larger spans get coarser grid steps. Examples: a span of 4.9 gives 0.5, a span of
            // 300 gives 20, and a span of 10000 or more gives 1000.
            _rasterabstand = SpanneDerWerte < 5 ? 0.5 : SpanneDerWerte < 20 ? 1 :
                SpanneDerWerte < 50 ? 5 : SpanneDerWerte < 200 ? 10 :
                SpanneDerWerte < 400 ? 20 : SpanneDerWerte < 1000 ? 50 :
                SpanneDerWerte < 2000 ? 100 : SpanneDerWerte < 4000 ? 200 :
                SpanneDerWerte < 10000 ? 500 : 1000;

            using (Graphics g = Graphics.FromImage(bmp))
            {
                _graphics = g;
                g.Clear(Color.White);

                g.SmoothingMode = SmoothingMode.AntiAlias;

                if (_withHeader)
                {
                    g.DrawString(TitelGrafik, GuiConfig.Instance.SmallFont,
                        new SolidBrush(Color.Black), new PointF(0, 0));
                }


                // These pens belong to the static GUI settings, so setting their width here also
                // affects every other drawing that uses them.
                ProgramManagement.ProgramManagement.Gui.Pens.Red.Width = 1f;
                ProgramManagement.ProgramManagement.Gui.Pens.Green.Width = 1f;
                ProgramManagement.ProgramManagement.Gui.Pens.Yellow.Width = 1f;


                // The red band covers the whole scale from x = 4 and is drawn first, so the
                // yellow, green and dark-red bands paint over it.
                DrawGridLine(ProgramManagement.ProgramManagement.Gui.Pens.Red,
                    ProgramManagement.ProgramManagement.Gui.Brushes.Red, 4, _rechereBreite - 4);

                // Example: a bitmap width of 408 gives 400 usable pixels; with SpanneDerWerte 200
                // that is 2 pixels per unit. A span of zero or less falls back to 1, which avoids
                // dividing by zero.
                _factorPaint = SpanneDerWerte > 0 ? _rechereBreite / SpanneDerWerte : 1.0;

                _minimalerWertZeichnung = FloorValue(MinimalerWert, _rasterabstand);
                DrawHorizontalLines(MinimaleZeichengroesse, MaximaleZeichengroesse);


                // The tolerance band is drawn only when its span is nonzero. A start value of 0 is
                // pinned to x = 4 and the width is shortened by 4, so the band lines up with the
                // red band's inset.
                if (SpanneDesToleranzbereiches != 0)
                {
                    int texttoleranzstart = ConvertToPix(StartwertToleranz);
                    int texttoleranzbreite = ConvertToPix(SpanneDesToleranzbereiches);

                    if (StartwertToleranz == 0)
                    {
                        texttoleranzstart = 4;
                        texttoleranzbreite -= 4;
                    }

                    DrawGridLine(ProgramManagement.ProgramManagement.Gui.Pens.Yellow,
                        ProgramManagement.ProgramManagement.Gui.Brushes.Yellow, texttoleranzstart, texttoleranzbreite);
                }


                // The green design band is always drawn, and after the yellow one, so it covers
                // any overlap between the two.
                var textauslegungstart = ConvertToPix(StartwertAuslegung);
                var textauslegungsbreite = ConvertToPix(SpanneDesAuslegungsbereiches);

                if (StartwertAuslegung == 0)
                {
                    textauslegungstart = 4;
                    textauslegungsbreite -= 4;
                }

                DrawGridLine(ProgramManagement.ProgramManagement.Gui.Pens.Green,
                    ProgramManagement.ProgramManagement.Gui.Brushes.Green, textauslegungstart, textauslegungsbreite);

                // The forbidden zone is (MaximaleZeichengroesse - StartwertVerbotsZone) converted
                // to pixels and placed flush against the right end of the scale. Example: max
                // 1000, start 800 and factor 0.4 give an 80-pixel band starting at 400 - 80 = 320.
                if (StartwertVerbotsZone != 0)
                {
                    var default1 = ConvertToPix(MaximaleZeichengroesse - StartwertVerbotsZone);
                    DrawGridLine(ProgramManagement.ProgramManagement.Gui.Pens.DarkRed,
                        ProgramManagement.ProgramManagement.Gui.Brushes.DarkRed, _rechereBreite - default1, default1);
                }


                // Values and limit values are laid out together, so overlaps between the two kinds
                // are resolved as well. The position of an item in this combined list is the index
                // stored in the overlap groups.
                var allWerteListeBezLine = new List<WertMitLinie>();
                allWerteListeBezLine.AddRange(WerteListe);
                allWerteListeBezLine.AddRange(GrenzWerteListe);

                var anzeigeTexte = new Dictionary<WertMitLinie, string>();
                foreach (var werteListeItem in allWerteListeBezLine)
                {
                    var abstandZeichnung = ConvertToPix(werteListeItem.AbstandAufSkala);
                    var text = werteListeItem.Text;
                    // ExplizitZeichenPosition may prefix the text and clamp the position, and the
                    // possibly prefixed text is what gets drawn later. TextBlock holds the label's
                    // left and right pixel edges.
                    var textZeichnung = ExplizitZeichenPosition(ref text, ref abstandZeichnung);
                    var stringBreite = StringPixelWidth(text);
                    anzeigeTexte[werteListeItem] = text;

                    var textBlock = new float[] {textZeichnung, textZeichnung + stringBreite};
                    werteListeItem.TextBlock = textBlock;
                }

                // Each inner list is a group of indices whose labels overlap. A pair counts as
                // overlapping when the left label's start lies inside the right label's block and
                // both sit on the same row, and every ordered pair is checked. If neither index is
                // in any group yet, a new pair group is created. Otherwise the missing index is
                // added to each group that already holds the other index.
                var overlapMergeTupel = new List<List<int>>();
                foreach (var leftTextModul in allWerteListeBezLine)
                {
                    var leftIndex = allWerteListeBezLine.IndexOf(leftTextModul);
                    foreach (var rightTextModul in allWerteListeBezLine)
                    {
                        var rightIndex = allWerteListeBezLine.IndexOf(rightTextModul);
                        if (leftIndex != rightIndex &&
                            leftTextModul.TextBlock[0] <= rightTextModul.TextBlock[1] &&
                            leftTextModul.TextBlock[0] >= rightTextModul.TextBlock[0] &&
                            leftTextModul.IstHochgesetzt == rightTextModul.IstHochgesetzt)
                        {
                            Console.WriteLine(leftIndex + @" " + leftTextModul.Text + @"-" + rightIndex + @" " + rightTextModul.Text);
                            if (overlapMergeTupel.Count == 0)
                            {
                                overlapMergeTupel.Add(new List<int> { leftIndex, rightIndex });
                            }
                            else
                            {
                                var addnew = false;
                                foreach (var listItem in overlapMergeTupel)
                                {
                                    if (listItem.Contains(leftIndex) || listItem.Contains(rightIndex))
                                    {
                                        addnew = true;
                                        break;
                                    }
                                }

                                if (!addnew)
                                {
                                    overlapMergeTupel.Add(new List<int> { leftIndex, rightIndex });
                                }

                                foreach (var listItem in overlapMergeTupel)
                                {
                                    if (listItem.Contains(leftIndex) && !listItem.Contains(rightIndex))
                                    {
                                        listItem.Add(rightIndex);
                                        continue;
                                    }

                                    if (!listItem.Contains(leftIndex) && listItem.Contains(rightIndex))
                                    {
                                        listItem.Add(leftIndex);
                                    }
                                }
                            }
                        }
                    }
                }


                // For each group, the markers' pixel positions are averaged and the label widths
                // summed. A strip of that total width is then centred on the average and shifted
                // to fit between 0 and the usable width. Example: markers at 100 and 110 with
                // label widths 40 and 30 give centre 105, total 70, and a strip from 70 to 140.
                for (var i = 0; i < overlapMergeTupel.Count; i++)
                {
                    var summeMitte = 0f;
                    var summeBreite = 0f;
                    for (var j = 0; j < overlapMergeTupel[i].Count; j++)
                    {
                        var index = overlapMergeTupel[i][j];
                        var textblockItem = allWerteListeBezLine[index];
                        summeMitte += ConvertToPix(textblockItem.AbstandAufSkala);
                        summeBreite += textblockItem.TextBlock[1] - textblockItem.TextBlock[0];
                    }

                    summeMitte /= overlapMergeTupel[i].Count;
                    if (summeMitte + summeBreite / 2 > _rechereBreite)
                    {
                        summeMitte = _rechereBreite - summeBreite / 2;
                    }

                    if (summeMitte - summeBreite / 2 < 0)
                    {
                        summeMitte = summeBreite / 2;
                    }

                    // Labels are ordered by their marker's offset from the centre, so they keep
                    // left-to-right marker order. Equal offsets are raised by 0.5 because
                    // SortedDictionary keys must be unique.
                    var teilOrdner = new SortedDictionary<float, int>();
                    for (var j = 0; j < overlapMergeTupel[i].Count; j++)
                    {
                        var index = overlapMergeTupel[i][j];
                        var textblockItem = allWerteListeBezLine[index];
                        var verSchl = ConvertToPix(textblockItem.AbstandAufSkala) - summeMitte;
                        while (teilOrdner.ContainsKey(verSchl))
                        {
                            verSchl += 0.5f;
                        }

                        teilOrdner.Add(verSchl, j);
                    }

                    // Labels are packed edge to edge from the strip's left end and keep their
                    // widths. Continuing the example: the marker at 100 (offset -5) gets 70 to
                    // 110, and the marker at 110 gets 110 to 140.
                    var start = summeMitte - summeBreite / 2;
                    foreach (var kv in teilOrdner)
                    {
                        var index = kv.Value;
                        var index1 = overlapMergeTupel[i][index];
                        var textblockItem = allWerteListeBezLine[index1];
                        var breite = textblockItem.TextBlock[1] - textblockItem.TextBlock[0];
                        textblockItem.TextBlock = new float[] {start, start + breite};
                        start += breite;
                    }
                }

                // Only the first limit label that runs past the left edge and the first that runs
                // past the right edge are moved to the upper row; later ones stay on their row.
                var istTotTopUsed = false;
                var istTotBottomUsed = false;


                foreach (var item in GrenzWerteListe)
                {
                    if (item.TextBlock[0] < 0)
                    {
                        item.TextBlock[0] = 0;
                        if (!istTotTopUsed)
                        {
                            item.IstHochgesetzt = true;
                            istTotTopUsed = true;
                        }
                    }

                    // A label running past the right edge is shifted left with its width kept, so
                    // its right edge lands exactly on the usable width.
                    if (item.TextBlock[1] > _rechereBreite)
                    {
                        var diff = item.TextBlock[1] - item.TextBlock[0];
                        item.TextBlock[0] = _rechereBreite - diff;
                        item.TextBlock[1] = _rechereBreite;

                        if (!istTotBottomUsed)
                        {
                            item.IstHochgesetzt = true;
                            istTotBottomUsed = true;
                        }
                    }


                    var posBalken = ConvertToPix(item.AbstandAufSkala);
                    var zeichenBalken = anzeigeTexte[item];
                    // Raised labels are drawn at y = 0 and others at y = 10. The limit marker line
                    // runs from y = 23 to the bottom of the bands.
                    var zeichenPosHorizBalken = item.IstHochgesetzt ? 0 : 10;
                    var stellungZeichenTextBlock = new PointF(item.TextBlock[0], zeichenPosHorizBalken);
                    g.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(posBalken, 23),
                        new Point(posBalken, BottomLinePixel()));
                    g.DrawString(zeichenBalken, GuiConfig.Instance.SmallFont,
                        new SolidBrush(SystemColors.ControlDarkDark), stellungZeichenTextBlock);

                    // With reference lines on, a short underline is drawn 10 pixels below the
                    // label. A connector runs from the marker top to whichever of the underline's
                    // start, middle or end is nearest the marker. If the marker lies between the
                    // chosen end and the middle, the connector goes straight up instead. Example:
                    // for a label from 200 to 260, start is 203, middle 230 and end 252; a marker
                    // at 210 is nearer the start (7 versus 20) and lies before the middle, so the
                    // target is x = 210.
                    if (MitBezugslinien)
                    {
                        zeichenPosHorizBalken += 10;

                        g.DrawLine(new Pen(SystemColors.ControlDark),
                            new Point((int) item.TextBlock[0] + 3, zeichenPosHorizBalken),
                            new Point((int) (item.TextBlock[1] - 8), zeichenPosHorizBalken));

                        var start = new Point((int) item.TextBlock[0] + 3, zeichenPosHorizBalken);
                        var middle = new Point((int) (item.TextBlock[0] + item.TextBlock[1]) / 2,
                            zeichenPosHorizBalken);
                        var end = new Point((int) item.TextBlock[1] - 8, zeichenPosHorizBalken);

                        var target = middle;
                        if (Math.Abs(start.X - posBalken) < Math.Abs(middle.X - posBalken))
                        {
                            target = start;

                            if (posBalken > start.X && posBalken < middle.X)
                            {
                                target = new Point(posBalken, middle.Y);
                            }
                        }
                        else if (Math.Abs(end.X - posBalken) < Math.Abs(middle.X - posBalken))
                        {
                            target = end;

                            if (posBalken > middle.X && posBalken < end.X)
                            {
                                target = new Point(posBalken, middle.Y);
                            }
                        }

                        g.DrawLine(new Pen(SystemColors.ControlDark), new Point(posBalken, 23), target);
                    }
                }


                // Value markers are coloured by their range, drawn as a 2-pixel line from y = 21
                // with a small arrowhead at the bottom. Unlike limit labels, every value label
                // that runs past an edge is raised.
                foreach (var item in WerteListe)
                {
                    var abstandZeichnung = ConvertToPix(item.AbstandAufSkala);
                    var text = anzeigeTexte[item];
                    var stringBreite = StringPixelWidth(text);
                    var textFarbe = GetTextColor(item.AbstandAufSkala);
                    var brush = new SolidBrush(textFarbe);

                    if (item.TextBlock[0] < 0)
                    {
                        item.TextBlock[0] = 0;
                        item.IstHochgesetzt = true;
                    }

                    if (item.TextBlock[1] > _rechereBreite)
                    {
                        item.TextBlock[0] = _rechereBreite - (item.TextBlock[1] - item.TextBlock[0]);
                        item.TextBlock[1] = _rechereBreite;
                        item.IstHochgesetzt = true;
                    }


                    var stellungZeichenTextBlock = new PointF(item.TextBlock[0], item.IstHochgesetzt ? 0 : 10);
                    g.DrawLine(new Pen(textFarbe) {Width = 2f}, new Point(abstandZeichnung, 21),
                        new Point(abstandZeichnung, BottomLinePixel()));
                    g.FillPolygon(brush, new[]
                    {
                        new Point(abstandZeichnung - 2, BottomLinePixel() - 4),
                        new Point(abstandZeichnung, BottomLinePixel()),
                        new Point(abstandZeichnung + 2, BottomLinePixel() - 4)
                    });

                    // Box für den Hintergrund malen (Kachelwiederholung verhindern)
                    g.FillRectangle(new SolidBrush(Color.White), stellungZeichenTextBlock.X - 2, stellungZeichenTextBlock.Y, stringBreite + 4, 12);
                    g.DrawString(text, GuiConfig.Instance.SmallFont, brush, stellungZeichenTextBlock);
                }
            }

            return bmp;
        }

        /// <summary>
        /// The green range is checked first, so a value inside both the green and the yellow range
        /// is green, and anything outside both is red. Both bounds are inclusive. Example:
        /// Auslegung start 100 with span 50 makes 100 to 150 green.
        /// </summary>
        private Color GetTextColor(double value)
        {
            if (value >= StartwertAuslegung && value <= StartwertAuslegung + SpanneDesAuslegungsbereiches)
            {
                return ProgramManagement.ProgramManagement.Gui.Colors.GreenFont;
            }

            if (value >= StartwertToleranz && value <= StartwertToleranz + SpanneDesToleranzbereiches)
            {
                return ProgramManagement.ProgramManagement.Gui.Colors.YellowFont;
            }

            return ProgramManagement.ProgramManagement.Gui.Colors.RedFont;
        }


        /// <summary>
        /// A band is a rectangle at y = 25 whose height is 3 pixels with a header and 10 without;
        /// it is outlined and then filled.
        /// </summary>
        private void DrawGridLine(Pen pen, Brush brush, int startPix, int breitePix)
        {
            _graphics.DrawRectangle(pen, startPix, 25, breitePix, _rectanglesBreite);
            _graphics.FillRectangle(brush, startPix, 25, breitePix, _rectanglesBreite);
        }

        /// <summary>
        /// The width is measured with the small font and rounded to an int. It needs _graphics, so
        /// it is only usable during PaintBar.
        /// </summary>
        private int StringPixelWidth(string str)
        {
            return Convert.ToInt32(_graphics.MeasureString(str, GuiConfig.Instance.SmallFont).Width);
        }

        /// <summary>
        /// A position outside 4 to the usable width gets a prefix naming the upper or lower
        /// tolerance limit and is clamped to that edge. The label is centred on the position. If it
        /// would run past the right edge, its start moves to pos - width + 10, and in every case
        /// the start is kept at 4 or more. Example: usable width 400, pos 390 and width 40 give a
        /// centred 370 to 410, which overflows, so the start becomes 360.
        /// </summary>
        private float ExplizitZeichenPosition(ref string str, ref int pos)
        {
            if (pos > _rechereBreite || pos < 4)
            {
                var area = pos > _rechereBreite ? "Obere Toleranzgrenze" : "Untere Toleranzgrenze";
                str = String.Format("{0}-{1}", area, str);
                pos = pos > _rechereBreite ? _rechereBreite : 4;
            }

            var stringPixBreite = StringPixelWidth(str);

            var ergLeftStartPix = pos - stringPixBreite / 2;
            if (ergLeftStartPix + stringPixBreite > _rechereBreite)
            {
                ergLeftStartPix = pos - stringPixBreite + 10;
            }

            if (ergLeftStartPix < 4)
            {
                ergLeftStartPix = 4;
            }

            return ergLeftStartPix;
        }

        /// <summary>
        /// A scale value maps to value times factor, measured from the left edge, without
        /// subtracting MinimalerWert. Infinite or NaN values map to 0. Example: factor 2 and value
        /// 12.3 give 24.6, which rounds to 25.
        /// </summary>
        private int ConvertToPix(double val)
        {
            if (double.IsInfinity(val) || double.IsNaN(val))
            {
                return 0;
            }

            return Convert.ToInt32((val) * _factorPaint);
        }

        /// <summary>
        /// Ticks start at the floored minimum and repeat every grid step until the value reaches
        /// ende. Tick pixels are offset by (floored minimum - startwert) times the factor, and each
        /// label is drawn 7 pixels left of its tick.
        /// </summary>
        private void DrawHorizontalLines(double startwert, double ende)
        {
            var i = 0;
            var delta = (_minimalerWertZeichnung - startwert) * _factorPaint;
            double nPosAbstand = _minimalerWertZeichnung + i * _rasterabstand;
            while (nPosAbstand < ende)
            {
                var pos = Convert.ToInt32(delta + _factorPaint * _rasterabstand * i);
                _graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(pos, TopLinePixel()),
                    new Point(pos, ScaleLineBottomPixel()));
                _graphics.DrawString(nPosAbstand.ToString(), GuiConfig.Instance.SmallFont,
                    new SolidBrush(SystemColors.ControlDarkDark), new PointF(pos - 7, DescriptionHeightPixel()));
                i++;
                nPosAbstand = _minimalerWertZeichnung + i * _rasterabstand;
            }
        }


        /// <summary>
        /// The usable scale width, which is the bitmap width minus 8; it serves as the right edge
        /// for all clamping.
        /// </summary>
        int _rechereBreite => _widthPaint - 8;

        /// <summary>
        /// The bottom of the bands is 28 with a header and 35 without.
        /// </summary>
        int BottomLinePixel()
        {
            return (25 + _rectanglesBreite);
        }

        int TopLinePixel()
        {
            // The tick line, its bottom and the tick labels sit 10 pixels higher when a header is
            // shown.
            return WithHeader ? 30 : 40;
        }

        int ScaleLineBottomPixel()
        {
            return WithHeader ? 32 : 42;
        }

        int DescriptionHeightPixel()
        {
            return WithHeader ? 34 : 44;
        }

        int _rectanglesBreite => WithHeader ? 3 : 10;


        /// <summary>
        /// Besides the title, this flag changes the band height and every tick position.
        /// </summary>
        public bool WithHeader
        {
            get => _withHeader;
            set => _withHeader = value;
        }

        /// <summary>
        /// Controls the underline-and-connector drawing, which is applied to limit labels only.
        /// </summary>
        public bool MitBezugslinien { get; set; }
    }
}

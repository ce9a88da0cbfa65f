/*
 * Edits a horizon profile that maps whole-number azimuth keys to altitude angles, and renders it
 * into a diagram bitmap together with one sun path per month. Table edits, pasted tab-separated
 * text and text files all feed the profile, and table rows map to the keys in ascending order.
 * DrawHorizon first lays out the axis labels. That layout sets the plot bounds that every later
 * drawing step, PictureWidth and PictureHeight read. It then draws the border, the grid, the
 * monthly sun paths and the horizon area on top. The hemisphere from the climate data decides how
 * keys and sun azimuths are shifted before they become x positions.
 */
namespace QuareTix.PV.Main.PvField
{
  using System;
  using System.Collections.Generic;
  using System.Collections;
  using System.Data;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Imaging;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;


  using QuareTix.Common.Forms;
  using BravoMex.PV.Calculation.Services;
  using BravoMex.PV.Models;
  using BravoMex.Infrastructure.Resources.Properties;
  using System.IO;
  using BravoMex.PV.Main.ProgramManagement;
  using QuareTix.Common;

  using QuareTix.Common.Helper;

  /// <summary>
  /// Plot bounds and monthly sun paths are rebuilt on every DrawHorizon call, while the horizon
  /// points persist and are changed in place by the editing methods.
  /// </summary>
  public class HorizonPresenter
  {
    #region fields and properties

    /// <summary>
    /// Left and top pixel edges of the plot area. Like upperRightX and lowerRightY, they are set by
    /// ZeichneHorizontUndVertikalAchse and stay 0 until the first DrawHorizon.
    /// </summary>
    public int PictureStartX;
    public int PictureStartY;
    private readonly HoehenwinkelCalculation hoehenwinkelCalculation;
    private readonly ClimateLocationModel meteo;
    /// <summary>
    /// One entry per month, cleared and refilled by BerechneHoehenwinkel on each ZeichneLinien
    /// call.
    /// </summary>
    private readonly List<TagesSonnenStand> tagesSonnenstaende;
    /// <summary>
    /// Right and bottom plot edges: the bitmap size minus the space reserved for labels on the
    /// right and below.
    /// </summary>
    private int upperRightX;
    private int lowerRightY;
    private ShadingModelData shadingModelData;
    private Font gewaehlteFont;

    /// <summary>
    /// Latitude override.
    /// </summary>
    public double LatitudeOfHorizonLocation
    {
      get
      {
        // Reads through to the shading model on each access; no separate value is kept here.
        return this.shadingModelData.LatitudeOfHorizonLocation.Value;
      }

      set
      {
        this.shadingModelData.LatitudeOfHorizonLocation.Value = value;
      }
    }


    /// <summary>
    /// Longitude override.
    /// </summary>
    public double LongitudeOfHorizonLocation
    {
      get
      {
        return this.shadingModelData.LongitudeOfHorizonLocation.Value;
      }

      set
      {
        this.shadingModelData.LongitudeOfHorizonLocation.Value = value;
      }
    }

    /// <summary>
    /// Message from the last ValidatePoint call; it is empty when that call passed or made no
    /// change.
    /// </summary>
    public string ErrorString;

    /// <summary>
    /// Horizont Punkte
    /// auf der Südhalbkugel Süd = 0, West 90,
    /// auf der Nordhalbkugel Nord = 0, Ost 90
    /// </summary>
    public Dictionary<int, double> HorizonList;

    #endregion
    #region constructor
    public HorizonPresenter(ShadingModelData shadingModelData, ClimateLocationModel meteo)
    {
      this.shadingModelData = shadingModelData;
      this.meteo = meteo;
      this.hoehenwinkelCalculation = new HoehenwinkelCalculation();
      this.tagesSonnenstaende = new List<TagesSonnenStand>();
      // Holds the dictionary returned by HorizonPoints, so adds and removes made here act on that
      // object.
      this.HorizonList = shadingModelData.HorizonPoints;
      this.UsedFont = GuiConfig.Instance.SmallFont;
    }
    #endregion

    public Font UsedFont
    {
      get
      {
        return this.gewaehlteFont;
      }

      set
      {
        this.gewaehlteFont = value;
      }
    }

    public bool IsNorthernHemishere
    {
      get
      {
        return this.meteo.IsNorthernHemisphere;
      }
    }

    /// <summary>
    /// Zero until DrawHorizon first lays out the bounds. The grid, labels and horizon polygon all
    /// scale from these two sizes.
    /// </summary>
    public int PictureHeight
    {
      get
      {
        return this.lowerRightY - this.PictureStartY;
      }
    }

    public int PictureWidth
    {
      get
      {
        return this.upperRightX - this.PictureStartX;
      }
    }

    private double RasterGroeszeY
    {
      get
      {
        // Six rows of 15° each span the 0–90° altitude scale; for example, a 180 px plot gives 30
        // px rows.
        return this.PictureHeight / 6.0;
      }
    }

    private double RasterGroeszeX
    {
      get
      {
        // Four columns of 90° each span the 360° azimuth scale.
        return this.PictureWidth / 4.0;
      }
    }


    /// <summary>
    /// Draws the Horizon
    /// </summary>
    public Bitmap DrawHorizon(int width, int height)
    {
      // The returned bitmap belongs to the caller, which has to dispose it.
      var bmp = new Bitmap(width, height);
      using (var g = Graphics.FromImage(bmp))
      {
        g.Clear(Color.White);

        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextContrast = 0;
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        g.InterpolationMode = InterpolationMode.High;

        // Must run first: it measures the labels and sets the plot bounds that the border, grid,
        // sun paths and polygon all use.
        this.ZeichneHorizontUndVertikalAchse(g, width, height);

        var diagrammPen = new Pen(GuiConfig.Instance.ProgrammColors.Hints);
        g.DrawRectangle(
          diagrammPen,
          this.PictureStartX,
          this.PictureStartY,
          this.PictureWidth,
          this.PictureHeight);

        this.ZeichneRasterVert(g);
        this.ZeichneLinien(g);
        // Drawn last, so the translucent horizon area lies over the grid and the sun paths.
        this.ZeichneTaleinschnitte(g);
      }
      return bmp;
    }

    /// <summary>
    /// Löscht eine Horizontmessung
    /// </summary>
    public void RemoveEntry(int row)
    {
      if (this.HorizonList.Count > row)
      {
        // Rows follow the table's azimuth order. A row at or beyond Count is ignored.
        var key = this.HorizonList.Keys.OrderBy(k => k).ElementAt(row);
        this.HorizonList.Remove(key);
      }
    }


    /// <summary>
    /// Validiert die Eingaben des Horizontes
    /// behält die Reihenfolge des Owners bei
    /// </summary>
    public bool ValidatePoint(int row, string horizontalwinkelStr, string hoehenwinkelStr)
    {
      // Cleared first, so a caller can test ErrorString after each call, as
      // ReadHorizonFromClipboard does.
      this.ErrorString = string.Empty;

      if (string.IsNullOrEmpty(horizontalwinkelStr))
      {
        // An empty azimuth leaves the profile unchanged and counts as valid.
        return true;
      }

      int azimuth;
      // Only whole numbers pass this step. For example, "10.5" fails here and reports the 0–359
      // range message.
      if (!int.TryParse(horizontalwinkelStr.Replace("°", string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out azimuth))
      {
        this.ErrorString = string.Format(Resources.RS_Horizon_Winkelgrenzen, 0, 359);
        return false;
      }
      if (!this.ValidiereAzimut(row, azimuth))
      {
        return false;
      }

      if (string.IsNullOrEmpty(hoehenwinkelStr))
      {
        // An azimuth that has no altitude yet is accepted but not stored.
        return true;
      }

      // Parsed with the invariant culture, so a decimal point is expected rather than a comma.
      double altitude = double.Parse(hoehenwinkelStr.Replace("°", string.Empty), CultureInfo.InvariantCulture);
      if (!this.ValidiereWinkel(altitude, 90))
      {
        return false;
      }

      // Replaces the row's old point by dropping the key at position row in ascending order, then
      // adding the new pair. For example, with keys {0, 90, 180}, setting row 1 to 45°/10° removes
      // 90 and adds 45. A row equal to Count removes nothing and only adds.
      this.RemoveEntry(row);
      this.HorizonList.Add(azimuth, altitude);
      return true;
    }

    private bool ValidiereWinkel(double winkel, double maximum)
    {
      // Both bounds are inclusive, so 0 and the maximum both pass.
      if (winkel < 0 || winkel > maximum)
      {
        this.ErrorString = string.Format(Resources.RS_Horizon_Winkelgrenzen, 0, maximum);
        return false;
      }

      return true;
    }

    private bool ValidiereAzimut(int row, int azimut)
    {
      if (!this.ValidiereWinkel(azimut, 359))
      {
        return false;
      }

      // Position of an equal azimuth in the table's ascending order, or -1 when the azimuth is
      // new.
      int copyIndex = this.HorizonList.Keys.OrderBy(k => k).ToList().IndexOf(azimut); // kopieren eines Punktes

      // A duplicate is allowed only in the row being edited, which means that row keeps its own
      // azimuth.
      if (copyIndex != -1 && copyIndex != row)
      {
        this.ErrorString = string.Format(Resources.RS_Horizont_PunktSchonEingegeben, azimut);
        return false;
      }

      return true;
    }

    /// <summary>
    /// String Format:
    /// 10	10
    /// 20	20
    /// </summary>
    public string ReadHorizonFromClipboard(int row, string content)
    {
      // Lines are split on \n only, so a trailing \r stays in the second item;
      // ConvertStringToDouble strips it.
      string[] lines = content.Split('\n');
      string errorString = string.Empty;
      // The rows as the table lists them when the paste starts: a line replaces its row's point
      // there, wherever the lines before it have moved that point in azimuth order.
      var listedKeys = this.HorizonList.Keys.OrderBy(k => k).ToList();
      foreach (string line in lines)
      {
        if (line.Length > 0)
        {
          string[] items = line.Split('\t');
          // Lines without exactly two tab-separated items are skipped and do not advance the row.
          if (items.Length == 2)
          {
            double azimuthDouble = this.ConvertStringToDouble(items[0]);
            double altitudeDouble = this.ConvertStringToDouble(items[1]);

            // Maps the starting row to where that listed point sits now. For example, with keys
            // {0, 90, 180}, pasting the pairs (200, 5) and (30, 7) at row 0 works as follows. Line
            // one replaces 0, giving {90, 180, 200}. Line two targets listed key 90, which is now
            // at index 0, giving {30, 180, 200}. Rows past the original list append.
            int rowNow = row < listedKeys.Count ? this.HorizonList.Keys.OrderBy(k => k).ToList().IndexOf(listedKeys[row]) : row;
            // The values reach ValidatePoint as invariant-culture text, so the same range,
            // duplicate and whole-number rules apply.
            this.ValidatePoint(rowNow, azimuthDouble.ToString(CultureInfo.InvariantCulture), altitudeDouble.ToString(CultureInfo.InvariantCulture));
            // Each line's message is collected. A failing line leaves its row unchanged, and later
            // lines still apply.
            if (this.ErrorString != string.Empty)
            {
              errorString = errorString + this.ErrorString + "\n";
            }

            row++;
          }
        }
      }

      return errorString;
    }

    /// <summary>
    /// Versucht alle sinnlosen Zeichen aus dem String zu entfernen
    /// </summary>
    private double ConvertStringToDouble(string readIn)
    {
      // Keeps only digits, points and commas, so minus and degree signs are both dropped: "-15°"
      // becomes 15.
      string result = Regex.Replace(readIn, @"[^2134567890.,]", string.Empty);
      if (result == string.Empty)
      {
        // Nothing left over, such as an empty cell, reads as 0.
        result = "0";
      }

      // A comma counts as the decimal separator, so "12,5" becomes 12.5 before Round(2) is
      // applied.
      return Convert.ToDouble(result.Replace(',', '.'), CultureInfo.InvariantCulture).Round(2);
    }

    /// <summary>
    /// Liest den Horizont aus einer Datei
    /// </summary>
    public void ReadHorizon(string fileName)
    {
      string[] lines;
      // The whole file is read into one buffer of its length and decoded as UTF-8.
      using (FileStream SourceStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
      {
        byte[] data = new byte[SourceStream.Length];
        string allText = string.Empty;
        UTF8Encoding converter = new UTF8Encoding();

        while (SourceStream.Read(data, 0, data.Length) > 0)
        {
          allText += converter.GetString(data);
        }

        SourceStream.Close();

        lines = allText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
      }

      // The profile is cleared before parsing, so a file with no usable lines leaves it empty.
      this.HorizonList.Clear();

      foreach (var line in lines)
      {
        // Empty fields from repeated separators are removed, so two separators in a row still
        // yield two parts.
        var parts = line.Split(new string[] { AppParams.Instance.GlobalParameters.HorizonInputItemSeperator }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 2)
        {
          int azimut = 0;
          double hoehenwinkel = 0d;
          // The azimuth is parsed with the current culture, and the altitude with the invariant
          // culture and any number style. An azimuth of exactly 180 is skipped.
          if (int.TryParse(parts[0], out azimut) && double.TryParse(
              parts[1],
              NumberStyles.Any,
              CultureInfo.InvariantCulture,
              out hoehenwinkel) && Math.Abs(azimut - 180) >= 0.001)
          {
            // The file's azimuth is converted to the key used for this hemisphere. Results of 360
            // or more are dropped, and a later line with the same key overwrites an earlier one.
            int ownerAzimut = MathHelper.AzimutToAusrichtung(azimut, this.meteo.IsNorthernHemisphere);
            if (ownerAzimut < 360)
            {
              this.HorizonList[ownerAzimut] = hoehenwinkel;
            }
          }
        }
      }
    }

    private void BerechneHoehenwinkel()
    {
      // Cleared because ZeichneLinien calls this on every draw; without it, each redraw would add
      // twelve more months.
      this.tagesSonnenstaende.Clear();
      for (int month = 1; month < 13; month++)
      {
        // Labels come from Date.Months, with index 0 for the first month.
        var tagesSonnenStand = new TagesSonnenStand(Date.Months[month - 1], this.BerechneHoehenwinkelFuerMonat(month));
        this.tagesSonnenstaende.Add(tagesSonnenStand);
      }
    }

    private void ZeichneLinien(Graphics g)
    {
      this.BerechneHoehenwinkel();
      var pen = new Pen(Color.Gray)
      { Width = 0.5f };
      var textBrush = new SolidBrush(pen.Color);

      foreach (var tagesSonnenstand in this.tagesSonnenstaende)
      {
        if (tagesSonnenstand.HoehenwinkelRad.Count > 0)
        {
          // Pixel points are added to this freshly built entry, so its Points list starts empty.
          tagesSonnenstand.CalculateDrawingPoints(new Point(this.PictureStartX, this.PictureStartY), new Point(this.upperRightX, this.lowerRightY), this.meteo.IsNorthernHemisphere);

          bool linieGetrennt = false;
          int vertikalerVersatzBeschriftung;
          // Beyond 23° latitude on either side, one curve is drawn. Nearer the equator, a sun path
          // can leave one side of the diagram and return on the other.
          if (Math.Abs(this.meteo.Data.LatitudeInDegrees) > 23)
          {
            g.DrawCurve(pen, tagesSonnenstand.Points.ToArray());
          }
          else
          {
            System.Drawing.PointF[] array = tagesSonnenstand.Points.ToArray();
            int trennungsIndex = 0;
            for (int i = 0; i < array.Length - 1; i++)
            {
              // A jump of more than 100 px between neighbouring points is treated as that wrap;
              // only the first jump splits the line.
              if (Math.Abs(array[i].X - array[i + 1].X) > 100)
              {
                linieGetrennt = true;
                trennungsIndex = i;
                break;
              }
            }

            if (linieGetrennt)
            {
              // The first part is extended horizontally at its last point's height: to the left
              // edge in the northern hemisphere, or the right edge in the southern one. The second
              // part starts from the opposite edge at its first point's height.
              List<PointF> points1 = array.Take(trennungsIndex + 1).ToList();
              points1.Add(new PointF(this.meteo.IsNorthernHemisphere ? this.PictureStartX : this.upperRightX, points1.Last().Y));
              var pointsArray1 = points1.ToArray();
              g.DrawCurve(pen, pointsArray1);

              var points2 = array.Skip(trennungsIndex + 1).Take(array.Length - trennungsIndex).ToList();
              points2.Insert(0, new PointF(this.meteo.IsNorthernHemisphere ? this.upperRightX : this.PictureStartX, points2.First().Y));
              var pointsArray2 = points2.ToArray();
              g.DrawCurve(pen, pointsArray2);
            }
            else
            {
              g.DrawCurve(pen, array);
            }
          }

          vertikalerVersatzBeschriftung = this.HeightHalf(g, tagesSonnenstand.Beschriftung);
          // A label anchor closer to the top than half the text height is moved down by that half
          // height.
          if (tagesSonnenstand.TextLocation.Y < vertikalerVersatzBeschriftung)
          {
            tagesSonnenstand.TextLocation.Y += vertikalerVersatzBeschriftung;
          }

          // Entries 6–11, the second half of the year, place their label to the left of the
          // anchor, shifted by the label width plus 6 px.
          if (this.tagesSonnenstaende.IndexOf(tagesSonnenstand) > 5)
          {
            tagesSonnenstand.TextLocation.X -= this.Width(g, tagesSonnenstand.Beschriftung) + 6;
          }

          // A split path's label goes beside the plot instead: right of it for the first six
          // months, or 20 px left of its left edge for the rest. It also moves down by half the
          // text height.
          if (linieGetrennt)
          {
            tagesSonnenstand.TextLocation.X = this.upperRightX + 5;
            tagesSonnenstand.TextLocation.Y += vertikalerVersatzBeschriftung;
            if (this.tagesSonnenstaende.IndexOf(tagesSonnenstand) > 5)
            {
              tagesSonnenstand.TextLocation.X = this.PictureStartX - 20;
            }
          }

          g.DrawString(tagesSonnenstand.Beschriftung, this.UsedFont, textBrush, tagesSonnenstand.TextLocation);
        }
      }

      pen.Dispose();
      textBrush.Dispose();
    }

    private void ZeichneTaleinschnitte(Graphics g)
    {
      var points = this.BerechneTaleinschnitte();

      // The alpha 100 fill and alpha 150 outline leave the grid and sun paths visible under the
      // horizon area.
      var solidBrush = new System.Drawing.SolidBrush(Color.FromArgb(100, ProgramManagement.Gui.Colors.Hints));
      var borderFarbe = new Pen(Color.FromArgb(150, ProgramManagement.Gui.Colors.HeadersAndDiagram));
      g.FillPolygon(solidBrush, points.ToArray(), FillMode.Winding);
      g.DrawPolygon(borderFarbe, points.ToArray());

      solidBrush.Dispose();
      borderFarbe.Dispose();
    }

    private void ZeichneHorizontUndVertikalAchse(Graphics g, int width, int height)
    {
      var beschriftungStrings = this.GetHorizontString();
      var hoehenwinkelStrings = this.GetHoehenwinkelString();
      var hoehenwinkel = Resources.RS_Hoehenwinkel;

      var horizontalwinkel = Resources.RS_Horizontalwinkel;

      // These label sizes set the margins. The left margin holds half a compass name plus the
      // altitude title, the top holds the "90°" height, the right holds the "90°" width, and the
      // bottom holds two label rows plus the axis title.
      var heightHoehenwinkel = this.Height(g, hoehenwinkel);
      var widthHoehenwinkel = this.Width(g, hoehenwinkel);
      var heightHorizontalwinkel = this.Height(g, horizontalwinkel);
      var widthHorizontalwinkel = this.WidthHalf(g, horizontalwinkel);

      var widthWest = this.WidthHalf(g, beschriftungStrings[0][1]);
      var heightWest = this.Height(g, beschriftungStrings[0][1]);
      var widthNorthEastVert = this.Width(g, hoehenwinkelStrings[0]);
      var heightHalfNorth = this.HeightHalf(g, hoehenwinkelStrings[0]);
      var heightNorth = this.Height(g, hoehenwinkelStrings[0]);

      //Gröszte Höhe und Breite der Beschriftung der Diagrammachsen
      this.PictureStartX = Math.Max(heightHoehenwinkel + widthWest + 5, 28);
      this.PictureStartY = Math.Max(heightNorth, 12);
      // For example, a 400 px wide bitmap with a 20 px wide "90°" label gives upperRightX = 400 −
      // 32 = 368.
      this.upperRightX = width - (widthNorthEastVert + 12);
      this.lowerRightY = height - (heightHorizontalwinkel + heightWest * 2 + 17);

      SolidBrush obererRandfarbe = new SolidBrush(GuiConfig.Instance.ProgrammColors.Hints);
      int i = 0;

      // untere Beschriftung Horizontwinkel
      foreach (string[] item in beschriftungStrings)
      {
        // Each of the five label columns starts half the first compass name's width left of its
        // grid line; i runs from 0 to 4 across the four 90° columns.
        int xxx = Math.Round(PictureStartX - widthWest + i * RasterGroeszeX).ToInt();
        i++;
        g.DrawString(item[0], this.UsedFont, obererRandfarbe, xxx, this.lowerRightY + 6);
        g.DrawString(item[1], this.UsedFont, obererRandfarbe, xxx, this.lowerRightY + 22);
      }
      // The axis title is centred under the middle grid line, below the two label rows.
      g.DrawString(horizontalwinkel, this.UsedFont, obererRandfarbe, Math.Round(PictureStartX - widthHorizontalwinkel + 2 * RasterGroeszeX).ToInt(), this.lowerRightY + 38);

      // Beschriftung Höhenwinkel
      int P = this.PictureStartY - heightHalfNorth;
      for (int z = 0; z < 6; z++)
      {
        // The labels 90° down to 15° sit right of the plot, at the top edge and the five inner
        // grid lines, raised by half their height to centre on each line. For example, 15° lands
        // at top + 5 rows, matching the polygon's 15/90 of the height. The bottom edge gets no
        // label.
        g.DrawString(hoehenwinkelStrings[z], this.UsedFont, obererRandfarbe, this.upperRightX + 6, Math.Round(P + z * RasterGroeszeY).ToInt());
      }
      // The altitude title ends at the plot's right edge and sits just above its top.
      g.DrawString(hoehenwinkel, this.UsedFont, obererRandfarbe, this.upperRightX - widthHoehenwinkel, this.PictureStartY - heightHoehenwinkel);
      obererRandfarbe.Dispose();
    }

    private void ZeichneRasterVert(Graphics g)
    {
      Pen rasterPen = new Pen(Color.DarkGray)
      { DashStyle = DashStyle.Dash, Width = 0.5f };
      // Inner lines only: five horizontal ones in 15° steps and three vertical ones in 90° steps.
      // The border comes from DrawHorizon's rectangle.
      for (int i = 1; i < 6; i++)
      {
        int y = Math.Round(this.PictureStartY + this.RasterGroeszeY * i).ToInt();
        g.DrawLine(rasterPen, new Point(this.PictureStartX, y), new Point(this.upperRightX, y));
      }

      for (int i = 1; i < 4; i++)
      {
        int x = Math.Round(this.PictureStartX + this.RasterGroeszeX * i).ToInt();
        g.DrawLine(rasterPen, new Point(x, this.PictureStartY), new Point(x, this.lowerRightY));
      }

      rasterPen.Dispose();
    }

    private List<string[]> GetHorizontString()
    {
      var beschriftungStrings = new List<string[]>();
      // Five label pairs, one per vertical position from the left edge to the right edge. The
      // first and last match because the scale wraps at 360°, and the southern list starts half a
      // turn later.
      if (this.meteo.IsNorthernHemisphere)
      {
        beschriftungStrings.Add(new[] { "180°", Resources.RS_Norden });
        beschriftungStrings.Add(new[] { "-90°", Resources.RS_Osten });
        beschriftungStrings.Add(new[] { "0°", Resources.RS_Sueden });
        beschriftungStrings.Add(new[] { "90°", Resources.RS_Westen });
        beschriftungStrings.Add(new[] { "180°", Resources.RS_Norden });
      }
      else
      {
        beschriftungStrings.Add(new[] { "0°", Resources.RS_Sueden });
        beschriftungStrings.Add(new[] { "90°", Resources.RS_Westen });
        beschriftungStrings.Add(new[] { "180°", Resources.RS_Norden });
        beschriftungStrings.Add(new[] { "-90°", Resources.RS_Osten });
        beschriftungStrings.Add(new[] { "0°", Resources.RS_Sueden });
      }

      return beschriftungStrings;
    }


    private List<string> GetHoehenwinkelString()
    {
      List<string> hoehenwinkelString = new List<string>();
      // Produces 90°, 75°, 60°, 45°, 30° and 15°, from top to bottom.
      var hoehenwinkel = 90;
      for (int i = 0; i < 6; i++)
      {
        hoehenwinkelString.Add(hoehenwinkel.ToString() + "°");
        hoehenwinkel = hoehenwinkel - 15;
      }

      return hoehenwinkelString;
    }

    private List<Point> BerechneTaleinschnitte()
    {
      List<Point> points = new List<Point>();

      // Startpunkte
      points.Add(new Point(this.PictureStartX, this.lowerRightY));

      // Horizontpunkte
      var newHorizon = this.EineHalbeSphereReicht();

      // The key maps to x at PictureWidth/360 px per degree, and the altitude to y at
      // PictureHeight/90 px per degree up from the bottom. For example, key 90 with altitude 30 on
      // a 360×180 plot gives x = left + 90 and y = bottom − 60. Keys arrive sorted, so the outline
      // runs left to right.
      points.AddRange(
             newHorizon.Select(x => new { kv = x, x = this.PictureStartX + x.Key * (this.PictureWidth / 360.0) })
            .Select(a => new { a, y = this.lowerRightY - a.kv.Value * (this.PictureHeight / 90.0) })
            .Select(a => new Point(Math.Round(a.a.x).ToInt(), Math.Round(a.y).ToInt())));

      // draufsetzen der letzen Punkte
      points.Add(new Point(this.upperRightX, points.Last(a => a.X == this.PictureStartX).Y));
      // The right-edge point added just before this one reuses the height of the last point on the
      // left edge. That is the key-0 point if there is one, otherwise the start point on the
      // baseline. This corner then lets the polygon close back to the start.
      points.Add(new Point(this.upperRightX, this.lowerRightY));
      return points;
    }

    private List<double[]> BerechneHoehenwinkelFuerMonat(int monat)
    {
      // Uses noon on the 21st of the month in a non-leap year; for example, month 3 gives day 80
      // (31 + 28 + 21).
      int dayOfYear = new DateTime(2001, monat, 21, 12, 0, 0).DayOfYear;
      // CalculateDrawingPoints reads each returned pair as a horizontal angle and an elevation,
      // both in radians.
      return this.hoehenwinkelCalculation.HoehenwinkelFuerTag(this.meteo.LatitudeInRad, dayOfYear);
    }

    private int Height(Graphics g, string text)
    {
      // Rounded up, so margins built from the result never fall short of the measured text.
      return (int)Math.Ceiling(g.MeasureString(text, this.UsedFont).Height);
    }

    private int HeightHalf(Graphics g, string text)
    {
      return (g.MeasureString(text, this.UsedFont).Height / 2).ToInt();
    }

    private SortedList<double, double> EineHalbeSphereReicht()
    {
      var newHorizon = new SortedList<double, double>();
      foreach (var kv in this.HorizonList)
      {
        int newKey = kv.Key;
        if (!this.meteo.IsNorthernHemisphere)
        {
          // In the southern hemisphere, keys turn by half a circle (30 becomes 210, 200 becomes
          // 20), so stored key 0 is drawn in the middle of the diagram.
          newKey = kv.Key >= 180 ? kv.Key - 180 : kv.Key + 180;
        }

        // If two keys end up with the same value, the first one met is kept.
        if (!newHorizon.ContainsKey(newKey))
        {
          newHorizon.Add(newKey, kv.Value);
        }
      }

      // The SortedList yields keys in ascending order, which BerechneTaleinschnitte relies on to
      // draw the outline from left to right.
      return newHorizon;
    }

    private int Width(Graphics g, string text)
    {
      return (int)Math.Ceiling(g.MeasureString(text, this.UsedFont).Width);
    }

    private int WidthHalf(Graphics g, string text)
    {
      return (g.MeasureString(text, this.UsedFont).Width / 2).ToInt();
    }

    /// <summary>
    /// One month's sun path: its label, the raw angle pairs, the pixel points and the label anchor.
    /// </summary>
    public class TagesSonnenStand
    {
      public string Beschriftung;
      public List<System.Drawing.PointF> Points;
      public System.Drawing.Point TextLocation;
      private List<double[]> hoehenwinkelRad;

      public TagesSonnenStand(string text, List<double[]> hoehenwinkel)
      {
        this.Points = new List<System.Drawing.PointF>();
        this.Beschriftung = text;
        this.HoehenwinkelRad = hoehenwinkel;
      }

      public List<double[]> HoehenwinkelRad
      {
        get
        {
          return this.hoehenwinkelRad;
        }

        set
        {
          this.hoehenwinkelRad = value;
        }
      }

      public void CalculateDrawingPoints(System.Drawing.Point pictureUpperLeft, System.Drawing.Point pictureLowerRight, bool isNordHalbkugel)
      {
        var diagrammBreite = pictureLowerRight.X - pictureUpperLeft.X;
        var diagrammHoehe = pictureLowerRight.Y - pictureUpperLeft.Y;
        foreach (double[] t in this.HoehenwinkelRad)
        {
          double hoehenwinkel = t[0];
          if (!isNordHalbkugel)
          {
            // In the southern hemisphere the angle turns by π and wraps back into 0–2π, so π/2
            // becomes 3π/2.
            hoehenwinkel -= Math.PI;
            if (hoehenwinkel < 0)
            {
              hoehenwinkel += 2 * Math.PI;
            }
          }

          // A full turn spans the plot width, and π/2 of elevation spans its height. For example,
          // (π, π/4) on a 360×180 plot with left 30 and bottom 200 gives (210, 110).
          var x = pictureUpperLeft.X + (hoehenwinkel / (2 * Math.PI)) * (diagrammBreite);
          var y = pictureLowerRight.Y - ((t[1] / (Math.PI / 2)) * diagrammHoehe);
          this.Points.Add(new System.Drawing.PointF(x.ToFloat(), y.ToFloat()));
        }

        // The label anchor sits 3 px right of the plot's centre line.
        int x_beschriftung = ((diagrammBreite / 2.0) + 3).ToInt() + pictureUpperLeft.X;

        // Placed 12 px above the path's highest point, but never above the plot's top edge. Min
        // needs at least one point, which the caller guarantees by checking HoehenwinkelRad.Count.
        int y_beschriftung = Math.Max(this.Points.Min(xy => xy.Y.ToInt()) - 12, pictureUpperLeft.Y);

        this.TextLocation = new System.Drawing.Point(x_beschriftung, y_beschriftung);
      }

    }
  }
}

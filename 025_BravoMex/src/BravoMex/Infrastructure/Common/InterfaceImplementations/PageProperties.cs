using System;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.Infrastructure.Common.InterfaceImplementations
{
  /// <summary>
  /// A page of a standard paper format, or of a custom size in a given unit; sizes are kept in
  /// portrait and turned for landscape.
  /// </summary>
  public class PageProperties : IPageProperties
  {
    /// <summary>
    /// Portrait sizes of the standard formats in millimetres.
    /// </summary>
    private static readonly Dictionary<PaperFormat, SizeF> FormatSizesInMM = new Dictionary<PaperFormat, SizeF>
    {
      { PaperFormat.DINA0, new SizeF(841f, 1189f) },
      { PaperFormat.DINA1, new SizeF(594f, 841f) },
      { PaperFormat.DINA2, new SizeF(420f, 594f) },
      { PaperFormat.DINA3, new SizeF(297f, 420f) },
      { PaperFormat.DINA4, new SizeF(210f, 297f) },
      { PaperFormat.DINA5, new SizeF(148f, 210f) },
      { PaperFormat.DINA6, new SizeF(105f, 148f) },
      { PaperFormat.DINA7, new SizeF(74f, 105f) },
      { PaperFormat.USLetter, new SizeF(215.9f, 279.4f) },
      { PaperFormat.USLegal, new SizeF(215.9f, 355.6f) },
      { PaperFormat.USLedger, new SizeF(279.4f, 431.8f) }
    };

    private readonly SizeF _portraitSizeInMM;

    public PageProperties(PaperFormat paperFormat)
    {
      if (!FormatSizesInMM.TryGetValue(paperFormat, out _portraitSizeInMM))
      {
        throw new ArgumentException("A custom page needs its size.", nameof(paperFormat));
      }
      PaperFormat = paperFormat;
      Unit = PageUnits.Millimeter;
    }

    /// <summary>
    /// A custom page of the given size (width, height) in the given unit.
    /// </summary>
    public PageProperties(PageUnits unit, SizeF size)
    {
      PaperFormat = PaperFormat.Custom;
      Unit = unit;
      var factor = MillimetersPerUnit(unit);
      _portraitSizeInMM = new SizeF(size.Width * factor, size.Height * factor);
    }

    public PaperFormat PaperFormat { get; }

    public PageUnits Unit { get; }

    public bool IsLandscape { get; set; }

    public SizeF SizeInUnit => GetSizeInUnit(Unit);

    public SizeF SizeInMM
    {
      get
      {
        // A custom size is kept as given; a standard format is turned to the orientation.
        if (PaperFormat == PaperFormat.Custom)
        {
          return _portraitSizeInMM;
        }
        var shortSide = Math.Min(_portraitSizeInMM.Width, _portraitSizeInMM.Height);
        var longSide = Math.Max(_portraitSizeInMM.Width, _portraitSizeInMM.Height);
        return IsLandscape ? new SizeF(longSide, shortSide) : new SizeF(shortSide, longSide);
      }
    }

    public SizeF GetSizeInUnit(PageUnits units)
    {
      var factor = MillimetersPerUnit(units);
      var sizeInMM = SizeInMM;
      return new SizeF(sizeInMM.Width / factor, sizeInMM.Height / factor);
    }

    private static float MillimetersPerUnit(PageUnits unit)
    {
      switch (unit)
      {
        case PageUnits.Inch:
          return 25.4f;
        case PageUnits.Points:
          return 25.4f / 72f;
        default:
          return 1f;
      }
    }
  }
}

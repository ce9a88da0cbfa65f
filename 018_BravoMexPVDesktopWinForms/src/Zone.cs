using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
  /// <summary>
  /// Describes a marked band on a chart, bounded by a start and end time and a lower and upper
  /// value, drawn with a pen and labelled with a text.
  /// </summary>
  public class Zone
  {
    #region Member

    /// <summary>
    /// Start of Timeframe of the zone
    /// </summary>
    private int Startzeit;

    /// <summary>
    /// End of Timeframe of the zone
    /// </summary>
    private int Endzeit;

    /// <summary>
    /// Size of of the zone in Value/axis of ordinate<value>
    /// </summary>
    private int YWertUnten;

    /// <summary>
    /// Size of of the zone in Value/axis of ordinate<value>
    /// </summary>
    private int YwertOben;

    private System.Drawing.Pen pen;

    /// <summary>
    /// Text of the Zone
    /// </summary>
    private string Text0;
    #endregion

    #region Property

    /// <summary>
    /// Start of Timeframe of the zone
    /// </summary>
    public int TimeStart
    {
      get { return Startzeit; }
      set { Startzeit = value; }
    }

    /// <summary>
    /// End of Timeframe of the zone
    /// </summary>
    public int TimeEnd
    {
      get { return Endzeit; }
      set { Endzeit = value; }
    }

    /// <summary>
    /// Size of of the zone in Value/axis of ordinate<value>
    /// </summary>
    public int ValueBottom
    {
      get { return YWertUnten; }
      set { YWertUnten = value; }
    }

    /// <summary>
    /// Upper value bound of the zone on the ordinate; no check ties it to ValueBottom.
    /// </summary>
    public int ValueTop
    {
      get { return YwertOben; }
      set { YwertOben = value; }
    }

    /// <summary>
    /// The pen is held by reference and never disposed here; whoever creates it keeps ownership.
    /// </summary>
    public System.Drawing.Pen Pen
    {
      get { return pen; }
      set { pen = value; }
    }

    /// <summary>
    /// Text of the Zone
    /// </summary>
    public string Text
    {
      get { return Text0; }
      set { Text0 = value; }
    }
    #endregion

    public Zone()
    {
    }
  }

}

/*
 * Stores settings for timed charging and discharging: an on/off switch, a SocTarget fraction, a
 * power in watts and up to three start/end windows in seconds. TimeControlledChargeModels pairs
 * one charge and one discharge TimedChargeModel, both disabled by default. The classes only store
 * values; nothing here checks that ends follow starts, that windows don't overlap or that
 * NrOfPeriods matches the windows filled.
 */
namespace BravoMex.PV.Models
{
  public class TimeControlledChargeModels
  {
    #region fields

    private TimedChargeModel _timedChargeModel;

    private TimedChargeModel _timedDischargeModel;

    #endregion fields

    #region ctor

    /// <summary>
    /// Both models are built with object initializers that run after the TimedChargeModel
    /// constructor. So the second and third charge windows here (43200–46800, 54000–57600) replace
    /// that constructor's own defaults (50400–54000, 61200–64800).
    /// </summary>
    public TimeControlledChargeModels()
    {
      TimedChargeModel = new TimedChargeModel
      {
        Enabled = false,
        SocTarget = 0.8,
        PowerInW = 2000,
        NrOfPeriods = 1,
        StartTime1InSeconds = 36000,
        EndTime1InSeconds = 39600,
        StartTime2InSeconds = 43200,
        EndTime2InSeconds = 46800,
        StartTime3InSeconds = 54000,
        EndTime3InSeconds = 57600
      };

      // The discharge defaults use a lower SocTarget, 0.25 against 0.8. Each window lasts 3600
      // seconds, e.g. 61200 to 64800.
      TimedDischargeModel = new TimedChargeModel
      {
        Enabled = false,
        SocTarget = 0.25,
        PowerInW = 2000,
        NrOfPeriods = 1,
        StartTime1InSeconds = 61200,
        EndTime1InSeconds = 64800,
        StartTime2InSeconds = 72000,
        EndTime2InSeconds = 75600,
        StartTime3InSeconds = 79200,
        EndTime3InSeconds = 82800
      };
    }

    #endregion ctor

    public TimedChargeModel TimedChargeModel { get => _timedChargeModel; set => _timedChargeModel = value; }

    public TimedChargeModel TimedDischargeModel { get => _timedDischargeModel; set => _timedDischargeModel = value; }
  }

  public class TimedChargeModel
  {
    #region ctor

    /// <summary>
    /// These defaults apply to a model created directly; windows two and three differ from those
    /// TimeControlledChargeModels sets.
    /// </summary>
    public TimedChargeModel()
    {
      Enabled = false;
      SocTarget = 0.8;
      PowerInW = 2000;
      NrOfPeriods = 1;
      StartTime1InSeconds = 36000;
      EndTime1InSeconds = 39600;
      StartTime2InSeconds = 50400;
      EndTime2InSeconds = 54000;
      StartTime3InSeconds = 61200;
      EndTime3InSeconds = 64800;
    }

    #endregion ctor

    #region fields

    private bool _enabled;

    private double _socTarget;

    private double _powerInW;

    private int _nrOfPeriods;

    private int _startTime1InSeconds, _endTime1InSeconds;

    private int _startTime2InSeconds, _endTime2InSeconds;

    private int _startTime3InSeconds, _endTime3InSeconds;

    #endregion fields

    public bool Enabled { get => _enabled; set => _enabled = value; }

    public double SocTarget { get => _socTarget; set => _socTarget = value; }

    public double PowerInW { get => _powerInW; set => _powerInW = value; }

    public int NrOfPeriods { get => _nrOfPeriods; set => _nrOfPeriods = value; }

    public int StartTime1InSeconds { get => _startTime1InSeconds; set => _startTime1InSeconds = value; }

    public int EndTime1InSeconds { get => _endTime1InSeconds; set => _endTime1InSeconds = value; }

    public int StartTime2InSeconds { get => _startTime2InSeconds; set => _startTime2InSeconds = value; }

    public int EndTime2InSeconds { get => _endTime2InSeconds; set => _endTime2InSeconds = value; }

    public int StartTime3InSeconds { get => _startTime3InSeconds; set => _startTime3InSeconds = value; }

    public int EndTime3InSeconds { get => _endTime3InSeconds; set => _endTime3InSeconds = value; }
  }
}

namespace BravoMex.PV.Models
{
  /// <summary>
  /// Derives generator power and current limits from the consumption peak and the generator data
  /// sheet; both models must be non-null before any property is read.
  /// </summary>
  public class BackupGeneratorController
  {
    #region ctor

    public BackupGeneratorController(BackupGeneratorModel backupGenerator, ConsumptionModel consumption)
    {
      _backupGeneratoModel = backupGenerator;
      _consumptionModel = consumption;
    }

    #endregion ctor

    #region Fields

    private readonly ConsumptionModel _consumptionModel;

    private readonly BackupGeneratorModel _backupGeneratoModel;

    #endregion Fields

    /// <summary>
    /// Recommended range is 80 % to 120 % of peak consumption, the allowed range 40 % to 400 %.
    /// Example: a 5000 W peak gives 4000–6000 W recommended and 2000–20000 W allowed.
    /// </summary>
    public double MaxEmpLeistung => 1.2 * _consumptionModel.VerbrauchsleistungMaxWatt;

    public double MaxLeistung => 4.0 * _consumptionModel.VerbrauchsleistungMaxWatt;

    /// <summary>
    /// 100 % des Datenblatt-Wertes für die max. Dauerleistung ist der Standard-Wert.
    /// </summary>
    public double MaxStrom => 1.0 * _backupGeneratoModel.Dauerstrom;

    public double MinEmpLeistung => 0.8 * _consumptionModel.VerbrauchsleistungMaxWatt;

    public double MinLeistung => 0.4 * _consumptionModel.VerbrauchsleistungMaxWatt;

    /// <summary>
    /// 80 % des Datenblatt-Wertes für die max. Dauerleistung ist der Standard-Wert.
    /// </summary>
    public double MinStrom => 0.8 * _backupGeneratoModel.Dauerstrom;
  }
}

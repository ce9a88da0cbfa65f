/*
 * Holds the outputs of a consumption simulation as a set of SimulationResult objects, along with a
 * small notification record of id, message and error type. ResultsConsumption builds every result
 * in its constructor, tagging each with the quantity it measures, energy or percent. Callers can
 * therefore fill or read any result without checking for null first.
 */
using System;
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
  /// <summary>
  ///   Represents a notification generated during SimulationResult.
  /// </summary>
  public class SimulationNotification
  {
    /// <summary>
    /// Stores the three values exactly as passed; nothing is checked, so a null id or message is
    /// kept as is.
    /// </summary>
    public SimulationNotification(string id, string message, OldModels.ErrorType type)
    {
      this.Id = id;
      this.Message = message;
      this.Type = type;
    }

    public string Id { get; set; }
    public string Message { get; set; }
    public OldModels.ErrorType Type { get; set; }
  }

  /// <summary>
  ///   Defines Results per 15minute and sum. 
  /// </summary>
  public class ResultsConsumption
  {
    public SimulationResult Consumption;
    public SimulationResult OwnConsumption;
    public SimulationResult DirectOwnConsumption;
    public SimulationResult GridSupply;
    public SimulationResult GridFeedIn;
    public SimulationResult GridFeedInWithDegradation;
    public SimulationResult FeedInClipping;
    public SimulationResult ConsumptionLoadShedding;
    public SimulationResult ExcessEnergyInKWh;
    public SimulationResult ExcessEnergyInPercent;
    public SimulationResult ExcessEnergyBalance;
    public SimulationResult OwnConsumptionRatio;
    public SimulationResult SolarCoverageRatio;
    public SimulationResult GridSupplyWithoutBatteryCharge;
    public SimulationResult Ueberschuss;

    /// <summary>
    /// Each of the 15 public fields gets its own new instance here, so none is null right after
    /// construction, though callers may still replace them later. Twelve results use
    /// Quantity.Energie. Only ExcessEnergyInPercent, SolarCoverageRatio and OwnConsumptionRatio use
    /// Quantity.Prozent.
    /// </summary>
    public ResultsConsumption()
    {
      this.Consumption = new SimulationResult(Quantity.Energie);
      this.OwnConsumption = new SimulationResult(Quantity.Energie);
      this.DirectOwnConsumption = new SimulationResult(Quantity.Energie);
      this.GridSupply = new SimulationResult(Quantity.Energie);
      this.GridFeedIn = new SimulationResult(Quantity.Energie);
      this.GridFeedInWithDegradation = new SimulationResult(Quantity.Energie);
      this.FeedInClipping = new SimulationResult(Quantity.Energie);
      this.ExcessEnergyInKWh = new SimulationResult(Quantity.Energie);
      // The percent counterpart of ExcessEnergyInKWh, so it is tagged Prozent and not Energie.
      this.ExcessEnergyInPercent = new SimulationResult(Quantity.Prozent);
      this.ExcessEnergyBalance = new SimulationResult(Quantity.Energie);
      this.ConsumptionLoadShedding = new SimulationResult(Quantity.Energie);
      this.SolarCoverageRatio = new SimulationResult(Quantity.Prozent);
      this.OwnConsumptionRatio = new SimulationResult(Quantity.Prozent);
      this.GridSupplyWithoutBatteryCharge = new SimulationResult(Quantity.Energie);
      this.Ueberschuss = new SimulationResult(Quantity.Energie);
    }
  }
}

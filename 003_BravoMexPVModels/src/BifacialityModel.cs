/*
 * Holds the settings for rear-side irradiance of PV modules and derives the model choice and the
 * module count from them. BifacialityModelData keeps the model as a string name plus four bounded
 * GUI values for the mounting structure. BifacialityModel wraps it, and Json.NET serializes only
 * its Data. AnzahlModule is not serialized, so after loading it is rebuilt from the stored
 * structure width by SetNrOfModulesAfterLoad, which reverses SetWidthOfMountingStructure.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Simulation.Core;


namespace BravoMex.PV.Models
{
  /// <summary>
  /// Has no Json.NET attribute, so under the default opt-out rules all five public fields are
  /// written when the owning model serializes Data.
  /// </summary>
  public class BifacialityModelData
  {
    public BifacialityModelData()
    {
      // The model type is kept as the enum member's name. Every Is... check below therefore
      // compares strings, and a null here would throw on Equals.
      BacksideIrradianceModel = MeteoBacksideIrradianceModelType.None.ToString();
      // Min and Max are strings while Value is a double. Copy keeps these defaults for the bounds.
      ShadingByMountingStructure = new ValueForGui<double>() { Min = "0", Max = "1", UnitText = "-", Value = 0.1 };
      HeightFromGroundOfMountingStructure = new ValueForGui<double>() { Min = "0", Max = "5", UnitText = "m", Value = 1.0 };
      RowDistanceOfMountingStructure = new ValueForGui<double>() { Min = "0.2", Max = "10", UnitText = "m", Value = 3 };
      WidthOfMountingStructure = new ValueForGui<double>() { Min = "0.5", Max = "100", UnitText = "m", Value = 2 };
    }


    public string BacksideIrradianceModel;
    public ValueForGui<double> ShadingByMountingStructure;
    public ValueForGui<double> HeightFromGroundOfMountingStructure;
    public ValueForGui<double> RowDistanceOfMountingStructure;
    public ValueForGui<double> WidthOfMountingStructure;
  }


  [JsonObject(MemberSerialization.OptIn)]
  public class BifacialityModel
  {
    public BifacialityModel()
    {
      AnzahlModule = 1;
      Data = new BifacialityModelData();
    }


    [JsonProperty]
    public BifacialityModelData Data;

    /// <summary>
    /// Not marked [JsonProperty], so it is lost on save and must be restored with
    /// SetNrOfModulesAfterLoad.
    /// </summary>
    public int AnzahlModule;


    public bool HasBifaciality => IsViewFactor() || IsVertical();

    public void SetBifacialityModelTypeFromInclination(double inclinationInDegrees, bool noTracking)
    {
      // Both thresholds are strict, so exactly 80° and exactly 10° give ViewFactor. A module below
      // 10° also gets ViewFactor when tracking is used, e.g. 5° with tracking.
      if (inclinationInDegrees > 80)
        Data.BacksideIrradianceModel = MeteoBacksideIrradianceModelType.Vertical.ToString();
      else if (inclinationInDegrees < 10 && noTracking)
        Data.BacksideIrradianceModel = MeteoBacksideIrradianceModelType.None.ToString();
      else
        Data.BacksideIrradianceModel = MeteoBacksideIrradianceModelType.ViewFactor.ToString();
    }

    public void SetBifacialityModelTypeToNone()
    {
      Data.BacksideIrradianceModel = MeteoBacksideIrradianceModelType.None.ToString();
    }

    public bool IsNone()
    {
      return Data.BacksideIrradianceModel.Equals(MeteoBacksideIrradianceModelType.None.ToString());
    }

    public bool IsRoofParallel()
    {
      return Data.BacksideIrradianceModel.Equals(MeteoBacksideIrradianceModelType.RoofParallel.ToString());
    }

    public bool IsViewFactor()
    {
      return Data.BacksideIrradianceModel.Equals(MeteoBacksideIrradianceModelType.ViewFactor.ToString());
    }

    public bool IsVertical()
    {
      return Data.BacksideIrradianceModel.Equals(MeteoBacksideIrradianceModelType.Vertical.ToString());
    }

    public string BacksideIrradianceModelText()
    {
      // RoofParallel and any unrecognised name fall back to the same no-backside text as None.
      if (IsNone())
        return Resources.RS_KeineRückseitenStrahlung;

      if (IsRoofParallel())
        return Resources.RS_KeineRückseitenStrahlung;

      if (IsViewFactor())
        return Resources.RS_ViewFactor;

      if (IsVertical())
        return Resources.RS_VerticalBifacial;

      return Resources.RS_KeineRückseitenStrahlung;
    }

    public void SetWidthOfMountingStructure(int anzahlModule, double modulHoheInMetern)
    {
      AnzahlModule = anzahlModule;
      // Structure width is the module count times the module height, rounded to centimetres: 3
      // modules of 1.134 m give 3.402, stored as 3.4.
      Data.WidthOfMountingStructure.Value = System.Math.Round(anzahlModule * modulHoheInMetern, 2);
    }

    public void SetNrOfModulesAfterLoad(double moduleWidth, double moduleHeight)
    {
      double moduleWidthB = GetModuleWidthB(moduleWidth, moduleHeight);
      // Math.Round uses banker's rounding here, so a quotient of exactly 2.5 becomes 2.
      AnzahlModule = (int)System.Math.Round(Data.WidthOfMountingStructure.Value / moduleWidthB);
    }

    public string GetWidthOfMountingStructureAsString()
    {
      // ToString uses the current culture, so the decimal separator follows the user's locale.
      return "(" + System.Math.Round(Data.WidthOfMountingStructure.Value, 3).ToString() + "m)";
    }

    public double GetModuleWidthB(double moduleWidth, double moduleHeight)
    {
      // Each remainder is how far the structure width divided by a dimension lies from a whole
      // number. For width 3.4 with module width 1.7 and height 1.0 they are 0 and 0.4, so 1.7 is
      // chosen.
      double moduleHeightRemainder = (Data.WidthOfMountingStructure.Value / moduleHeight - System.Math.Round(Data.WidthOfMountingStructure.Value / moduleHeight));
      double moduleWidthRemainder = (Data.WidthOfMountingStructure.Value / moduleWidth - System.Math.Round(Data.WidthOfMountingStructure.Value / moduleWidth));

      // On a tie the height wins.
      return System.Math.Abs(moduleWidthRemainder) < System.Math.Abs(moduleHeightRemainder) ? moduleWidth : moduleHeight;
    }


    public BifacialityModel Copy()
    {
      // The nested initializers assign into the Data and ValueForGui objects made by the new
      // instance's constructor. The copy therefore gets its own objects, keeps the default Min,
      // Max and unit, and takes over only the Values.
      return new BifacialityModel()
      {
        Data = {
					BacksideIrradianceModel = Data.BacksideIrradianceModel,
					HeightFromGroundOfMountingStructure = { Value = Data.HeightFromGroundOfMountingStructure.Value },
					RowDistanceOfMountingStructure = { Value = Data.RowDistanceOfMountingStructure.Value },
					ShadingByMountingStructure = { Value = Data.ShadingByMountingStructure.Value },
					WidthOfMountingStructure = { Value = Data.WidthOfMountingStructure.Value }
				},
        AnzahlModule = AnzahlModule
      };
    }
  }
}

/*
 * Wraps a SystemTypeInfoData for JSON. Because of OptIn, only Data is written and read, and the
 * shortcut properties are not. The shortcuts derive capability flags from the current system type
 * id, mostly by testing the enum member's name for substrings. They are recomputed on every read,
 * so they follow any change to Data.
 */
using Newtonsoft.Json;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
  /// <summary>
  ///   Helper class,that will contains all information of a system for serialization purpose.
  /// </summary>
  [JsonObject(MemberSerialization.OptIn)]
  public class SystemTypeInfo
  {
    public SystemTypeInfo()
    {
      this.Data = new SystemTypeInfoData();
    }

    [JsonProperty]
    public SystemTypeInfoData Data;

    #region Shortcuts

    public SystemTypeId ID
    {
      // Reads through Data and its CurrentSystemType, so both must be set before any shortcut
      // below is used.
      get { return this.Data.CurrentSystemType.Id; }
    }

    public bool Has3D
    {
      // The name is upper-cased first, so both "3D" and "3d" match; for example, OnGridPremium3d
      // gives true.
      get { return ID.ToString().ToUpper().Contains("3D"); }
    }

    public bool HasBackUpGenerator
    {
      get { return this.ID == SystemTypeId.OffGridPVWithBackUp || this.ID == SystemTypeId.OffGridPVWithBackUp3D; }
    }

    public bool HasBatterySystem
    {
      // Unlike Has3D, this match is case-sensitive.
      get { return ID.ToString().Contains("Batterie"); }
    }

    public bool HasElectricCar
    {
      get { return ID.ToString().Contains("EMobility"); }
    }

    public bool HasElectricCarAndStorage
    {
      get { return this.HasElectricCar && this.HasBatterySystem; }
    }

    public bool HasStorage
    {
      get { return this.HasBatterySystem || this.HasElectricCar; }
    }

    public bool HasOffGrid
    {
      get { return ID.ToString().Contains("OffGrid"); }
    }

    public bool HasOnGrid
    {
      get { return ID.ToString().Contains("OnGrid"); }
    }

    public bool HasConsumption
    {
      // A block-list: every id except these two counts as having consumption.
      get { return ID != SystemTypeId.OnGridPVAdvanced && ID != SystemTypeId.OnGridPremium3d; }
    }

    public bool HasOnGridConsumption
    {
      get { return this.HasOnGrid && this.HasConsumption; }
    }

    public bool HasThermal
    {
      get { return ID.ToString().Contains("Thermal"); }
    }

    #endregion
  }
}

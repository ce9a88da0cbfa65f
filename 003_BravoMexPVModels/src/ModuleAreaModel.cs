/*
 * Holds one PV module area whose effective module count, orientation, tilt and mounting code come
 * either from a roof layout or from directly entered values, chosen by the design type. On the
 * roof path the count is summed from allocation field items and the angles are read from the
 * layout's reference module; otherwise the direct-entry values are used. Power, area, captions and
 * display texts are all computed from these effective values on every read. Assign copies another
 * area's settings into this one, cloning its roof layout through an XML round trip via a temporary
 * file.
 */
using QuareTix.Common;
using FluentValidation;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Simulation.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;

namespace BravoMex.PV.Models
{
  /// <summary>
  /// With opt-in serialization only members marked JsonProperty are written, so Data is the only
  /// persisted state and every other member is recomputed from it.
  /// </summary>
  [JsonObject(MemberSerialization.OptIn)]
  public class ModuleAreaModel
  {
    [JsonProperty]
    public ModuleAreaModelData Data { get; set; }

    public ModuleAreaModel(Guid guid, string name)
    {
      Data = new ModuleAreaModelData(guid, name);
    }
    /// <summary>
    /// Every Used* property branches on this flag, so changing the design type switches all derived
    /// values between the roof layout and the direct entries.
    /// </summary>
    public bool IsRoof
    {
      get
      {
        return Data.PvSystemDesignType == PvSystemDesignType.Dachbelegung;
      }
    }

    /// <summary>
    /// Requires PvModuleModel to be set; HasPowerOptimizer is the only member here that tolerates a
    /// missing module model.
    /// </summary>
    public double Generatorleistung
    {
      get
      {
        return Data.PvModuleModel.CalcGeneratorleistung(UsedModulAnzahl);
      }
    }

    public double GeneratorleistungUI
    {
      get { return Data.PvModuleModel.CalcGeneratorleistungUI(UsedModulAnzahl); }
    }
    public string GeneratorleistungText
    {
      get
      {
        // Two decimals via Round(2), then a space and the unit resource, e.g. a value of 9.876
        // gives "9.88" followed by the unit text.
        return string.Format("{0} {1}", Generatorleistung.Round(2), BravoMex.Infrastructure.Resources.Properties.Resources.RS_kWp);
      }
    }

    public bool HasPowerOptimizer
    {
      get
      {
        return Data.PvModuleModel?.Data.PowerOptimizer != null;
      }
    }

    public int UsedModulAnzahl
    {
      get
      {
        if (IsRoof)
        {
          
            // Sums items over all allocation fields, counting null item lists as zero and a
            // missing roof model as zero, e.g. fields with 12 and 8 items give 20; AllocationField
            // itself must not be null once a roof model exists.
            return Data.Roof2DModel?.Data.AllocationField.Sum(c => c.AllocationFieldItems?.Count() ?? 0) ?? 0;
        }

        return Data.ModulanzahlDirekteEingabe.Value;
      }
    }

    int ModulausrichtungDachfeld
    {
      get
      {
        // Unlike UsedModulAnzahl this does not guard Roof2DModel, so it must exist; only a missing
        // reference module falls back to 0.
        var rp = Data.Roof2DModel.Data.ReferencePVModule;
        // The reference module's azimuth is rounded to whole degrees, e.g. 179.6 becomes 180.
        return rp?.Azimut.ToDouble().Round(0).ToInt() ?? 0;
      }
    }

    int ModulneigungDachfeld
    {
      get
      {
        var rp = Data.Roof2DModel.Data.ReferencePVModule;
        return rp?.Neigung.ToDouble().Round(0).ToInt() ?? 0;
      }
    }

    int EinbausituationDachfeld
    {
      get
      {
        // The mounting code is taken from the project data only when a reference module exists;
        // otherwise 0 is returned, which EinbausituationsMapping shows as the roof-parallel text.
        if (Data.Roof2DModel.Data.ReferencePVModule != null)
          return Data.Roof2DModel.Data.Projektdaten.AnlagenArt.ToInt();
        return 0;
      }
    }
    public int UsedModulausrichtung
    {
      get
      {
        if (IsRoof)
        {
          return ModulausrichtungDachfeld;
        }
        return Data.ModulausrichtungDirekteEingabe.Value;
      }
    }

    public int UsedModulneigung
    {
      get
      {
        if (IsRoof)
        {
          return ModulneigungDachfeld;
        }
        return Data.ModulneigungDirekteEingabe.Value;
      }
    }

    public string UsedModulneigungAndUnit
    {
      get
      {
        // The unit text always comes from the direct-entry field, even when the number comes from
        // the roof layout.
        return string.Format("{0}{1}",UsedModulneigung,Data.ModulneigungDirekteEingabe.UnitText);
      }
    }
    public string UsedModulausrichtungAndUnit
    {
      get
      {
        return string.Format("{0}{1}", UsedModulausrichtung, Data.ModulausrichtungDirekteEingabe.UnitText);
      }
    }
    public int UsedEinbausituation
    {
      get
      {
        if (IsRoof)
        {
          return EinbausituationDachfeld;
        }
        return Data.EinbausituationDirekteEingabe.Value;
      }
    }

    public bool IsAufgestaendert
    {
      get
      {
        // Codes 3, 4 and 5 are the raised variants in EinbausituationsMapping: raised on roof,
        // raised on open field and floating.
        return UsedEinbausituation == 3 || UsedEinbausituation == 4 || UsedEinbausituation == 5;
      }
    }

    public double Generatorflaeche
    {
      get
      {
        return UsedModulAnzahl * Data.PvModuleModel.Flaeche();
      }
    }

    public ValueForGui<int> OrientierungZumDach
    {
      get
      {
        var rp = Data.Roof2DModel.Data.ReferencePVModule;
        var ori = rp?.OrientierungZumDach.ToDouble().Round(0).ToInt() ?? 0;

        
        // A new instance is built on every read, so changes made to the returned object are not
        // stored anywhere.
        return new ValueForGui<int>(p => Resources.RS_OrientierungZumDach)
        {
          Min = 0,
          Max = 2,
          UnitText = "",
          Value = ori
        };
      }
    }

    public ValueForGui<int> Aufstaenderungswinkel
    {
      get
      {
        var rp = Data.Roof2DModel.Data.ReferencePVModule;
        var ori = rp?.Aufstaenderungswinkel.ToDouble().Round(0).ToInt() ?? 0;
        

        // Range is -15 to 15 degrees; like OrientierungZumDach it is rebuilt on every read and
        // falls back to 0 without a reference module.
        return new ValueForGui<int>(p => Resources.RS_Aufstaenderungswinkel)
        {
          Min = -15,
          Max = 15,
          UnitText = "°",
          Value = ori
        };
      }
    }

    public Dictionary<int, string> EinbausituationsMapping
    {
      get
      {
        // Keys 0 to 5 only; GetEinbausituation indexes this directly, so any other mounting code
        // raises KeyNotFoundException.
        return new Dictionary<int, string>()
        {
          { 0,BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dachparallel },
          { 1,BravoMex.Infrastructure.Resources.Properties.Resources.RS_DachintegriertHinterlueftet },
          { 2,BravoMex.Infrastructure.Resources.Properties.Resources.RS_DachintegriertNichtHinterlueftet },
          { 3,BravoMex.Infrastructure.Resources.Properties.Resources.RS_AufgestaendertDach },
          { 4,BravoMex.Infrastructure.Resources.Properties.Resources.RS_AufgestaendertFreiflaeche },
          { 5,BravoMex.Infrastructure.Resources.Properties.Resources.RS_FloatingPV }
        };
      }
    }

    public void Assign(ModuleAreaModel anFeld, string name, string roofTempPath)
    {
      //copy one field values to the other
      Data.EinbausituationDirekteEingabe.Value = anFeld.Data.EinbausituationDirekteEingabe.Value;
      Data.PvSystemDesignType = anFeld.Data.PvSystemDesignType;
      Data.IsWarning = anFeld.Data.IsWarning;
      Data.ModulanzahlDirekteEingabe.Value = anFeld.Data.ModulanzahlDirekteEingabe.Value;
      Data.ModulausrichtungDirekteEingabe.Value = anFeld.Data.ModulausrichtungDirekteEingabe.Value;
      Data.ModulneigungDirekteEingabe.Value = anFeld.Data.ModulneigungDirekteEingabe.Value;
      Data.PvTrackingModel.Data.KindOfTracking.Value = anFeld.Data.PvTrackingModel.Data.KindOfTracking.Value;
      Data.PvTrackingModel.Data.RotationLimitOne.Value = anFeld.Data.PvTrackingModel.Data.RotationLimitOne.Value;
      Data.PvTrackingModel.Data.RotationLimitTwo.Value = anFeld.Data.PvTrackingModel.Data.RotationLimitTwo.Value;
      Data.PvTrackingModel.Data.Backtracking.Value = anFeld.Data.PvTrackingModel.Data.Backtracking.Value;
      Data.PvTrackingModel.Data.GroundUtilization.Value = anFeld.Data.PvTrackingModel.Data.GroundUtilization.Value;
      Data.Name = name;
      // The module model is assigned directly, while the shading, degradation, losses and
      // bifaciality models below go through Copy().
      Data.PvModuleModel = anFeld.Data.PvModuleModel;
      Data.OwnConsumption.Value = anFeld.Data.OwnConsumption.Value;
      Data.RatioPVToConsumption.Value = anFeld.Data.RatioPVToConsumption.Value;
      Data.ShadingModel = anFeld.Data.ShadingModel.Copy();
      Data.PvModuleDegradationModel = anFeld.Data.PvModuleDegradationModel.Copy();
      Data.PvModuleLossesModel = anFeld.Data.PvModuleLossesModel.Copy();
      Data.BifacialityModel = anFeld.Data.BifacialityModel.Copy();



      // The roof layout is written as XML to roofTempPath and read back, giving this area its own
      // Roof2D instance; the file is overwritten, not deleted, and the writer must be closed by
      // its using block before the reader opens it.
      using (TextWriter writer = new StreamWriter(roofTempPath))
      {
        XmlSerializer swapSerializer = new XmlSerializer(typeof(Roof2D));
        swapSerializer.Serialize(writer, anFeld.Data.Roof2DModel.Data);
      }
      using (TextReader reader = new StreamReader(roofTempPath))
      {
        XmlSerializer swapDeserializer = new XmlSerializer(typeof(Roof2D));
        // A result that is not a Roof2D leaves Data as null because of the as cast.
        Data.Roof2DModel = new Roof2DModel() { Data = swapDeserializer.Deserialize(reader) as Roof2D };
      }
    }
    public void CaptionTauschBeiNachfuehrung()
    {
      // Tilt keeps its plain caption with no tracking or with a vertical rotation axis; every
      // other tracking kind labels it as the rotation axis tilt.
      if (Data.PvTrackingModel.HasKeineNachfuehrung || Data.PvTrackingModel.HasEinachsigVertikaleDrehachse)
      {
        Data.ModulneigungDirekteEingabe.CaptionMember = c => Resources.RS_Neigung;
      }
      else
      {
        Data.ModulneigungDirekteEingabe.CaptionMember = c => Resources.rs_Neigung_Drehachse;
      }

      // Orientation keeps the plain caption only without tracking.
      if (Data.PvTrackingModel.HasKeineNachfuehrung)
      {
        Data.ModulausrichtungDirekteEingabe.CaptionMember = c => Resources.RS_Ausrichtung;
      }
      else
      {
        Data.ModulausrichtungDirekteEingabe.CaptionMember = c => Resources.rs_Ausrichtung_Drehachse;
      }
    }

    /// <summary>
    /// Northern hemisphere: subtract 180, but 0 maps to 180 rather than -180, e.g. 180 gives 0, 270
    /// gives 90 and 0 gives 180. Southern: values above 180 wrap to negative, e.g. 270 gives -90
    /// and 90 stays 90.
    /// </summary>
    public int AusrichtungToAzimut(int ausrichtung, bool isNordhalbkugel)
    {
      //Norden = -180; Süden = 0; Osten=-90; Westen=90
      if (isNordhalbkugel)
      {
        //Süden
        return ausrichtung - 180 == -180 ? 180 : ausrichtung - 180;
      }
      else
      {
        //Norden
        return ausrichtung > 180 ? ausrichtung - 360 : ausrichtung;
      }

    }

    /// <summary>
    /// Inverse of AusrichtungToAzimut: northern adds 180 and folds 360 to 0, e.g. -90 gives 90 and
    /// 180 gives 0; southern adds 360 to negatives, e.g. -90 gives 270.
    /// </summary>
    public double AzimutToAusrichtung(int azimut, bool isNordhalbkugel)
    {
      //Norden = 180/360; Süden =0/180; Osten=90; Westen=270
      if (isNordhalbkugel)
      {
        //Süden
        return 180 + azimut == 360 ? 0 : 180 + azimut;
      }
      else
      {
        //Norden
        return azimut < 0 ? 360 + azimut : azimut;
      }
    }

    public string CalculateGeneratorleistungText(int anzahl)
    {
      // Same text as GeneratorleistungText but for any count, so a count can be previewed without
      // changing the stored one.
      return Data.PvModuleModel.CalcGeneratorleistung(anzahl).Round(2) + " " + Resources.RS_kWp;
    }

    /// <summary>
    /// Copies shading and degradation only; losses and bifaciality are left unchanged, unlike in
    /// Assign.
    /// </summary>
    public void CopyVerluste(ModuleAreaModel anModuleAreaModel)
    {
      CopyVerschattung(anModuleAreaModel);
      CopyDegradation(anModuleAreaModel);
    }
    public void CopyVerschattung(ModuleAreaModel anModuleAreaModel)
    {
      Data.ShadingModel = anModuleAreaModel.Data.ShadingModel.Copy();
    }
    public void CopyDegradation(ModuleAreaModel anModuleAreaModel)
    {
      Data.PvModuleDegradationModel = anModuleAreaModel.Data.PvModuleDegradationModel.Copy();
    }

    public string GetEinbausituation()
    {
      return EinbausituationsMapping[UsedEinbausituation];
    }
    public string GetTextAusrichtung()
    {
      // Eight 45-degree sectors centred on 0, 45, 90 and so on, e.g. 200 falls below 202.5 and
      // gives south, while 340 falls through every check and gives north.
      if (UsedModulausrichtung < 22.5)
      {
        return Resources.RS_Norden;
      }
      if (UsedModulausrichtung < 67.5)
      {
        return Resources.RS_Nordosten;
      }
      if (UsedModulausrichtung < 112.5)
      {
        return Resources.RS_Osten;
      }
      if (UsedModulausrichtung < 157.5)
      {
        return Resources.RS_Suddosten;
      }
      if (UsedModulausrichtung < 202.5)
      {
        return Resources.RS_Sueden;
      }
      if (UsedModulausrichtung < 247.5)
      {
        return Resources.RS_Suedwesten;
      }
      if (UsedModulausrichtung < 292.5)
      {
        return Resources.RS_Westen;
      }
      if (UsedModulausrichtung < 337.5)
      {
        return Resources.RS_Nordwesten;
      }
      return Resources.RS_Norden;

    }

    public void DefaultWerteNachfuehrung(bool isNord)
    {
      // East single-axis tracking gets tilt 0 and orientation 270; every other kind gets tilt 30
      // with orientation 180 in the northern hemisphere or 360 in the southern.
      Data.ModulneigungDirekteEingabe.Value = Data.PvTrackingModel.HasEinachsigOst ? 0 : 30;
      Data.ModulausrichtungDirekteEingabe.Value = Data.PvTrackingModel.HasEinachsigOst ? 270 : isNord ? 180 : 360;
      // The rotation limits are reset after the angles so that they start from defaults for the
      // current tracking kind.
      Data.PvTrackingModel.SetDefaultRotationLimits();
    }
    public void LimitsNachfuehrung()
    {

      // East tracking caps tilt at 5, the other kinds have the full 90 back; tracking limits are set after this.
      if (Data.PvTrackingModel.HasEinachsigOst)
      {
        Data.ModulneigungDirekteEingabe.Max = 5;
      }
      else
      {
        Data.ModulneigungDirekteEingabe.Max = 90;
      }

      Data.PvTrackingModel.SetRotationLimitOneMax();
    }
  }
}

/*
 * Holds the module areas of a project as a list and derives project-wide values from each area's
 * PV module data, such as total area, total power, efficiency, module counts and per-area lookups.
 * Each aggregate is recomputed on every read and marked JsonIgnore, so only the areas themselves
 * are serialized. Lookups by Guid go through Area, which scans the whole list and returns the last
 * match or null, and Index, Spannung, Strom and the other per-id getters build on it. CopyArea and
 * DeleteArea keep photoplan data on disk in step with list changes, and CorrectList drops repeated
 * area ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuareTix.Common;
using QuareTix.PV.Common;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;


namespace BravoMex.PV.Models
{
  // ----------------------------------------------------
  // ModuleAreaList
  // denotes the modules arrangement list on the roof areas
  // ----------------------------------------------------
  public class ModuleAreaList : List<ModuleAreaModel>
  {
    //  aggregations for all module areas
    [JsonIgnore]
    public bool TrafoWRNecessary
    {
      get
      {
        Boolean z = false;
        foreach(var anModulfeld in this)
        {
          // The short-circuiting || stops calling NeedsTrafoWr on later areas once one area has
          // returned true.
          z = z || anModulfeld.Data.PvModuleModel.NeedsTrafoWr();
        }
        return z;
      }
    }

    [JsonIgnore]
    public Boolean HasModulOptimizer
    {
      get
      {
        var hasOptimizer = false;
        foreach(var anMf in this)
        {
          if (anMf.HasPowerOptimizer)
          {
            hasOptimizer = true;
          }
        }
        return hasOptimizer;
      }
    }


    [JsonIgnore]
    public Boolean HasAllZalbeRaOptimizer
    {
      get
      {
        // True on an empty list and when no area has an optimizer; it is false only if some
        // optimizer is not ZalbeRa.
        var result = true;
        foreach (var anMf in this)
        {
          if (anMf.HasPowerOptimizer &&
              !ProductsPowerOptimizerExtensions.IsZalbeRa(anMf.Data.PvModuleModel.Data.PowerOptimizer))
          {
            result = false;
          }
        }

        return result;
      }
    }


    [JsonIgnore]
    public double Generatorflaeche => this.Sum(anModulfeld => anModulfeld.Generatorflaeche);

    [JsonIgnore]
    public string GeneratorflaecheText => Generatorflaeche.ToUserValueAndUnitWithDecimalPlaces(1, Quantity.Flaeche);

    [JsonIgnore]
    public double Generatorleistung => this.Sum(modulArea => modulArea.Generatorleistung);

    [JsonIgnore]
    public string GeneratorleistungText
    {
      get
      {
        return string.Format("{0} {1}", Generatorleistung.Round(2), Resources.RS_kWp);
      }
    }

    [JsonIgnore]
    public Boolean HasBifacial
    {
      get
      {
        return this.Any(modularea => 
          modularea.Data.PvModuleModel.Data.BifacialityFactor.HasValue && modularea.Data.PvModuleModel.Data.BifacialityFactor.Value>0);
      }
    }


    /// <summary>
    /// The summed UI power is divided by the total generator area, so an empty list gives 0/0,
    /// which is NaN.
    /// </summary>
    [JsonIgnore]
    public double WirkungsgradUi => this.Sum(anModulfeld => anModulfeld.GeneratorleistungUI) / (1.0 * Generatorflaeche);


    [JsonIgnore]
    public Boolean HasImportedAndChangedModuls
    {
      get
      {
        return this.Any(anMf => anMf.Data.HasImportedAndChangedModule);
      }
    }


    [JsonIgnore]
    public int ModulAnzahl
    {
      get { return this.Sum(anModul => anModul.UsedModulAnzahl); }
    }


    [JsonIgnore]
    public List<Guid> ModulfeldIdListe
    {
      get { return this.Select(area => area.Data.Id).ToList(); }
    }


    [JsonIgnore]
    public List<int> Einbausituationen
    {
      get { return this.Select(anArea => anArea.UsedEinbausituation).ToList(); }
    }


    [JsonIgnore]
    public List<string> BezeichnerListe
    {
      get { return this.Select(area => area.Data.Name).ToList(); }
    }


    public int CountModulTyp(Guid Id)
    {
      int cnt = 0;
      foreach (var anModulfeld in this)
      {
        // This matches the module type's Id, not the area Id, and adds the used module counts of
        // every area that has this module type.
        if (anModulfeld.Data.PvModuleModel.Data.Id == Id)
        {
          cnt += anModulfeld.UsedModulAnzahl;
        }
      }

      return cnt;
    }


    [JsonIgnore]
    public Dictionary<Guid, double> ModulePowerKWDict
    {
      get
      {
        var pNomPerModuleId = new Dictionary<Guid, double>();
        foreach (var modulArea in this)
        {
          // Keys are area ids, and Dictionary.Add throws ArgumentException if two areas share an
          // id.
          pNomPerModuleId.Add(modulArea.Data.Id, modulArea.Data.PvModuleModel.NennleistungInKw());
        }
        return pNomPerModuleId;
      }
    }


    [JsonIgnore]
    public Dictionary<Guid, double> ModuleSTCCurrentDict
    {
      get
      {
        var pNomPerModuleId = new Dictionary<Guid, double>();
        foreach (var modulArea in this)
        {
          pNomPerModuleId.Add(modulArea.Data.Id, modulArea.Data.PvModuleModel.StromImMpp());
        }
        return pNomPerModuleId;
      }
    }


    [JsonIgnore]
    public string Bezeichnung
    {
      get
      {
        string bezeichnung = string.Empty;
        // Names are joined with " - " and the separator is added only once text has built up, so
        // ["A","B","C"] becomes "A - B - C".
        foreach (string bezeich in (IEnumerable<string>) BezeichnerListe)
          bezeichnung += bezeichnung.IsEmpty() ? bezeich : $" - {bezeich}";
        return bezeichnung;
      }
    }


    [JsonIgnore]
    public Boolean SameModuls
    {
      get
      {
        var result = true;
        // Indexing this[0] throws ArgumentOutOfRangeException on an empty list; otherwise every
        // area is compared with the first area's module type.
        var id = this[0].Data.PvModuleModel.Data.Id;
        foreach (var anModul in this)
        {
          result = result && (anModul.Data.PvModuleModel.Data.Id == id);
        }

        return result;
      }
    }


    public Guid NewArea()
    {
      // The default name uses Count + 1, so adding to a list of two areas gives "<RS_Modulflaeche>
      // 3".
      string anzahl = string.Format("{0} {1}", (object) Resources.RS_Modulflaeche, (object) (Count + 1));
      Guid id = Guid.NewGuid();
      Add(new ModuleAreaModel(id, anzahl));
      return id;
    }


    public void CorrectList()
    {
      List<Guid> liste = new List<Guid>();
      List<Guid> guidsDeletes = new List<Guid>();
      foreach (ModuleAreaModel anArea in this)
      {
        Guid id = anArea.Data.Id;
        if (liste.Contains(id))
          guidsDeletes.Add(id);
        else
          liste.Add(id);
      }

      foreach (var id in guidsDeletes)
      {
        // Area returns the last match, so each pass removes the last remaining duplicate; ids
        // A,B,A,A queue A twice and leave A,B.
        Remove(Area(id));
      }
    }

    public int Index(Guid AreaId)
    {
      ModuleAreaModel anArea = Area(AreaId);
      return IndexOf(anArea);
    }

    public Boolean HasId(Guid AreaId)
    {
      return this.Any(anArea => anArea.Data.Id == AreaId);
    }

    public void NewModul(ModuleAreaModel areaModel)
    {
      // The given area's module model is assigned to every area, including that area itself;
      // degradation below instead gets its own Copy() per area.
      ForEach(anArea => { anArea.Data.PvModuleModel = areaModel.Data.PvModuleModel; });
    }

    public void CopyDegradationToAllModuleAreas(ModuleAreaModel areaModel)
    {
      ForEach(anArea => { anArea.Data.PvModuleDegradationModel = areaModel.Data.PvModuleDegradationModel.Copy(); });
    }

    public Guid CopyArea(ModuleAreaModel pvToCopy, string newName, string roofTempPath, string photoplanDir, string pvsolStartupDir)
    {
      ModuleAreaModel newModuleArea = new ModuleAreaModel(Guid.NewGuid(), newName);
      newModuleArea.Assign(pvToCopy, newName, roofTempPath);

      var index = Index(pvToCopy.Data.Id);
      // The copy goes right after its source; if the source is absent, Index gives -1 and the copy
      // lands at position 0.
      if (index + 1 == Count)
      {
        Add(newModuleArea);
      }
      else
      {
        Insert(index + 1, newModuleArea);
      }

      // A photoplan is built from the source area and copied onto the new area in photoplanDir.
      PhotoPlanModel pp = new PhotoPlanModel(pvToCopy, photoplanDir, pvsolStartupDir);
      pp.Copy(newModuleArea, photoplanDir);
      newModuleArea.Data.HasPhotoplan = pvToCopy.Data.HasPhotoplan;
      return newModuleArea.Data.Id;
    }

    public Guid DeleteArea(Guid Id, string projTempDir)
    {
      // The last remaining area is never deleted, and its own id is returned unchanged.
      if (Count == 1)
        return Id;

      // The index is read before Remove, so PhotoPlan_{index} names the slot the deleted area
      // held.
      int index = Index(Id);
      var area = Area(Id);

      Remove(area);

      var deletePhotoplanLeafDir = Path.Combine(projTempDir, $"PhotoPlan_{index}");
      if (File.Exists(deletePhotoplanLeafDir))
        File.Delete(deletePhotoplanLeafDir);

      // The returned area is the one before the deleted slot, or the new first area if the deleted
      // area was first; deleting index 2 of four returns the area now at index 1.
      if (index > 0)
        --index;

      return this[index].Data.Id;
    }


    public string Bezeichner(Guid Id)
    {
      // First throws InvalidOperationException when no area has the id, unlike Area, which returns
      // null.
      return this.First(area => area.Data.Id == Id).Data.Name;
    }


    public double GeneratorLeistung(Dictionary<Guid, int> ProFlaecheAnzahl)
    {
      double generatorLeistung = 0;
      foreach (var modulId in ProFlaecheAnzahl)
      {
        // Keys are area ids and values are module counts; ids with no area are skipped and add
        // nothing.
        var area = Area(modulId.Key);
        if (area != null)
        {
          generatorLeistung += area.Data.PvModuleModel.CalcGeneratorleistung(modulId.Value);
        }
      }

      return generatorLeistung;
    }


    public string GeneratorLeistungText(Dictionary<Guid, int> ProFlaecheAnzahl)
    {
      return
        $"{GeneratorLeistung(ProFlaecheAnzahl).Round(2)}  {Resources.RS_kWp}";
    }

    public Boolean IsEqual(int anzahl)
    {
      return anzahl == ModulAnzahl;
    }


    /// <summary>
    /// Every area is scanned; the last area with the id wins, and null is returned when none
    /// matches.
    /// </summary>
    public ModuleAreaModel Area(Guid Id)
    {
      ModuleAreaModel result = null;
      foreach (var area in this.Where(area => area.Data.Id == Id))
      {
        result = area;
      }
      return result;
    }

    /// <summary>
    /// The result follows the order of IdListe, skips unknown ids, repeats duplicate ids and holds
    /// the same area objects as this list.
    /// </summary>
    public ModuleAreaList AreaList(List<Guid> IdListe)
    {
      ModuleAreaList list = new ModuleAreaList();
      foreach (Guid Id in IdListe)
      {
        ModuleAreaModel area = Area(Id);
        if (area != null)
        {
          list.Add(area);
        }
      }

      return list;
    }

    public double Spannung(Guid Id)
    {
      // An unknown id makes Area return null, so this and the three getters below throw
      // NullReferenceException.
      return Area(Id).Data.PvModuleModel.SpannungImMpp();
    }


    public double LeerlaufSpannung(Guid Id)
    {
      return Area(Id).Data.PvModuleModel.LeerlaufSpannung();
    }


    public double NennleistungInKW(Guid Id)
    {
      return Area(Id).Data.PvModuleModel.NennleistungInKw();
    }


    public double Strom(Guid Id)
    {
      return Area(Id).Data.PvModuleModel.StromImMpp();
    }


    public int MinIndex(List<Guid> AreaIds)
    {
      // Starting at Count - 1 means an empty AreaIds gives the last index, and any unknown id
      // drives the result to -1 through Index.
      int m = Count - 1;
      foreach (Guid Id in AreaIds)
        m = Math.Min(m, Index(Id));
      return m;
    }
  }
}

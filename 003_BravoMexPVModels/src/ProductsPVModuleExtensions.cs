using System;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models.Enums;
using BravoMex.Simulation.Core;
using Component = BravoMex.Simulation.Core.Component;

namespace BravoMex.PV.Models
{
  public static class ProductsPVModuleExtensions
  {
    /// <summary>
    /// Gibt die Modulwirkungsgrad zurück, wenn breite des Modules bzw. Höhe des Modules
    /// größer 0 ist, ansonsten wird 1 zurück gegeben
    /// </summary>
    /// <param name="productsPVModule"></param>
    /// <returns></returns>
    public static double CalculateModuleEfficiency(this ProductsPVModule productsPVModule)
    {
      if (productsPVModule.Width > 0 && productsPVModule.Height > 0)
      {
        // Area is width times height, so the factor of 1000 only yields a sensible efficiency for
        // the units those fields use; the result is not clamped to any range.
        return (productsPVModule.MPP_Voltage * productsPVModule.MPP_Current) / (productsPVModule.Width * productsPVModule.Height) * 1000;
      }

      // Returns 1 rather than throwing when either dimension is zero or negative, so callers can't
      // tell a missing size from a real value.
      return 1;
    }

    /// <summary>
    /// Berechnet den Füllfaktor des gegebenen PV-Moduls.
    /// Der Füllfaktor ist ein Qualitätskriterium für die Kennlinie eines PV-Moduls.
    /// Ist der Füllfaktor 100%, entspricht sie einem idealen Rechteck.
    /// </summary>
    /// <param name="pvModule">Das PV-Modul, für das der Füllfaktor berechnet werden soll.</param>
    /// <returns>Der Füllfaktor als Wert zwischen 0 und 100.</returns>
    public static double CalculateFillFactor(this ProductsPVModule pvModule)
    {
      double denominator = pvModule.OpenCircuitVoltage * pvModule.ShortCircuitCurrent;

      // Guards against dividing by a near-zero Voc·Isc product; any product below 0.005 in
      // magnitude is treated as an ideal 100 % fill factor.
      if (Math.Abs(denominator) < 0.005)
        return 100d;

      // Example: Vmp 30 V, Imp 8 A, Voc 37.5 V, Isc 8.5 A gives 240 / 318.75 * 100 = 75.29.
      return Math.Round((pvModule.MPP_Current * pvModule.MPP_Voltage) / denominator * 100d, 2);
    }

    /// <summary>
    /// Maps the properties of a PanFile object to a PVModule object.
    /// </summary>
    /// <param name="pvModule">The PVModule object to be mapped.</param>
    /// <param name="panFile">The PanFile object containing the source values.</param>
    public static void MapPanFileToPvModule(this ProductsPVModule pvModule, PanFile panFile)
    {
      // The temperature coefficient is passed relative to Isc and divided by 1000; a zero Isc
      // makes this argument infinite or NaN. The cell count here is NCelP times NCelS.
      var fittedCellCount = panFile.NCelP * panFile.NCelS;
      IU1DiodeModel.CalcutateStandardParameters(
          panFile.Voc,
          panFile.Isc,
          panFile.Vmp,
          panFile.Imp,
          (panFile.MuIsc / panFile.Isc) / 1000,
          panFile.NCelP * panFile.NCelS,
          1);

      // HalfCellModule
      bool isHalfCellModule = false;

      // Negative series or parallel resistance means the fit failed for the full cell count, so it
      // is repeated with NCelS cells only.
      if (IU1DiodeModel.ModelParameter.RsSTC < 0 || IU1DiodeModel.ModelParameter.RpSTC < 0)
      {
        // Forces a single parallel string so that only the series cell count enters the second
        // fit.
        int nrOrCells = 1; // Wir wollen immer das Modul mit der gegebenen Nr of Cells!

        IU1DiodeModel.CalcutateStandardParameters(
           panFile.Voc,
            panFile.Isc,
            panFile.Vmp,
            panFile.Imp,
            (panFile.MuIsc / panFile.Isc) / 1000,
            nrOrCells * panFile.NCelS,
            1);

        fittedCellCount = nrOrCells * panFile.NCelS;

        // Set HalfCellModule accordingly.
        if (IU1DiodeModel.ModelParameter.RsSTC > 0 && IU1DiodeModel.ModelParameter.RpSTC > 0)
          isHalfCellModule = true;
      }

      // The reference module is simulated at 200 W/m² and 298.15 K (25 °C) to fill the second
      // operating point G2/Uoc2/Isc2/Umpp2/Impp2.
      double G = 200; // Standard-Einstrahlung

      // The fit results live in shared static state on IU1DiodeModel, so they must be read here
      // before anything else recalculates them.
      RefPVModul1D ReferencePV = new RefPVModul1D(new PVGenerator("temp", null), "temp");

      ReferencePV.M.Value = IU1DiodeModel.ModelParameter.M;
      // Dividing by the elementary charge converts the band gap from joules to electronvolts.
      ReferencePV.EGap.Value = IU1DiodeModel.ModelParameter.EGap / 1.602176565E-19;
      ReferencePV.NrOfCells.Value = fittedCellCount;
      // One string, as in the fit above.
      ReferencePV.NrOfStrings.Value = 1;
      ReferencePV.IphSTC.Value = IU1DiodeModel.ModelParameter.IphSTC;
      ReferencePV.Modul.ImppSTC.Value = panFile.Imp;
      ReferencePV.Modul.I0STC.Value = panFile.Isc;
      // Stops the module from recomputing its own standard parameters, so the values set below are
      // the ones used.
      ReferencePV.Modul.CalculateWithStandardParameters = false;
      // These static PVSyst values are set before InitialiseElectric, so they apply to this
      // simulation and stay set afterwards.
      IU1DiodeModel.ModelParameter.PVSyst_RShunt = 500;
      IU1DiodeModel.ModelParameter.PVSyst_Rp0 = 2000;
      IU1DiodeModel.ModelParameter.PVSyst_RpExp = 5.5;
      ReferencePV.C1.Value = IU1DiodeModel.ModelParameter.C1;
      ReferencePV.C2.Value = IU1DiodeModel.ModelParameter.C2;
      ReferencePV.Cs.Value = IU1DiodeModel.ModelParameter.Cs;
      ReferencePV.RsSTC.Value = IU1DiodeModel.ModelParameter.RsSTC;
      ReferencePV.RpSTC.Value = IU1DiodeModel.ModelParameter.RpSTC;
      ReferencePV.IphSTC.Value = IU1DiodeModel.ModelParameter.IphSTC;

      // Must run after all parameters are assigned and before Simulate.
      ReferencePV.InitialiseElectric();
      ReferencePV.Simulate(G, 298.15);
      pvModule.G2 = G;
      pvModule.Uoc2 = ReferencePV.Modul.U0;
      pvModule.Isc2 = ReferencePV.Modul.I0;
      pvModule.Umpp2 = ReferencePV.Modul.Umpp;
      pvModule.Impp2 = ReferencePV.Modul.Impp;

      pvModule.StandardPartLoadOperation = false;
      pvModule.Id = Guid.NewGuid();
      pvModule.Version = 1;
      // Local time, not UTC.
      pvModule.PublishedAt = DateTime.Now;
      pvModule.Description = panFile.Comment + "\r\n" + BravoMex.Infrastructure.Resources.Properties.Resources.RS_PanDateienVerwenden1DModell + "\r\n";
      pvModule.Name = panFile.Model;
      pvModule.CompanyId = Guid.Parse("fb944538-ed60-484d-8483-002f1f0118b2");
      pvModule.CellType = MapCellType(panFile.Technol);
      pvModule.IsHalfCellModule = isHalfCellModule;
      pvModule.DbEntryType = DbEntryType.PvModule;
      pvModule.ProductType = ProductType.PvModules;
      pvModule.CellCount = panFile.CellCount;
      pvModule.DiodeCount = panFile.NDiode;
      pvModule.SpecifiedOutputPower = panFile.PNom;
      pvModule.MPP_Voltage = panFile.Vmp;
      pvModule.MPP_Current = panFile.Imp;
      pvModule.OpenCircuitVoltage = panFile.Voc;
      pvModule.ShortCircuitCurrent = panFile.Isc;
      pvModule.VoltageCoefficient = panFile.MuVocSpec;
      pvModule.CurrentCoefficient = panFile.MuIsc;
      // The PAN coefficient is in percent; it is stored as a fraction.
      pvModule.OutputpowerCoefficient = (panFile.MuPmpReq / 100.0);
      pvModule.IAM = panFile.IAM;
      pvModule.MaxSysVoltage = panFile.VMaxIEC;
      pvModule.BifacialityFactor = panFile.BifacialityFactor;
      pvModule.Width = panFile.Width;
      pvModule.Height = panFile.Height;
      pvModule.DepthOfPanel = panFile.Depth;
      pvModule.WidthOfFrame = panFile.WidthOfFrame;
      pvModule.Weight = panFile.Weight;
      pvModule.IncreaseU0 = 0;
      pvModule.StandardCellConnection = true;
      pvModule.LossVoltagePerBypassDiode = 1;
    }

    /// <summary>
    /// Maps the cell type based on the technology string.
    /// </summary>
    /// <param name="technology">The technology string.</param>
    /// <returns>The mapped cell type.</returns>
    public static CellType MapCellType(string technology)
    {
      // The match is case-sensitive; any unknown or null technology string falls back to
      // CellType.others.
      switch (technology)
      {
        case "mono":
        case "mtSiMono":
          return CellType.mono;
        case "poly":
        case "mtSiPoly":
          return CellType.poly;
        case "amorph":
          return CellType.amorph;
        case "EFG":
          return CellType.EFG;
        case "HIT":
        case "mtHIT":
          return CellType.HIT;
        case "CIS":
        case "mtCIS":
          return CellType.CIS;
        case "CdTe":
        case "mtCdTe":
          return CellType.CdTe;
        case "3-Si":
          return CellType.tripleASi;
        case "MJ":
          return CellType.micro;
        default:
          return CellType.others;
      }
    }
  }
}

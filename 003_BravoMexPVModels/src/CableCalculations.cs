using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
  /// <summary>
  /// Cable sizing uses conductivity in m/(Ω·mm²), so lengths are in metres and cross-sections in
  /// mm².
  /// </summary>
  public class CableCalculations
  {
    /// <summary>
    /// Berechnung des Widerstandes. DIN VDE 0100-520:2013-6
    /// </summary>
    /// <param name="cableLength"></param>
    /// <param name="cableCrossSection"></param>
    /// <param name="cableMaterial"></param>
    public static double GetResistance(
      double cableLength,
      double cableCrossSection,
      CableMaterial cableMaterial)
    {
      // R = l / (A·κ). Example: 20 m of 4 mm² copper gives 20 / (4 · 57.14) ≈ 0.0875 Ω.
      return cableLength / (cableCrossSection * GetMaterialConstant(cableMaterial));
    }

    /// <summary>
    /// Berechnung des Querschnittes. DIN VDE 0100-520:2013-6
    /// </summary>
    /// <param name="cableLength"></param>
    /// <param name="current"></param>
    /// <param name="voltage"></param>
    /// <param name="cableMaterial"></param>
    public static double GetCrossSection(
      double cableLength,
      double current,
      double voltage,
      CableMaterial cableMaterial)
    {
      // A = l·I / (ΔU·κ), so the voltage argument is the permitted voltage drop rather than the
      // system voltage.
      return cableLength * current / (voltage * GetMaterialConstant(cableMaterial));
    }

    /// <summary>
    /// Berechnung des Querschnitts bei gegebenem relativen Verlust
    /// </summary>
    /// <param name="cableLength">Kabellänge in Meter</param>
    /// <param name="current">Strom in Ampere</param>
    /// <param name="referencePower">Bezugsgröße in Watt</param>
    /// <param name="cableMaterial"></param>
    /// <returns>Kabelquerschnitt in mm²</returns>
    public static double GetCableCrossSectionByRelativeLosses(
      double cableLength,
      double current,
      double referencePower,
      CableMaterial cableMaterial)
    {
      // The cross-section is chosen so that I²R losses equal 1 % of referencePower. Example: 20 m,
      // 10 A, 1000 W of copper gives 2000 / (57.14 · 10) = 3.5 mm².
      return cableLength * System.Math.Pow(current, 2) /
             (GetMaterialConstant(cableMaterial) * 0.01 * referencePower);
    }

    private static double GetMaterialConstant(CableMaterial cableMaterial)
    {
      switch (cableMaterial)
      {
        case CableMaterial.Copper:
          return 57.1428571428571;
        case CableMaterial.Aluminium:
          return 34.0;
        // Any other material returns 0, which makes every calculation above divide by zero and
        // give infinity or NaN.
        default:
          return 0;
      }
    }

    /// <summary>
    /// The id strings are what gets persisted, so renaming them breaks stored data.
    /// </summary>
    public enum CableMaterial
    {
      [EnumIdString("cableMaterial_Copper")]
      Copper,
      [EnumIdString("cableMaterial_Aluminium")]
      Aluminium,
    }
  }
}

/*
 * Carries the outcome of Schieflast.CalculateSchieflast: the imbalance value, whether it is above
 * the allowed limit, and one Phasen entry per WrSchieflast entry in input order.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
  /// <summary>
  /// Ergebnis der Schieflast-Berechnung
  /// </summary>
  public class SchieflastResult
  {
    private bool mSchieflastUeberschritten;
    private double mSchieflast;
    private List<Phasen> mPhasenList;
    private bool mKeineSchieflastBerechnet;

    public SchieflastResult(bool schieflastWirdBerechnet)
    {
      // The flag is stored inverted, so a result for a grid that is not three-phase has
      // KeineSchieflastBerechnet true, an imbalance of 0 and an empty PhasenList.
      KeineSchieflastBerechnet = !schieflastWirdBerechnet;
      SchieflastUeberschritten = false;
      Schieflast = 0;
      PhasenList = new List<Phasen>();
    }

    public bool SchieflastUeberschritten { get => mSchieflastUeberschritten; set => mSchieflastUeberschritten = value; }
    public double Schieflast { get => mSchieflast; set => mSchieflast = value; }
    /// <summary>
    /// Die jeweilige Belastung auf den Phasen
    /// </summary>
    public List<Phasen> PhasenList { get => mPhasenList; set => mPhasenList = value; }
    /// <summary>
    /// TRUE, wenn keine Schieflast berechnet wurde
    /// </summary>
    public bool KeineSchieflastBerechnet { get => mKeineSchieflastBerechnet; set => mKeineSchieflastBerechnet = value; }
  }
}

/*
 * Holds one way of splitting a row of MPP trackers into groups of neighbouring trackers: entry i
 * is the size of group i, and trailing zeros are unused group slots. ParallelbetriebKombinationen
 * changes one instance step by step with Summiere and Next to move from one split to the next. It
 * keeps each accepted state by cloning it through CopyContent, which needs the target to already
 * have at least Anzahl entries.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
  /// <summary>
  /// Hilfsmodul zur Berechnung der parallelogramme. Jeder Eintrag in der Ausgabefolge stellt eine Gruppe von Parallelen MPP-Tracker dar
  /// Eine Gruppe von Parallelen MPP-Trackern wird durch einen Eintrag dargestellt, z.B.:
  /// M-1: Die Anzahl der MPP-Tracker des WR (Positionen im Array)
  /// N-1: Der Wert der Position entspricht der Anzahl der parallelen Komponenten (MPP-Tracker) in der jeweiligen Gruppe
  /// </summary>
  internal class NDimensionaleIterierung : List<int>
  {
    private int mCount;
    public NDimensionaleIterierung(int aSize)
    {
      Anzahl = aSize;
      for (int i = 0; i < Anzahl; i++)
      {
        // A new instance starts as the all-single split, every group of size 1.
        Add(1);
      }
    }

    public int Anzahl { get => mCount; set => mCount = value; }

    /// <summary>
    /// Iteriert diese Instance und gibt den geänderten Index zurück, -1 wenn keiner geändert wurde.
    /// </summary>
    public int Next()
    {
      // Raises the first entry that differs from its left neighbour, so [2,1,0] becomes [2,2,0]
      // and returns 1. An all-equal row such as [1,1,1] is left untouched and yields -1.
      for (int i = 1; i < Count; i++)
      {
        if (this[i] == this[i - 1]) continue;

        this[i] += 1;
        return i;
      }

      return -1;
    }

    /// <summary>
    /// Iteriert die Übergebene Instance und legt es in diese Instance ab.
    /// </summary>
    /// <param name="aDimension"></param>
    public void CopyContent(NDimensionaleIterierung aDimension)
    {
      // Reads Anzahl entries of aDimension into slots that must already exist here; Count itself
      // is not changed.
      Anzahl = aDimension.Anzahl;
      for (int i = 0; i < Anzahl; i++)
      {
        this[i] = aDimension[i];
      }
    }

    /// <summary>
    /// Prüft ob diese Kombination überhaupts Sinn macht weil die hinterste Komponente 0 ist.
    /// </summary>
    public bool IsTooSmall(int minMPPTrackers)
    {
      // Finds the last non-zero entry, whose index plus one is the number of groups. So [2,1,0]
      // with a minimum of 3 gives 1 < 2 and counts as too small, and an all-zero row returns
      // false.
      for (int i = Count - 1; i >= 0; i--)
      {
        if (this[i] != 0)
        {
          return (i < minMPPTrackers - 1);
        }
      }

      return false;
    }

    /// <summary>
    /// Setzt den ersten Wert auf Anzahl, den Rest auf 0.
    /// </summary>
    public void AufEins()
    {
      for (int i = 0; i < Anzahl; i++)
      {
        this[i] = 0;
      }

      this[0] = Anzahl;
    }

    /// <summary>
    /// Verringert den hintersten Wert ungleich 0 um eins, gibt dessen Index zurück, -1 wenn keiner gefunden wurde.
    /// </summary>
    public int Summiere()
    {
      // Stops before index 0, so the first group is never reduced here; [2,1,1] becomes [2,1,0]
      // and returns 2.
      for (int i = Count - 1; i > 0; i--)
      {
        if (this[i] != 0)
        {
          this[i] -= 1;
          return i;
        }
      }
      return -1;
    }
  }
}

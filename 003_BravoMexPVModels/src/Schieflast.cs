/*
 * Checks the phase imbalance of proposed PV systems on a three-phase grid. FilterList turns each
 * system's inverters into WrSchieflast entries, writes them into the shared SchieflastDTO and
 * calls CalculateSchieflast. That method collects per-inverter phase loads and greedily spreads
 * the inverters that are not three-phase over L1 to L3 through MaxMin. The imbalance is the
 * largest difference between two phase totals, and it is compared with the allowed value. The
 * calculation lowers HaeufigkeitMod3 on the DTO's entries, so each run needs a freshly built
 * WrSchieflastList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;

namespace BravoMex.PV.Models
{
  public class Schieflast
  {
    /// <summary>
    /// Die Werte der letzten Berechnung
    /// </summary>
    private readonly SchieflastDTO _data;

    public Schieflast(SchieflastDTO data)
    {
      _data = data;
    }

    /// <summary>
    /// Filtert eine vorhandene Lösungsmenge hinsichtlich den vorhandenen Restriktionen der Schieflast 
    /// </summary>
    /// <param name="vsListe">vorhandene Lösungsmenge</param>
    /// <returns>eine reduzierte Lösungsmenge</returns>
    public List<AutomaticPvSystem> FilterList(List<AutomaticPvSystem> vsListe)
    {
      //Bei der Schieflast nur der 3-Phasige Ausgang beachtet
      if (!_data.HasSchieflast || !_data.DreiPhasigesNetz)
      {
        // Without an imbalance limit or a three-phase grid, the input list itself is returned
        // unfiltered.
        return vsListe;
      }

      List<AutomaticPvSystem> gefiltertListe = new List<AutomaticPvSystem>();

      foreach (AutomaticPvSystem avs in vsListe)
      {
        List<WrSchieflast> wrSchieflasts = new List<WrSchieflast>();

        //Für jeden WR eintrag wird angelegt.
        foreach (WrModel wr in avs)
        {
          var oRSl = new WrSchieflast(wr.Data.Quantity)
          {
            ACNennleistung = wr.Data.Inverter.Data.DbInverter.AC_PowerRating / 1000.0,
            AnzahlPhasenInv = wr.Data.Inverter.Data.DbInverter.NumberOfPhases
          };

          wrSchieflasts.Add(oRSl);
        }

        //Für die Berechnung werden die jetzige LösungsListe hinzugefügt
        _data.WrSchieflastList = wrSchieflasts;

        if (!CalculateSchieflast().SchieflastUeberschritten)
          gefiltertListe.Add(avs);
      }

      return gefiltertListe;
    }

    /// <summary>
    /// Berechnet aus einer vorhandenen Lösungsmenge die Schieflast
    /// </summary>
    /// <returns>Ein SchieflastResult Objekt die mehr über das Ergebnis aussagt</returns>
    public SchieflastResult CalculateSchieflast()
    {
      var oReturn = new SchieflastResult(_data.DreiPhasigesNetz);
      // For a grid that is not three-phase, the result is returned with KeineSchieflastBerechnet
      // set and zero imbalance.
      if (!_data.DreiPhasigesNetz)
      {
        return oReturn;
      }

      //Ein 3-Phasen Eintrag ist immer die Schieflast Lösung ist deshalb ein Eintrag Phasen(0)
      //Eine mogliche Lösung ist nur wenn ein nicht 3-Phasen Eintrag verwendet wird.
      var validList = new List<WrSchieflast>();

      //Es wird eine Liste aufgebaut, in der die Phasen unterschiedlicher Wechselrichter gleich aufeinander aufaddiert werden
      //Dies ist relevant da bei mehreren 1-phaseinspeisenden Wechselrichter es zu einem stärkeren Schieflast als 1 kommen kann
      foreach (WrSchieflast wr in _data.WrSchieflastList)
      {
        if (wr.Has3Phasen)
        {
          // Three-phase inverters add an empty Phasen(0) entry and never take part in the
          // distribution.
          oReturn.PhasenList.Add(new Phasen(0));
        }
        else if (wr.HaeufigkeitMod3 == 0)
        {
          // Entries whose HaeufigkeitMod3 is already 0 are listed but left out of the imbalance.
          oReturn.PhasenList.Add(wr.resultPhasen);
        }
        else
        {
          oReturn.PhasenList.Add(wr.resultPhasen);
          validList.Add(wr);
        }
      }

      oReturn.Schieflast = CalculateSchieflast(validList);
      // A result only counts as exceeded when HasSchieflast is set and the imbalance is above the
      // allowed value after Round(2).
      oReturn.SchieflastUeberschritten = oReturn.Schieflast > _data.AllowedSchieflast.Round(2) && _data.HasSchieflast;
      
      return oReturn;
    }

    private double CalculateSchieflast(List<WrSchieflast> a)
    {
      var maxmin = new MaxMin();
      // Each pass takes the entry with the largest RestACLeistung, the first one on ties. It
      // counts down that entry's HaeufigkeitMod3 and removes the entry at zero, and this
      // count-down changes the WrSchieflast objects held in the DTO.
      while (a.Count > 0)
      {
        WrSchieflast maxAbs = a.OrderByDescending(aSchief => aSchief.RestACLeistung).First();
        maxAbs.HaeufigkeitMod3 -= 1;
        
        maxmin.AddAbs(maxAbs);
        
        if (maxAbs.HaeufigkeitMod3 == 0)
        {
          a.Remove(maxAbs);
        }
      }

      return maxmin.GetEffekt();
    }

    /// <summary>
    /// Klasse die Max und Min zählt.
    /// </summary>
    private class MaxMin
    {
      public MaxMin()
      {
        Phase1 = 0;
        Phase2 = 0;
        Phase3 = 0;
      }

      /// <summary>
      /// Die Leistung der 1. Phase
      /// </summary>
      private double Phase1 { get; set; }
      /// <summary>
      /// Die Leistung der 2. Phase
      /// </summary>
      private double Phase2 { get; set; }
      /// <summary>
      /// Die Leistung der 3. Phase
      /// </summary>
      private double Phase3 { get; set; }

      private string mString;

      public void AddAbs(WrSchieflast a)
      {
        mString = "";
        // The amount goes to the least loaded phase, and a two-phase inverter places it once more
        // on whichever phase is then lowest. The sorted label string then updates the inverter's
        // resultPhasen.
        SetLast(a.RestACLeistung);
        			if (a.Has2Phasen)
        				SetLast(a.RestACLeistung);
        SetLast(a.resultPhasen);
      }

      private void SetLast(Phasen a)
      {
        // Sorting the labels makes "L2-L1" and "L1-L2" the same key.
        mString = string.Join("-", mString.Split('-').OrderBy(s => s));
        if (mString == "L1" || mString == "L1-L2" || mString == "L1-L2-L3") a.Phase1 += 1;
        if (mString == "0" || mString == "L2" || mString == "L2-L3") a.Phase2 += 1;
        if (mString == "0" || mString == "L3" || mString == "L1-L3") a.Phase3 += 1;
      }

      private bool teiler1Groesserteiler2()
      {
        return Phase1 <= Phase2;
      }

      private bool teiler1GroesserTeiler3()
      {
        return Phase1 <= Phase3;
      }
      private bool teiler2GroesserTeiler3()
      {
        return Phase2 <= Phase3;
      }

      private void SetLast(double a)
      {
        // Ties go to the lower phase number. With totals (0,0,0) an amount of 5 lands on L1, and a
        // second 5 then lands on L2, giving (5,5,0).
        if (teiler1Groesserteiler2() && teiler1GroesserTeiler3())
        {
          Phase1 += a;
          mString += (mString.Length > 0 ? "-" : "") + "L1";
        }
        else if (!teiler1Groesserteiler2() && teiler2GroesserTeiler3())
        {
          Phase2 += a;
          mString += (mString.Length > 0 ? "-" : "") + "L2";
        }
        else if (!teiler1GroesserTeiler3() && !teiler2GroesserTeiler3())
        {
          Phase3 += a;
          mString += (mString.Length > 0 ? "-" : "") + "L3";
        }
      }
      public double GetEffekt()
      {
        // The largest pairwise gap equals the highest total minus the lowest, so (5,5,0) gives 5.
        double d1 = Math.Abs(Phase1-Phase2);
        double d2 = Math.Abs(Phase2-Phase3);
        double d3 = Math.Abs(Phase1 - Phase3);
        return Math.Max(Math.Max(d1, d2),  d3);
        
      }
    }
  }
}

/*
 * Lists every way to split a number of MPP trackers into consecutive groups with non-increasing
 * sizes, as the Parallelbetrieb mode and the minimum group count allow, and applies a chosen split
 * to an inverter model. The constructor first runs IterierungenStarten, which fills AdditionSums
 * and collects NDimensionaleIterierung size rows. It then runs AuswertungDerMoeglichkeiten, which
 * turns each row into a ParallelEintrag of tracker index groups. The list index is shared by
 * ConvertToTextListCombinations, ConvertParallelEintrag and ReconvertParallelEintrag, so the list
 * order must not change after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static BravoMex.PV.Models.InverterWrapper;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
  public class ParallelbetriebKombinationen
  {
    private int mWertigkeit;
    private List<ParallelEintrag> mParallelList;
    private int mMaxMPPTracker;
    private Parallelbetrieb mPB;
    private List<NDimensionaleIterierung> mIterierungList;
    private int[] mAdditionSums;

    public ParallelbetriebKombinationen(int aAnzahlMPP, int aMinAnzahlMPP, Parallelbetrieb aMode)
    {
      PB = aMode;
      Wertigkeit = aAnzahlMPP;
      // Receives aMinAnzahlMPP and is only passed to IsTooSmall as the smallest allowed number of
      // groups.
      MaxMPPTracker = aMinAnzahlMPP;
      AdditionSums = new int[Wertigkeit];
      IterierungList = new List<NDimensionaleIterierung>();
      Parallelist = new List<ParallelEintrag>();
      IterierungenStarten();
      AuswertungDerMoeglichkeiten();
    }

    public List<ParallelEintrag> GetKombinationen => Parallelist;

    private int Wertigkeit { get => mWertigkeit; set => mWertigkeit = value; }
    private List<ParallelEintrag> Parallelist { get => mParallelList; set => mParallelList = value; }
    private int MaxMPPTracker { get => mMaxMPPTracker; set => mMaxMPPTracker = value; }
    private Parallelbetrieb PB { get => mPB; set => mPB = value; }
    private List<NDimensionaleIterierung> IterierungList { get => mIterierungList; set => mIterierungList = value; }
    private int[] AdditionSums { get => mAdditionSums; set => mAdditionSums = value; }

    /// <summary>
    /// Convertiert die Parallelbetrieb und speichert sie im Stringdaten Model
    /// </summary>
    /// <param name="anWrModel">Der Wr wo die Einstellung eingefügt wird</param>
    /// <param name="idx">Die Einstellung aus dem Array</param>
    public bool ConvertParallelEintrag(WrModel anWrModel, int idx)
    {
      // idx must be a valid index into GetKombinationen, or the indexer throws. Returning false
      // means the inverter already uses this entry and nothing was changed.
      ParallelEintrag eintrag = Parallelist[idx];
      if (anWrModel.Data.Inverter.ParallelEntry.Compare(eintrag))
      {
        return false;
      }

      int AlteSize;
      //Das löschen der MPP Tracker wird geschützt durch eine Abfrage das Parallelbetrieb nur größer Gleich eins sein darf dürfen nur AlleMPP löschen wenn noch min. ein MPP übrig bleibt.
      while (eintrag.Count < anWrModel.Data.ListOfMppTrackers.Count)
      {
        // DeleteMppWithMoreModulAreaIDs is tried first, and the last tracker is dropped only when
        // it removed nothing. Each pass therefore shrinks the list by at least one, and the loop
        // ends once the list matches the group count.
        AlteSize = anWrModel.Data.ListOfMppTrackers.Count;
        anWrModel.DeleteMppWithMoreModulAreaIDs();
        if (AlteSize == anWrModel.Data.ListOfMppTrackers.Count)
          anWrModel.Data.ListOfMppTrackers.RemoveAt(anWrModel.Data.ListOfMppTrackers.Count - 1);
      }

      while (eintrag.Count > anWrModel.Data.ListOfMppTrackers.Count)
      {
        // New trackers take the module area of the first string of tracker 0, so this needs at
        // least one tracker with at least one string.
        var mppTracker = new MPPTrackerConfiguration(0, 0, anWrModel.Data.ListOfMppTrackers[0].Data.Strings[0].Data.ModuleAreaID, anWrModel.Data.InverterConfigurationGuid, anWrModel.WithPolyStringConnection, anWrModel.WithPowerOptimizerProduct, null);
        anWrModel.Data.ListOfMppTrackers.Add(mppTracker);

        // PowerOptimizer werden erweitert
        if (anWrModel.WithPowerOptimizerProduct)
        {
          // The first power optimizer found on tracker 0 is the template; without one the new
          // tracker gets none.
          var po = anWrModel.Data.ListOfMppTrackers[0].Data.Strings.GetFirstPOInMPP();
          if (po != null)
          {
            mppTracker.AddPowerOptimizerForAllSubs(po.ProductPowerOptimizer);
          }
        }

        // The module area of tracker 0 is registered as connected once per added tracker.
        anWrModel.AddConnectedModulAreaID(anWrModel.Data.ListOfMppTrackers[0].Data.Strings[0].Data.ModuleAreaID);
      }

      // Tracker i receives group i. For example, entry {0,1} {2} gives tracker 0 the RelatedMpps
      // {0,1} and tracker 1 the RelatedMpps {2}; the resizing above makes the counts match
      // exactly.
      for (int i = 0; i < eintrag.Count; i++)
      {
        Gruppe gruppe = eintrag[i];
        anWrModel.Data.ListOfMppTrackers[i].Data.RelatedMpps = gruppe;
      }

      // Storing the entry here is what lets the Compare check at the top report "unchanged" on the
      // next call.
      anWrModel.Data.Inverter.ParallelEntry = eintrag;
      anWrModel.AngleichenMppListe(null);
      return true;
    }

    public List<string> ConvertToTextListCombinations()
    {
      // Texts come out in list order, so the position of a text is the idx to pass to
      // ConvertParallelEintrag.
      return Parallelist.Select(t => t.ConvertToText()).ToList();
    }

    /// <summary>
    /// Erstellt unter Berücksichtigung der Parallelgrenzen die Möglichkeiten der Parallelgruppierung.x
    /// </summary>
    private void IterierungenStarten()
    {
      //Initialisierer was zu zählen ist
      for (int i = 0; i < Wertigkeit; i++)
      {
        // Each slot holds its own tracker index, so the groups built later contain 0-based tracker
        // numbers in ascending order.
        AdditionSums[i] = i;
      }


      //0. Stelle der Iterierung
      NDimensionaleIterierung caArray = new NDimensionaleIterierung(Wertigkeit);

      //1. Jeder MPP-Tracker in einer eigenen Gruppe
      NDimensionaleIterierung allArray = new NDimensionaleIterierung(Wertigkeit);
      allArray.CopyContent(caArray);
      // The all-single split is always added first and skips IsTooSmall, so index 0 is this split
      // in every mode.
      IterierungList.Add(allArray);

      //Gebe bei keinem Parallelbetrieb aus
      if (PB == Parallelbetrieb.KeinParallelbetrieb)
      {
        return;
      }

      // With one tracker, or any mode other than KeinParallelbetriebUndAlleMpp, all splits are
      // generated. Otherwise only the single all-in-one group is offered next to the all-single
      // split.
      if (Wertigkeit == 1 || !(PB == Parallelbetrieb.KeinParallelbetriebUndAlleMpp))
      {
        for (int j = 2; j <= Wertigkeit; j++)
        {
          //Anfang der Kombi
          caArray[0] = j;
          // Setting the first group to j and taking one from the last non-zero slot keeps the
          // total equal to Wertigkeit. For 4 trackers, j=2 turns [1,1,1,1] into [2,1,1,0].
          caArray.Summiere();

          //Speichere den ersten CombiArray
          if (!caArray.IsTooSmall(MaxMPPTracker))
          {
            var tmpArray = new NDimensionaleIterierung(Wertigkeit);
            tmpArray.CopyContent(caArray);
            IterierungList.Add(tmpArray);
          }

          //erstelle der Kombination 
          NDimensionaleIterierung lastArray = new NDimensionaleIterierung(Wertigkeit);
          lastArray.CopyContent(caArray);
          // Next moves one unit into a later slot and Summiere takes one back from the last
          // non-zero slot; when both touch the same index the row is unchanged and this j is
          // exhausted. For 4 trackers and j=2, [2,1,1,0] goes through Next to [2,2,1,0] at index 1
          // and through Summiere to [2,2,0,0] at index 2, and that row is stored. The next pair
          // both hit index 2, so the loop stops. In total 4 trackers give [1,1,1,1], [2,1,1,0],
          // [2,2,0,0], [3,1,0,0] and [4,0,0,0].
          int saveValue = lastArray.Next();
          int changedValue = lastArray.Summiere();

          while (saveValue != changedValue)
          {
            if (!lastArray.IsTooSmall(MaxMPPTracker))
            {
              NDimensionaleIterierung ndiClone = new NDimensionaleIterierung(Wertigkeit);
              ndiClone.CopyContent(lastArray);
              IterierungList.Add(ndiClone);
            }

            saveValue = lastArray.Next();
            changedValue = lastArray.Summiere();
          }


          //Gehe solange bis du wieder an Ende angekommen bist.
        }
      }
      else
      {
        NDimensionaleIterierung niederelement = new NDimensionaleIterierung(Wertigkeit);
        // AufEins puts all trackers into group 0, for example [3,0,0] for three trackers.
        niederelement.AufEins();
        if (!niederelement.IsTooSmall(MaxMPPTracker))
          IterierungList.Add(niederelement);
      }
    }

    /// <summary>
    /// Befüllt anhand der gefundenen Iterierungen die Parallelist.
    /// </summary>
    private void AuswertungDerMoeglichkeiten()
    {
      // addsum is the running start position in AdditionSums and is reset per row, so each row
      // covers trackers 0 to Wertigkeit-1.
      int addsum = 0;

      for (int z = 0; z < IterierungList.Count; z++)
      {
        NDimensionaleIterierung ndi = IterierungList[z];

        ParallelEintrag pe = new ParallelEintrag();
        for (int i = 0; i < ndi.Count; i++)
        {
          //Der MppCount
          int mppCount = ndi[i];

          Gruppe gruppe = new Gruppe();
          //Objekt befüllen
          for (int j = addsum; j < addsum + mppCount; j++)
          {
            gruppe.Add(AdditionSums[j]);
          }

          addsum += mppCount;
          if (gruppe.Count > 0)
            pe.Add(gruppe);
        }

        addsum = 0;

        Parallelist.Add(pe);
      }
    }

    /// <summary>
    /// Gibt den zurzeitig benutzen Index in der Liste wider.
    /// </summary>
    public int ReconvertParallelEintrag(WrModel anWrModel)
    {
      // Rebuilds the current grouping from each tracker's RelatedMpps, copying the indices into
      // new Gruppe lists.
      ParallelEintrag saveAll = new ParallelEintrag();
      foreach (MPPTrackerConfiguration M in anWrModel.Data.ListOfMppTrackers)
      {
        Gruppe g = new Gruppe();
        g.AddRange(M.Data.RelatedMpps);
        saveAll.Add(g);
      }

      // Compare ignores the order of groups and of elements, so a grouping stored in a different
      // order still matches.
      return GetIndexOfList(saveAll);
    }

    public int GetIndexOfList(ParallelEintrag aEintrag)
    {
      for (int z = 0; z < GetKombinationen.Count; z++)
      {
        if (GetKombinationen[z].Compare(aEintrag))
        {
          return z;
        }
      }
      // An unmatched grouping maps to 0, the all-single split, the same as a real match at index
      // 0.
      return 0;
    }
  }

  /// <summary>
  /// Sondertyp der List welche für den Zugriff der Parallelisierung benötigt wird.
  /// </summary>
  public class ParallelEintrag : List<Gruppe>
  {
    public bool Compare(ParallelEintrag aEintrag)
    {
      // Two entries match when they have the same number of groups and each group here has an
      // equal group there, in any order.
      if (Count != aEintrag.Count) return false;
      bool erg = true;
      foreach (Gruppe g in this)
      {
        erg = erg && aEintrag.IsContaining(g);
      }
      return erg;
    }

    public string ConvertToText()
    {
      string ret = string.Empty;
      for (int i = 0; i < Count; i++)
      {
        ret += this[i].ConvertToText();
        if (i != Count - 1) ret += " ";
      }
      return ret;
    }

    public bool IsContaining(Gruppe aGroup)
    {
      bool erg = false;
      foreach (Gruppe g in this)
      {
        erg = erg || g.Compare(aGroup);
      }

      return erg;
    }
  }

  /// <summary>
  /// Ein Entrag in der ParallelEintrag
  /// </summary>
  public class Gruppe : List<int>
  {
    public bool Compare(Gruppe aGroup)
    {
      if (Count != aGroup.Count) return false;
      // Requires the same length and every element present in the other group; element order is
      // ignored.
      return this.Aggregate(true, (current, aInt) => current && aGroup.Contains(aInt));
    }

    public string ConvertToText()
    {
      string ret = Resources.RS_MPP + " ";
      for (int i = 0; i < Count; i++)
      {
        // Indices are shown 1-based and joined with dots after the RS_MPP resource text, so group
        // {0,1} renders as that text followed by " 1.2". Groups are then joined with spaces by
        // ParallelEintrag.ConvertToText.
        ret += (this[i] + 1).ToString();
        if (i != Count - 1) ret += ".";
      }
      return ret;
    }
  }
}

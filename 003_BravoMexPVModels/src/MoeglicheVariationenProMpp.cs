/*
 * Builds the candidate MPP tracker configurations for one module area and then thins them out.
 * Fill pairs each string count from Grenzen.StrangListe(true, true) with each series length from
 * Grenzen.AbsMinInReihe to AbsMaxInReihe, keeping only products that pass
 * Grenzen.IsToleranceAreaMpp. It may then add an empty 0/0 configuration. Finally FilterVariations
 * regroups the list by module count and keeps at most one entry per group. Grenzen must be set
 * before Fill is called, and ModulAreaId is stored by Fill so AddVariation can stamp it on every
 * entry.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    public class MoeglicheVariationenProMpp : List<MPPTrackerConfiguration>
    {
        public MppGrenzen Grenzen { get; set; }

        public Gruppe ZusammengeschalteteMpps { get; set; }

        public bool FreeMppAllowed { get; set; }

        public bool IsAnlagenWr { get; set; }

        public bool NurDieWichtigsten { get; set; }

        /// <summary>
        /// Offset added to Grenzen.OptInReihe when FilterVariations checks whether a series length
        /// counts as preferred.
        /// </summary>
        public int LimitDir { get; set; }

        private Guid ModulAreaId { get; set; }

        public void Fill(Guid modulAreaId)
        {
            ModulAreaId = modulAreaId;

            foreach (int strings in Grenzen.StrangListe(true, true))
            {
                for (int inReihe = Grenzen.AbsMinInReihe; inReihe <= Grenzen.AbsMaxInReihe; inReihe++)
                {
                    // Total modules on the tracker, e.g. 3 strings × 12 in series = 36; the check
                    // applies the absolute maximum and, on single-tracker inverters, also a
                    // minimum.
                    int num = strings * inReihe;
                    if (!Grenzen.IsToleranceAreaMpp(num))
                    {
                        continue;
                    }

                    AddVariation(strings, inReihe);
                }
            }

            // The 0/0 variation is only added when at least one real variation exists, so an empty
            // result stays empty.
            if (Count > 0 && (IsAnlagenWr || FreeMppAllowed))
            {
                AddVariation();
            }

            FilterVariations(NurDieWichtigsten);
        }

        private void AddVariation(int strings = 0, int inReihe = 0)
        {
            // Each configuration gets a fresh Guid, so two configurations never share an id even
            // when their counts match.
            MPPTrackerConfiguration configuration = new MPPTrackerConfiguration(strings, inReihe, ModulAreaId, Guid.NewGuid(), false, false, null);
            configuration.Data.RelatedMpps = ZusammengeschalteteMpps;

            Add(configuration);
        }

        private void FilterVariations(bool nurWichtigsten)
        {
            // ToList forces the deferred GroupBy to run before Clear; without it the grouping
            // would read the already emptied list.
            List<IGrouping<int, MPPTrackerConfiguration>> list = this.GroupBy(aTp => aTp.Data.Strings.NrOfModules).ToList();
            Clear();
            int optInReihe = Grenzen.OptInReihe;

            foreach (IGrouping<int, MPPTrackerConfiguration> group in list)
            {
                // A single-member group is kept if its series length is 0 (the free variation),
                // equals OptInReihe + LimitDir, or equals the evenly distributed count, or if
                // filtering is off.
                if (group.Count() == 1)
                {
                    int numberInSeries = group.First().Data.Strings[0].Data.NumberInSeries;
                    if (numberInSeries == 0 || optInReihe + LimitDir == numberInSeries || numberInSeries == Grenzen.NumberOfModulesEvenlyDistributed || !nurWichtigsten)
                    {
                        AddRange(group);
                    }

                    continue;
                }

                // For larger groups the first entry nearest OptInReihe wins, with ties resolved by
                // list order; with opt 12 and lengths 10 and 13, 13 is picked.
                int min = group.Min(aTp => Math.Abs(aTp.Data.Strings[0].Data.NumberInSeries - optInReihe));
                MPPTrackerConfiguration closestToOpt = group.First(aTp => Math.Abs(aTp.Data.Strings[0].Data.NumberInSeries - optInReihe) == min);
                int min2 = group.Min(aTp => Math.Abs(aTp.Data.Strings[0].Data.NumberInSeries - Grenzen.NumberOfModulesEvenlyDistributed));
                MPPTrackerConfiguration closestToEven = group.First(aTp => Math.Abs(aTp.Data.Strings[0].Data.NumberInSeries - Grenzen.NumberOfModulesEvenlyDistributed) == min2);
                // The even-distribution test only asks whether any member matches exactly, yet
                // closestToOpt is what gets added.
                if (optInReihe + LimitDir == closestToOpt.Data.Strings[0].Data.NumberInSeries || closestToEven.Data.Strings[0].Data.NumberInSeries == Grenzen.NumberOfModulesEvenlyDistributed || !nurWichtigsten)
                {
                    Add(closestToOpt);
                }
            }
        }
    }
}

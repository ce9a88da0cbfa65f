/*
 * Ranks candidate PV systems. Each candidate is scored first, because the optional reduction and
 * the final order both read Punkte. When there is a single area, each SortType group is thinned.
 * Each system then sorts its MPP lists, and a new list is returned in descending score order. The
 * list given to the constructor is the one cleared and refilled, so the caller's list changes too.
 */
using System.Collections.Generic;
using System.Linq;

using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace PvSystemSelection
{
    internal class AutomaticPvSystemSelector
    {
        #region Private Methoden

        private List<AutomaticPvSystem> pvSystems;
        public AutomaticPvSystemSelector(List<AutomaticPvSystem> systems)
        {
            SetPvSystems(systems);
        }

        private void SetPvSystems(List<AutomaticPvSystem> systems)
        {
            pvSystems = systems;
        }

        private List<AutomaticPvSystem> GetPvSystems()
        {
            return pvSystems;
        }
        public List<AutomaticPvSystem> SelectPvSystems(AutomaticVsDTO dto)
        {
            AssignPoints(dto);
            if (dto.Arealiste.Count == 1)
            {
                // More than 30 candidates keeps only the best system per group. Otherwise one
                // system per distinct score is kept.
                ReduceBySortType(GetPvSystems().Count > 30);
            }
            SortMppLists();
            return GetPvSystems().OrderByDescending(aVS => aVS.Punkte).ToList();
        }
        private void SortMppLists()
        {
            GetPvSystems().ForEach(anPv => anPv.SortMppListen());
        }
        private void AssignPoints(AutomaticVsDTO dto)
        {
            // Max would throw on an empty list.
            if (GetPvSystems().Count == 0)
            {
                return;
            }

            // The largest inverter count among all candidates feeds the scoring.
            int maxAnzahlWr = GetPvSystems().Max(aWr => aWr.GesAnzahlAutomatic);
            PunkteDTO wr = new PunkteDTO
            {
                MaxAnzahlWr = maxAnzahlWr,
                AbsMaxDimFaktor = dto.AbsMaxFaktor,
                RelMaxFaktor = dto.RelMaxFaktor,
                RelMinFaktor = dto.RelMinFaktor,
                AbsMinDimFaktor = dto.AbsMinFaktor,
                IsNormalVerschaltung = dto.Arealiste.Count == 1
            };

            PunkteAnlagenWr points = new PunkteAnlagenWr(wr);

            // Guete is the share of the highest possible score. For example, 45 points out of 60
            // gives 0.75.
            int maxPunkteTotal = points.MaxPoints();
            GetPvSystems().ForEach(anVs => anVs.Punkte = points.Points(anVs));
            GetPvSystems().ForEach(anVs => anVs.Guete = anVs.Punkte * 1.0 / maxPunkteTotal);
        }
        private void ReduceBySortType(bool onlyBest)
        {
            try
            {
                // The groups are materialized before Clear, because the same list is then emptied
                // and refilled.
                List<IGrouping<int, AutomaticPvSystem>> groups = GetPvSystems().GroupBy(aVs => aVs.SortType).ToList();
                GetPvSystems().Clear();
                foreach (IGrouping<int, AutomaticPvSystem> vs in groups)
                {
                    int maxPunkte = vs.Max(aVs => aVs.Punkte);
                    List<AutomaticPvSystem> minInv = vs.OrderByDescending(aVs => aVs.Punkte).ToList();
                    // Picks the first system in the group's original order that reaches the top
                    // score.
                    AutomaticPvSystem wr = vs.First(aVs => aVs.Punkte == maxPunkte);

                    if (onlyBest)
                    {
                        GetPvSystems().Add(wr);
                    }
                    else
                    {
                        // The descending order puts equal scores next to each other. Only the
                        // first system of each run is kept, so scores 9, 9, 7, 7, 5 keep one
                        // system each for 9, 7 and 5.
                        GetPvSystems().Add(minInv[0]);
                        for (int i = 1; i < minInv.Count; i++)
                        {
                            if (minInv[i].Punkte != minInv[i - 1].Punkte)
                            {
                                GetPvSystems().Add(minInv[i]);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}

/*
 * Scores a list of automatic PV system candidates and returns them ordered best first. RankSystems
 * first gives each system points and a quality ratio. When there is exactly one area, it keeps
 * only the top system per SortType. It then sorts each system's MPP lists and orders the systems
 * by points. The ranker holds the caller's own list, so scoring and pruning act on that list.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace App.SystemRanking
{
    internal class AutomaticSystemRanker
    {

        private List<AutomaticPvSystem> systems;

        public AutomaticSystemRanker(List<AutomaticPvSystem> systemList)
        {
            SetSystems(systemList);
        }

        private void SetSystems(List<AutomaticPvSystem> systemList)
        {
            systems = systemList;
        }

        private List<AutomaticPvSystem> GetSystems()
        {
            return systems;
        }

        /// <summary>
        /// Pruning compares Punkte, which AssignPoints must set first. The result is a new list,
        /// but the caller's list has already been changed.
        /// </summary>
        public List<AutomaticPvSystem> RankSystems(AutomaticVsDTO dto)
        {
            AssignPoints(dto);
            if (dto.Arealiste.Count == 1)
            {
                KeepBestPerSortType();
            }

            SortMppLists();
            return GetSystems().OrderByDescending((AutomaticPvSystem o) => o.Punkte).ToList();
        }

        private void SortMppLists()
        {
            GetSystems().ForEach(delegate (AutomaticPvSystem o)
            {
                o.SortMppListen();
            });
        }

        private void AssignPoints(AutomaticVsDTO dto)
        {
            if (GetSystems().Count == 0)
            {
                return;
            }

            // The calculator gets the largest inverter count across all systems and the one-area
            // flag, so each score depends on the rest of this list.
            PunkteAnlagenWr calculator = new PunkteAnlagenWr(new PunkteDTO
            {
                MaxAnzahlWr = GetSystems().Max((AutomaticPvSystem o) => o.GesAnzahlAutomatic),
                AbsMaxDimFaktor = dto.AbsMaxFaktor,
                RelMaxFaktor = dto.RelMaxFaktor,
                RelMinFaktor = dto.RelMinFaktor,
                AbsMinDimFaktor = dto.AbsMinFaktor,
                IsNormalVerschaltung = dto.Arealiste.Count == 1
            });
            int maxPoints = calculator.MaxPoints();
            GetSystems().ForEach(delegate (AutomaticPvSystem o)
            {
                o.Punkte = calculator.Points(o);
            });
            GetSystems().ForEach(delegate (AutomaticPvSystem o)
            {
                // Guete is points divided by the calculator's maximum; for example, 40 points of
                // 50 gives 0.8.
                o.Guete = (double)o.Punkte * 1.0 / (double)maxPoints;
            });
        }

        private void KeepBestPerSortType()
        {
            try
            {
                List<IGrouping<int, AutomaticPvSystem>> groups = GetSystems().GroupBy((AutomaticPvSystem o) => o.SortType).ToList();
                // This clears the list received in the constructor, so afterwards the caller's
                // list holds only the systems kept below.
                GetSystems().Clear();
                foreach (IGrouping<int, AutomaticPvSystem> item in groups)
                {
                    int targetPoints = item.Max((AutomaticPvSystem o) => o.Punkte);
                    // On a tie the first system in list order wins; for example, SortType 1
                    // scoring 5, 8, 8 keeps the first 8.
                    AutomaticPvSystem best = item.First((AutomaticPvSystem o) => o.Punkte == targetPoints);
                    GetSystems().Add(best);
                }
            }
            catch
            {
            }
        }
    }
}

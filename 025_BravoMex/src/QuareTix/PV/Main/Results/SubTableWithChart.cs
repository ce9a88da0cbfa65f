/*
 * Pairs one results table with the charts shown beside it. Both properties may be null.
 */
using System.Collections.Generic;
using QuareTix.PV.Main.GUI;

namespace QuareTix.PV.Main.Results
{
    public class SubTableWithChart
    {
        public ResultsGroup.ResultsTable Table { get; set; }
        public List<ChartDTO> Charts { get; set; }
    };
}

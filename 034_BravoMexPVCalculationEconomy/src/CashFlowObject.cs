/*
 * Holds cash flow rows as Position objects, each labelled by a BeschreibenderText taken from
 * resources; the constructor creates the row list and the three summary rows, so none is null on a
 * new instance, though the public setters can replace them.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Calculation.Economy
{
    public class CashFlowObject
    {
        public CashFlowObject()
        {
            this.Positionsliste = new List<Position>();
            TotalAnnualCashFlow = new Position();
            TotalAnnualCashFlow.BeschreibenderText = Resources.RS_JaehrlicherCashFlow;

            CumulativeCashFlow = new Position();
            CumulativeCashFlow.BeschreibenderText = Resources.RS_KumulierterCashflow;

            this.CumulativeCashFlowIncludingCredit = new Position();
            this.CumulativeCashFlowIncludingCredit.BeschreibenderText =
                Resources.RS_Kumulierter_Cashflow_abzueglich_Kredite;
        }

        public Position CumulativeCashFlow { get; set; }

        public List<Position> Positionsliste { get; set; }

        public Position TotalAnnualCashFlow { get; set; }

        public Position CumulativeCashFlowIncludingCredit { get; set; }
    }

    /// <summary>
    /// Inherits List&lt;string&gt;, so each entry is one cell's text while the label sits beside
    /// the cells, not among them.
    /// </summary>
    public class Position : List<string>
    {
        public string BeschreibenderText { get; set; }
    }
}

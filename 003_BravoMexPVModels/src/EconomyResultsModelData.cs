/*
 * Holds the economic result figures of a calculation as plain doubles, together with a cash-flow
 * model. The internal constructor zeroes every figure and attaches an empty CashFlowModel, so a
 * new instance never has a null CashFlowModel.
 */
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
	public class EconomyResultsModelData
	{
		internal EconomyResultsModelData()
		{
			Kapitalwert = 0.0;
			Amortisationszeit = 0.0;
			Mindestlaufzeit = 0.0;
			Rendite = 0.0;
			Eigenkapitalrendite = 0.0;
			Stromgestehungskosten = 0.0;
			CashFlowModel = new CashFlowModel();
		}
		public double Kapitalwert { get; set; }
		public double Amortisationszeit { get; set; }
		public double Mindestlaufzeit { get; set; }
		public double Rendite { get; set; }
		public double Eigenkapitalrendite { get; set; }
		public double Stromgestehungskosten { get; set; }

		public CashFlowModel CashFlowModel { get; set; }

	}

}

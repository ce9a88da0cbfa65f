using System.Collections.Generic;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Enums;

namespace BravoMex.PV.Models
{
	public class PaymentPositionModelData
	{
		internal PaymentPositionModelData()
		{
			Positionsname = string.Empty;
			Betrag = 0;
			NutzungsdauerInJahre = 0;
			Preisaenderungsfaktor = 0;
		}

		/// <summary>
		/// Beschreibung der einmaligen Zahlung
		/// </summary>
		public string Positionsname { get; set; }

		/// <summary>
		/// Hoehe der Zahlung
		/// </summary>
		public double Betrag { get; set; }

		/// <summary>
		/// Besitzzeitraum der aus der einmaligen Zahlung resultierenden Anlagenkomponente [Jahre]
		/// </summary>
		public double NutzungsdauerInJahre { get; set; }

		/// <summary>
		/// Preissteigerung pro Jahr hinsichtlich des Betrags der Ursprungszahlung
		/// </summary>
		public double Preisaenderungsfaktor { get; set; }
	}

	[JsonObjectAttribute(MemberSerialization.OptIn)]
	public class PaymentPositionModel
	{
		[JsonProperty]
		public PaymentPositionModelData Data;

		public PaymentPositionModel()
		{
			Data = new PaymentPositionModelData();
		}
	}

	public class PaymentSequenceModelData
	{
		internal PaymentSequenceModelData()
		{
			DetaillierteEingabe = false;
			Summe = 0;
			Spezifisch = CostType.Absolute;
			// A new sequence starts with one empty position so detailed input always has a row to
			// edit.
			Positionen = new List<PaymentPositionModel>
			{
				new PaymentPositionModel()
			};
		}

		/// <summary>
		/// Selects detailed input by positions instead of the single total.
		/// </summary>
		public bool DetaillierteEingabe { get; set; }
		/// <summary>
		/// Gesamtbetrag der Anschaffungszahlungen
		/// </summary>
		public double Summe { get; set; }

		/// <summary>
		/// Spezifische Investitionssumme (pro kWp)
		/// </summary>
		public double Spezifisch { get; set; }
		[JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
		public List<PaymentPositionModel> Positionen { get; set; }
	}

	[JsonObjectAttribute(MemberSerialization.OptIn)]
	public class PaymentSequenceModel
	{
		[JsonProperty]
		public PaymentSequenceModelData Data;

		public PaymentSequenceModel()
		{
			Data = new PaymentSequenceModelData();
		}
	}
}

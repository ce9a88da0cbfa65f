/*
 * Builds an 8760-hour power profile in watts for a single appliance. Calculate maps each hour
 * index to a month and a zero-based day of month through Date.Monatstage. It fills an hour only
 * when Jahresschaltuhr allows that day. The value then comes from the method chosen by Typ: 0
 * spreads the annual energy over regular switching slots, 1 and 3 follow a weekly time switch with
 * a radiation condition, and 2 uses per-hour usage counts. Hours the annual switch excludes, or
 * whose Typ is outside 0–3, keep whatever ConsumptionListModel(true, 8760) starts with.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using QuareTix.Common.Helper;

namespace QuareTix.PV.Main.Consumption
{
    public class MakeEinzelverbraucherProfile
	{
		/// <summary>
		/// Subtracts whole month lengths until the remaining day fits, giving a zero-based day of
		/// month; with a 31-day first month, idx 800 gives day 33, then 2.
		/// </summary>
		public int Tage(int idx)
		{
			int day = idx / 24;
			for (int i = 0; i < Date.Monatstage.Length; i++)
			{
				if (day < Date.Monatstage[i])
					break;
				else
					day -= Date.Monatstage[i];
			}

			return day;
		}

		/// <summary>
		/// Zero-based month of the hour; returns Monatstage.Length when the day lies past all
		/// months.
		/// </summary>
		public int Month(int idx)
		{
			int day = idx / 24;
			for (int i = 0; i < Date.Monatstage.Length; i++)
			{
				if (day >= Date.Monatstage[i])
					day -= Date.Monatstage[i];
				else
					return i;
			}

			return Date.Monatstage.Length;
		}

		/// <summary>
		/// Hours at full power per year: energy above standby divided by the power difference. For
		/// example, 100 kWh, 1000 W and 10 W standby give (100000 − 87600) / 990 ≈ 12.53 h.
		/// </summary>
		public double GetZeitGesamt(EinzelverbraucherViewModelItem data)
		{
			// Equal power and standby power would divide by zero, so no full-load time is assumed.
			if (data.Leistung - data.StandbyLeistung == 0)
				return 0;

			double zeitGesamt = (data.Jahresstrombedarf * 1000 - data.StandbyLeistung * 8760) / (data.Leistung - data.StandbyLeistung);
			return zeitGesamt;
		}

		/// <summary>
		/// Switching slots per year, using integer division; schaltetAlle 5 in hour mode gives (24
		/// / 5) * 365 = 1460. A schaltetAlle of 0 throws DivideByZeroException.
		/// </summary>
		public int GetanzahlAnspringt(EinzelverbraucherViewModelItem data)
		{
			if (data.StundenOrMinuten == 0)
				return (24 / data.schaltetAlle) * 365;
			return (1440 / data.schaltetAlle) * 365;
		}

		/// <summary>
		/// Yields 1 when idx is a positive multiple of schaltetAlle and 0 otherwise. With
		/// schaltetAlle 3: idx 6 gives 1, idx 7 gives 0, idx 0 gives 0.
		/// </summary>
		public int schaltetEin(int idx, int schaltetAlle)
		{
			int uebr = idx / schaltetAlle;
			if (idx != 0 && idx % schaltetAlle == 0)
				uebr--;
			return (idx - uebr * schaltetAlle) / schaltetAlle;
		}

		/// <summary>
		/// Switching events per hour in minute mode; every 15 minutes gives 4.
		/// </summary>
		public double schaltetMinutenEin(int schaltetAlle)
		{
			return 60.0 / schaltetAlle;
		}

		/// <summary>
		/// Continuous consumers draw full power in every enabled hour.
		/// </summary>
		public double GetValueTyp0(int idx, EinzelverbraucherViewModelItem data)
        {
			if (data.IsDauerverbraucher)
				return data.Leistung;

			double zeitGesamt = GetZeitGesamt(data);
			int anzahlAnspringt = GetanzahlAnspringt(data);
			// Despite its name, this is the full-load share of one switching slot; 12.53 h over
			// 1460 slots is about 0.0086.
			double benutzungenProJahr = zeitGesamt / anzahlAnspringt;
		
			// Hour mode: only every schaltetAlle-th hour is a switching hour.
			if (data.StundenOrMinuten == 0)
			{
				int schaltetereinoderaus = schaltetEin(idx, data.schaltetAlle);
				if (benutzungenProJahr < 1)
				{
					// A share below 1 blends power and standby in the switching hour, about
					// 1000·0.0086 + 10·0.9914 ≈ 18.5 W in the example.
					if (schaltetereinoderaus == 1)
						return data.Leistung * benutzungenProJahr + data.StandbyLeistung * (1 - benutzungenProJahr);
				}
				else
				{
					if (schaltetereinoderaus == 1)
						return data.Leistung;
				}

				if (benutzungenProJahr < 1)			
					return data.StandbyLeistung;
				// A share above 1 spreads the excess over the schaltetAlle − 1 hours that are not
				// switching hours.
				double anteil = data.schaltetAlle > 1 ? (benutzungenProJahr - 1) / (data.schaltetAlle - 1) : benutzungenProJahr - 1;
				return data.StandbyLeistung * (1 - anteil) + data.Leistung * anteil;
			}
			// Minute mode multiplies the share per event by the events per hour to get the
			// on-fraction of each hour.
			return data.Leistung * benutzungenProJahr * schaltetMinutenEin(data.schaltetAlle) + data.StandbyLeistung * (1 - benutzungenProJahr * schaltetMinutenEin(data.schaltetAlle));
		}

		/// <summary>
		/// Zero is the first day of the year, not a fixed calendar weekday.
		/// </summary>
		public int Wochentag(int idx)
        {
			return (idx / 24) % 7;
        }

		public List<double> TransformRadiation(List<double> radiation)
		{
			// Hourly data is passed through unchanged. Any other length is treated as minute
			// values and averaged in groups of 60 into 8760 hourly means (W/m², as the hourly
			// values), so it needs at least 525600 entries.
			if (radiation.Count == 8760)
				return radiation;
			else
			{
				List<double> trad = new List<double>();
				int cnt1 = 0;
				for (int j = 0; j < 8760; j++)
				{
					for (int j1 = 0; j1 < 60; j1++)
					{
						// The first of each 60 minutes creates the hour entry and the rest add to
						// it; cnt1 walks the minute list in order.
						if (trad.Count <= j)
							trad.Add(radiation[cnt1] / 60);
						else trad[j] += radiation[cnt1] / 60;
						cnt1++;
					}
				}
				return trad;
			}
		}

		public ConsumptionListModel Calculate(EinzelverbraucherViewModelItem data, List<double> radiation)
        {
			var radiation1 = TransformRadiation(radiation);

			var consumptionListModel = new ConsumptionListModel(true, 8760);
			for (int i = 0; i < 8760; i++)//Loop Through Days
			{
				// The annual switch is indexed by month first, then by zero-based day of month.
				if (data.Jahresschaltuhr[Month(i)][Tage(i)])
				{
					if (data.Typ == 0)
						consumptionListModel.Data[i] = GetValueTyp0(i, data);
					if (data.Typ == 1)
						consumptionListModel.Data[i] =GetValueTyp1(i, data, radiation1);
					if (data.Typ == 2)
						consumptionListModel.Data[i] = GetValueTyp2(i, data);
					if (data.Typ == 3)
						consumptionListModel.Data[i] = GetValueTyp3(i, data, radiation1);
				}
			}
			return consumptionListModel;
		}

		/// <summary>
		/// Row 0 of BenutzungenProStunde serves every day when AlleTageGleich is set; otherwise the
		/// row is the day index modulo 7.
		/// </summary>
		public double GetValueTyp2(int idx, EinzelverbraucherViewModelItem data)
        {
			int day = 0;
			if (data.AlleTageGleich == false)
				day = (idx / 24) % 7;
			// Minutes per use converted to a fraction of an hour.
			double dauernutzung = data.NutzungsdauerOrStrombedarf / 60;
			if (data.BenutzungenProStunde[day][idx % 24] > 0)
			{
				if (data.NutzungsdauerOrStrombedarfisActive == 0)
				{
					// Uses times duration gives the on-fraction; 2 uses of 15 min at 1000 W and 5
					// W standby give 2·0.25·1000 + 0.5·5 = 502.5 W.
					return data.BenutzungenProStunde[day][idx % 24] * dauernutzung * data.Leistung + (1d - data.BenutzungenProStunde[day][idx % 24] * dauernutzung) * data.StandbyLeistung;
				}
				else
					return data.BenutzungenProStunde[day][idx % 24] * data.NutzungsdauerOrStrombedarf;
			}
			return data.StandbyLeistung;
		}

		/// <summary>
		/// Restriction 1 allows only hours with zero radiation, 2 only below 20 and 3 only below
		/// 50; any other value adds no radiation limit.
		/// </summary>
		public double GetValueTyp3(int idx, EinzelverbraucherViewModelItem data, List<double> radiation)
		{
			bool strahlung = true;
			if (data.WeitereEinschraenkungTyp3 == 1)
				strahlung = radiation[idx] == 0;
			if (data.WeitereEinschraenkungTyp3 == 2)
				strahlung = radiation[idx] < 20; 
			if (data.WeitereEinschraenkungTyp3 == 3)
				strahlung = radiation[idx] < 50; 
			// Both the radiation condition and the weekly switch for that weekday and hour must
			// allow the hour; otherwise it runs on standby.
			if (strahlung && data.ZeitschaltuhrTyp3[Wochentag(idx)][idx % 24])
				return data.Leistung;
			return data.StandbyLeistung;
		}

		/// <summary>
		/// Restriction 1 allows only dark hours and 2 only hours with radiation above 0; any other
		/// value adds no limit. Radiation is indexed by hour, so it needs 8760 entries.
		/// </summary>
		public double GetValueTyp1(int idx, EinzelverbraucherViewModelItem data, List<double> radiation)
		{
			bool strahlung = true;
			if (data.WeitereEinschraenkungTyp1 == 1)
				strahlung = radiation[idx] == 0;
			if(data.WeitereEinschraenkungTyp1 == 2)
				strahlung = radiation[idx] > 0;
			if (strahlung && data.ZeitschaltuhrTyp1[Wochentag(idx)][idx % 24])
				return data.Leistung;
            return data.StandbyLeistung;
		}

    }
}

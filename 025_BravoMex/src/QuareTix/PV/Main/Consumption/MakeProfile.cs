/*
 * Builds an hourly profile for one year from an annual demand given in kWh. Each hour starts from
 * the demand scaled by that month's Jahresverlauf percentage. Optional weekly weights and vacation
 * percentages then adjust it. The flags decide which 24-hour curve applies: vacation, plain day,
 * day type, season, or season combined with day type. A final pass rescales all 8760 values so
 * their sum equals Strombedarf·1000, so only the relative weights matter. Monat, Werktag and
 * Jahreszeit turn the hour counter into the month, the day slot and the season.
 */
using System;
using System.Linq;
using QuareTix.Common.Helper;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Consumption
{
    public class MakeProfile
	{
		/// <summary>
		/// Accumulates month lengths in hours; an hour past the last month is assigned to the last
		/// month.
		/// </summary>
		public int Monat(int counter)
		{
			int stunde = 0;
			for (int i = 0; i < Date.Monatstage.Length; i++)
			{
				stunde += Date.Monatstage[i] * 24;

				if (counter < stunde)
					return i;

			}
			return Date.Monatstage.Length - 1;
		}

		/// <summary>
		/// Slot 0 is the first day of the year; Calculate reads slot 2 as Saturday and slot 3 as
		/// Sunday, so that day counts as a Thursday.
		/// </summary>
		public int Werktag(int counter)
		{
			int tag = counter / 24;
			return tag % 7;
		}

		/// <summary>
		/// Fixed 91-day blocks: days 0–90 give 0, 91–181 give 1, 182–272 give 2, 273–363 give 3,
		/// and day 364 gives 4.
		/// </summary>
		public int Jahreszeit(int counter)
		{
			int tag = counter / 24;
			return tag / 91;
		}

		/// <summary>
		/// True when the hour's day falls in any of the three vacation ranges.
		/// </summary>
		public bool isUrlaubstag(int counter, ConsumptionGeneratedViewModelItem data)
		{
			int tag = counter / 24;

			if (IsInInterval(tag, data.Von, data.Bis))
				return true;

			if (IsInInterval(tag, data.Von1, data.Bis1))
				return true;

			if (IsInInterval(tag, data.Von2, data.Bis2))
				return true;

			return false;
		}

		/// <summary>
		/// Days are zero-based, so DayOfYear − 1 aligns them, and the end day is exclusive. When
		/// Bis is before Von, the range wraps the year end. For example, 20 Dec to 5 Jan in a
		/// non-leap year covers days 353–364 and 0–3.
		/// </summary>
		public bool IsInInterval(int tag, DateTime tVon, DateTime tBis)
		{
			// The wrap case is chosen by comparing the full DateTime values, year included.
			if (tBis < tVon)
			{
				if (tag >= tVon.DayOfYear - 1 && tag < 365)
					return true;
				else if (tag >= 0 && tag < tBis.DayOfYear - 1)
					return true;
			}

			if (tag >= tVon.DayOfYear - 1 && tag < tBis.DayOfYear - 1)
				return true;

			return false;
		}

		public ConsumptionListModel Calculate(ConsumptionGeneratedViewModelItem data)
		{
			var consumptionListModel = new ConsumptionListModel(true, 8760);

			for (int i = 0; i < 8760; i++)
			{
				int m = Monat(i);

				// Monthly share as a raw weight; only its relative size survives the final
				// rescaling.
				double strom = Convert.ToDouble(data.Strombedarf) * 1000 * data.Jahresverlauf[m] / 100;

				if (data.HasDifferentWochenverlauf)
				{
					// Multiplying by 7 and then by a percentage keeps a uniform week, about 14.3 %
					// per day, neutral.
					strom = strom * 7;
					// The +3 shift makes the first day read entry 3, Saturday entry 5 and Sunday
					// entry 6.
					strom = strom * data.Wochenverlauf[(Werktag(i) + 3) % 7] / 100;
				}

				if (data.HasUrlaubszeiten)
				{
					int tag = i / 24; 
					// Each matching range multiplies its own percentage in, so overlapping ranges
					// compound.
					if (IsInInterval(tag, data.Von, data.Bis))
						strom = strom * data.StrombedarfUrlaub / 100;

					if (IsInInterval(tag, data.Von1, data.Bis1))
						strom = strom * data.StrombedarfUrlaub1 / 100;

					if (IsInInterval(tag, data.Von2, data.Bis2))
						strom = strom * data.StrombedarfUrlaub2 / 100;


					// Vacation days use the Urlaubstag curve and skip every later curve choice
					// through continue.
					if (isUrlaubstag(i, data))
					{
						consumptionListModel.Data[i] = strom * data.Urlaubstag[i % 24] / 100;
						continue;
					}
				}

				//Wenn kein unterschieldicher Jahres- und Wochenverlauf angewählt ist den Verbrauch danach whlen
				if (!data.HasDifferentJahresverlauf && !data.HasDifferentTagesverlauf)
				{
					consumptionListModel.Data[i] = strom * data.Tagesverlauf[i % 24] / 100;
				}

				//Wenn unterschieldicher Wochenverlauf angewählt ist den Verbrauch danach wählen
				if (!data.HasDifferentJahresverlauf && data.HasDifferentTagesverlauf)
				{ 
					// Slots 0, 1, 4, 5 and 6 are working days; Werktag never returns 7.
					if (Werktag(i) < 2 || (Werktag(i) > 3 && Werktag(i) < 7))
						consumptionListModel.Data[i] = strom * data.Werktagsverlauf[i % 24] / 100;
					if (Werktag(i) == 2)
						consumptionListModel.Data[i] = strom * data.Samstagsverlauf[i % 24] / 100;
					if (Werktag(i) == 3)
						consumptionListModel.Data[i] = strom * data.Sonntagsverlauf[i % 24] / 100;
				}

				//Wenn Jahresverlaufangewälht ist
				if (data.HasDifferentJahresverlauf && !data.HasDifferentTagesverlauf)
				{
					if (Jahreszeit(i) == 0 || Jahreszeit(i) > 3)
						consumptionListModel.Data[i] = strom * data.Wintertagverlauf[i % 24] / 100;
					if (Jahreszeit(i) == 1 || Jahreszeit(i) == 3)
						consumptionListModel.Data[i] = strom * data.Uebergangstagverlauf[i % 24] / 100;
					if (Jahreszeit(i) == 2)
						consumptionListModel.Data[i] = strom * data.Sommertagverlauf[i % 24] / 100;
				}

				//Wenn sowohl Jahres als auch Wochenverlf angewählt
				if (data.HasDifferentTagesverlauf && data.HasDifferentJahresverlauf)
				{ 
					if (Jahreszeit(i) == 0 || Jahreszeit(i) > 3)//Winter
					{ 
						if (Werktag(i) < 2 || (Werktag(i) > 3 && Werktag(i) < 7))
							consumptionListModel.Data[i] = strom * data.WinterWerktag[i % 24] / 100;

						if (Werktag(i) == 2)
							consumptionListModel.Data[i] = strom * data.WinterSamstag[i % 24] / 100;

						if (Werktag(i) == 3)
							consumptionListModel.Data[i] = strom * data.WinterSonntag[i % 24] / 100;
					}

					if (Jahreszeit(i) == 1 || Jahreszeit(i) == 3)//Übergang
					{
						if (Werktag(i) < 2 || (Werktag(i) > 3 && Werktag(i) < 7))
							consumptionListModel.Data[i] = strom * data.UebergangWerktag[i % 24] / 100;

						if (Werktag(i) == 2)
							consumptionListModel.Data[i] = strom * data.UebergangSamstag[i % 24] / 100;

						if (Werktag(i) == 3)
							consumptionListModel.Data[i] = strom * data.UebergangSonntag[i % 24] / 100;
					}

					if (Jahreszeit(i) == 2)//Sommer
					{
						if (Werktag(i) < 2 || (Werktag(i) > 3 && Werktag(i) < 7))
							consumptionListModel.Data[i] = strom * data.SommerWerktag[i % 24] / 100;

						if (Werktag(i) == 2)
							consumptionListModel.Data[i] = strom * data.SommerSamstag[i % 24] / 100;

						if (Werktag(i) == 3)
							consumptionListModel.Data[i] = strom * data.SommerSonntag[i % 24] / 100;
					}
				}
			}

			// Ratio of the current total to the target in Wh; a sum of 6 000 000 against 3000 kWh
			// gives 2, halving every hour.
			double skaling = consumptionListModel.Data.Sum() / (data.Strombedarf * 1000);
			for (int i = 0; i < consumptionListModel.Data.Count; i++)
				consumptionListModel.Data[i] = consumptionListModel.Data[i] / skaling;

			return consumptionListModel;
		}

	}
}

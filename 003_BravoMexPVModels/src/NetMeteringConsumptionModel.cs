/*
 * Wraps net-metering consumption data, copies it from another instance, and turns per-tariff
 * energy figures into an hourly series. ValuesFromNetMetering tags each of the 8760 hours with a
 * key: either the tariff alone, or the tariff plus month × 100. It then spreads each dataset entry
 * evenly over the hours carrying that entry's key. It writes into the passed data's Values and
 * returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class NetMeteringConsumptionModel
    {
        [JsonProperty]
        public NetMeteringConsumptionModelData Data { get; set; }

        public NetMeteringConsumptionModel()
        {
            Data = new NetMeteringConsumptionModelData();
        }

        /// <summary>
        /// Arrays in YearlyValues and MonatsListe are cloned one by one, and Values is copied
        /// through Copy, so none of these are shared with the source. Item's list fields are
        /// appended with AddRange onto whatever the target already holds.
        /// </summary>
        public void Assign(NetMeteringConsumptionModelData consumData)
        {
            Data.IsYearlyValue = consumData.IsYearlyValue;
            Data.YearlyValues = consumData.YearlyValues.Select(values => (double[])values.Clone()).ToList();
            Data.MonatsListe = consumData.MonatsListe.Select(values => (double[])values.Clone()).ToList();
            Data.Name = consumData.Name;
            Data.Values = consumData.Values.Copy();
            Data.IsTageslastprofil = consumData.IsTageslastprofil;

            Data.Item.Id = consumData.Item.Id;
            Data.Item.Name = consumData.Item.Name;
            Data.Item.UpdatedAt = consumData.Item.UpdatedAt;
            Data.Item.IsUserDefined = consumData.Item.IsUserDefined;

            Data.Item.HasDifferentJahresverlauf = consumData.Item.HasDifferentJahresverlauf;
            Data.Item.HasDifferentTagesverlauf = consumData.Item.HasDifferentTagesverlauf;
            Data.Item.HasDifferentWochenverlauf = consumData.Item.HasDifferentWochenverlauf;

            Data.Item.Gruppe = consumData.Item.Gruppe;
            Data.Item.HasUrlaubszeiten = consumData.Item.HasUrlaubszeiten;

            Data.Item.Tagesverlauf.AddRange(consumData.Item.Tagesverlauf);
            Data.Item.Bis = consumData.Item.Bis;
            Data.Item.Bis1 = consumData.Item.Bis1;
            Data.Item.Bis2 = consumData.Item.Bis2;

            Data.Item.Von = consumData.Item.Von;
            Data.Item.Von1 = consumData.Item.Von1;
            Data.Item.Von2 = consumData.Item.Von2;

            Data.Item.StrombedarfUrlaub = consumData.Item.StrombedarfUrlaub;
            Data.Item.StrombedarfUrlaub1 = consumData.Item.StrombedarfUrlaub1;
            Data.Item.StrombedarfUrlaub2 = consumData.Item.StrombedarfUrlaub2;

            Data.Item.CreatedAt = consumData.Item.CreatedAt;
            Data.Item.Strombedarf = consumData.Item.Strombedarf;

            Data.Item.Jahresverlauf.AddRange(consumData.Item.Jahresverlauf);
            Data.Item.Urlaubstag.AddRange(consumData.Item.Urlaubstag);
            Data.Item.Samstagsverlauf.AddRange(consumData.Item.Samstagsverlauf);
            Data.Item.SommerSamstag.AddRange(consumData.Item.SommerSamstag);
            Data.Item.SommerSonntag.AddRange(consumData.Item.SommerSonntag);
            Data.Item.SommerWerktag.AddRange(consumData.Item.SommerWerktag);
            Data.Item.Sommertagverlauf.AddRange(consumData.Item.Sommertagverlauf);
            Data.Item.Wintertagverlauf.AddRange(consumData.Item.Wintertagverlauf);
            Data.Item.WinterSonntag.AddRange(consumData.Item.WinterSonntag);
            Data.Item.WinterSamstag.AddRange(consumData.Item.WinterSamstag);
            Data.Item.WinterWerktag.AddRange(consumData.Item.WinterWerktag);
            Data.Item.Werktagsverlauf.AddRange(consumData.Item.Werktagsverlauf);
            Data.Item.Sonntagsverlauf.AddRange(consumData.Item.Sonntagsverlauf);
            Data.Item.Uebergangstagverlauf.AddRange(consumData.Item.Uebergangstagverlauf);
            Data.Item.UebergangWerktag.AddRange(consumData.Item.UebergangWerktag);
            Data.Item.UebergangSamstag.AddRange(consumData.Item.UebergangSamstag);
            Data.Item.UebergangSonntag.AddRange(consumData.Item.UebergangSonntag);
            Data.Item.Wochenverlauf.AddRange(consumData.Item.Wochenverlauf);
        }

        public static NetMeteringConsumptionModelData ValuesFromNetMetering(NetMeteringConsumptionModelData vm, ProjectModel model)
        {
            // retData is vm itself, so vm.Values changes in place. Values.Data must hold at least
            // 8760 entries, and hours whose key matches no dataset entry keep their earlier
            // values.
            NetMeteringConsumptionModelData retData = vm;
            BilanzierungCalculator calc = new BilanzierungCalculator(model);

            List<int> hoursToTariffs = CreateYearlyHourList(calc.TarifPerHour, retData.IsYearlyValue);
            // In monthly mode, MonatsListe[idx] belongs to tariff idx + 1 and its entries are
            // months. The key idx + 1 + rateIndex × 100 then matches hours of that tariff in month
            // rateIndex, so tariff 2 in March is key 202.
            List<double[]> datasets = retData.IsYearlyValue ? retData.YearlyValues : retData.MonatsListe;

            for (int idx = 0; idx < datasets.Count; idx++)
            {
                for (int rateIndex = 0; rateIndex < datasets[idx].GetLength(0); rateIndex++)
                {
                    // count is the number of hours carrying the key, and each gets an equal share:
                    // 500 over 310 hours gives about 1.61 per hour. If no hour has the key, the
                    // assignment below never runs.
                    int count = hoursToTariffs.Count(c => c == idx + 1 + rateIndex * 100);
                    for (int hour = 0; hour < 8760; hour++)
                    {
                        if (hoursToTariffs[hour] == idx + 1 + rateIndex * 100)
                        {
                            double val = datasets[idx][rateIndex] / count;
                            retData.Values.Data[hour] = val;
                        }
                    }
                }
            }

            return retData;
        }

        /// <summary>
        /// Yearly mode returns the tariff numbers as they are. Otherwise each hour's zero-based
        /// month, stepped from 1 January of the common year 2014, adds month × 100, so tariff 1 in
        /// December becomes 1101. tarifPerHour needs at least 8760 entries.
        /// </summary>
        private static List<int> CreateYearlyHourList(int[] tarifPerHour, bool isYearlyValue)
        {
            List<int> hourList = new List<int>();
            DateTime date = new DateTime(2014, 1, 1);
            if (isYearlyValue)
            {
                for (int hour = 0; hour < 8760; hour++)
                {
                    hourList.Add(tarifPerHour[hour]);
                }
            }
            else
            {
                for (int hour = 0; hour < 8760; hour++)
                {
                    int month = date.Month - 1;
                    hourList.Add(tarifPerHour[hour] + month * 100);
                    date = date.AddHours(1);
                }
            }

            return hourList;
        }
    }
}

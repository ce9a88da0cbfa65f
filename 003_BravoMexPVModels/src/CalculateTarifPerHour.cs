/*
 * Builds a tariff-zone index for each of the 8760 hours of a fixed non-leap year from a tariff's
 * weekday assignments. The constructor takes the net-metering tariff when the balance concept is
 * NetMetering and the demand tariff otherwise. It then walks hour by hour and reads each hour's
 * zone from the row assigned to that weekday.
 */
using System;
using FluentValidation;
using Newtonsoft.Json;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    public class CalculateTarifPerHour
    {
        public CalculateTarifPerHour(EconomyModel economyModel)
        {
            TarifPerHour = new int[8760];

            var utilityCompany = economyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Enums.Einspeisekonzept.NetMetering ? economyModel.Data.NetMeteringTariffModel : economyModel.Data.DemandTariffModel;

            DateTime date = new DateTime(2014, 01, 01);

            // Without weekday assignments the tariff receives a new HtNt built from 0.1873. Every
            // hour then stays at the array default of zone 0.
            if (utilityCompany.Data.HTNT?.WochenTage == null || utilityCompany.Data.HTNT?.WochenTage.Length == 0)
            {
                utilityCompany.Data.HTNT = new HtNt(0.1873);
                return;
            }

            string[] weekNames = { "So", "Mo", "Di", "Mi", "Do", "Fr", "Sa" };


            for (int i = 0; i < 8760; i++)
            {
                // DayOfWeek counts Sunday as 0, so WochenTage and weekNames are both indexed
                // starting with Sunday.
                int day = (int)date.DayOfWeek;
                int month = date.Month - 1;
                int hour = date.Hour;

                string htnt = utilityCompany.Data.HTNT.WochenTage[day];

                // Maps the weekday's assigned profile label back to a row index; a day stored as
                // its zone definition's number (as the tariff form writes it, "1" = first) selects
                // that definition.
                int htntNr = int.TryParse(htnt, out int number) ? number - 1 : Array.IndexOf(weekNames, htnt);

                // Each row holds 12 months of 24 hours. For example, 15:00 on a March day reads
                // index 15 + 2 * 24 = 63.
                int res = utilityCompany.Data.HTNT.TarriffZoneDefList[htntNr][hour + month * 24];

                TarifPerHour[i] = res;
                date = date.AddHours(1);
            }
        }

        public int[] TarifPerHour;
    }
}

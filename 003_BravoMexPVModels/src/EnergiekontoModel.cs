/*
 * Accumulates monthly energy totals for one tariff zone from hourly series. A caller first
 * computes a zone number for each hour, then calls CalculateBilanzPerTarif with the zone of
 * interest; each call overwrites the totals of the previous one. The project model supplies the
 * generator's module areas for the degradation factors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Newtonsoft.Json;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EnergiekontoModel
    {
        [JsonProperty]
        public EnergiekontoData Data;

        private ProjectModel m_prInformation;
        public EnergiekontoModel(ProjectModel projectModel)
        {
            Data = new EnergiekontoData();
            m_prInformation = projectModel;
        }

        #region Berechnung

        /// <summary>
        /// Calculate Bilanz per Tarif and add it to the monthly values in Data
        /// </summary>
        /// <param name="tariffNr">0,1,2 or 3 start by 0</param>
        /// <param name="tariffPerHour">all 8760 and their tariff</param>
        public void CalculateBilanzPerTarif(int tariffNr, int[] tariffPerHour, List<double> netzbezugHourly, List<double> powerConsumptionHourly, List<double> pVErzeugungHourly, List<double> ownConsumptionHourly)
        {
            // 2014 is not a leap year, so its 8760 hours match the length of the hourly inputs.
            DateTime date = new DateTime(2014, 01, 01);

            // These totals are cleared on each call.
            for (int i = 0; i < 12; i++)
            {
                // The Value arrays must already hold at least 12 entries, one per month.
                Data.Netzbezug.Value[i] = 0;
                Data.Verbrauch.Value[i] = 0;
                Data.DirekterEigenverbrauch.Value[i] = 0;
                Data.PVErzeugungOhneDegradation.Value[i] = 0;
                Data.PVErzeugung.Value[i] = 0;
            }

            var monatlicheDegradation = Degradation.GetMonthlyDegradation(m_prInformation.PvGeneratorModel.Data.ModuleAreaList, 12, 12);
            for (int i = 0; i < 8760; i++)
            {
                int monthNr = date.Month - 1;
                // The month is read before the date advances, so hour i counts toward the month in
                // which it starts.
                date = date.AddHours(1);

                // Only hours whose zone equals tariffNr are added. Hours of other zones leave
                // every total unchanged.
                if (tariffPerHour[i] == tariffNr) 
                {
                    //https://unitslab.com/node/120
                    Data.Netzbezug.Value[monthNr] += netzbezugHourly[i] / 3600000.0;
                    Data.Verbrauch.Value[monthNr] += powerConsumptionHourly[i] / 3600000.0;
                    Data.DirekterEigenverbrauch.Value[monthNr] += ownConsumptionHourly[i] / 3600000.0;
                    Data.PVErzeugungOhneDegradation.Value[monthNr] += pVErzeugungHourly[i] / 3600000.0;

                    // The degraded generation is the same hourly value scaled by that month's
                    // factor from the degradation list.
                    Data.PVErzeugung.Value[monthNr] += pVErzeugungHourly[i] / 3600000.0 * monatlicheDegradation[monthNr];
                }
            }
        }
        /// <summary>
        /// Sums every Verbrauch entry. After CalculateBilanzPerTarif this covers only the hours of
        /// the last tariff number passed.
        /// </summary>
        public double GetVerbrauchYearly()
        {
            return Data.Verbrauch.Value.Sum();
        }
        #endregion
    }
}

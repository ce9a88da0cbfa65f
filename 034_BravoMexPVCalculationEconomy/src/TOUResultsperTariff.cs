/*
 * Holds a tariff's energy rates with PV, without PV and as savings, each as one scalar plus an
 * optional twelve-month list. Lookups use a list only when it holds exactly twelve entries and
 * otherwise fall back to the matching scalar, so either form can be filled.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Calculation.Economy
{
    public class TOUResultsperTariff
    {
        private double energyRate;

        private double energyRateSavings;

        public List<double> EnergyRatePerMonth;

        public List<double> EnergyRatePerMonthSavings;

        public List<double> EnergyRateWithoutPVPerMonth;

        private double energyRateWithoutPV;

        public List<Models.OldModels.ProductionTariffRangeValues> RangeValues;

        public double EnergyRate
        {
            get
            {
                return energyRate;
            }
            set
            {
                energyRate = value;
            }
        }

        public double EnergyRateSavings
        {
            get
            {
                return energyRateSavings;
            }
            set
            {
                energyRateSavings = value;
            }
        }

        public double EnergyRateWithoutPV
        {
            get
            {
                return energyRateWithoutPV;
            }
            set
            {
                energyRateWithoutPV = value;
            }
        }

        /// <summary>
        /// Starting the lists empty lets the Count checks fall back to the scalars without null
        /// checks; RangeValues is not created here and stays null until assigned.
        /// </summary>
        public TOUResultsperTariff()
        {
            EnergyRatePerMonth = new List<double>();
            EnergyRateWithoutPVPerMonth = new List<double>();
            EnergyRatePerMonthSavings = new List<double>();
        }

        public double getEnergyrate(int month)
        {
            // Any count other than 12, including a partly filled list, ignores the list. month %
            // 12 maps month 13 to index 1; a negative month gives a negative index, which the list
            // indexer rejects with an exception.
            if (EnergyRatePerMonth.Count == 12)
            {
                return EnergyRatePerMonth[month % 12];
            }
            return EnergyRate;
        }

        public double GetEnergyrateSavings(int month)
        {
            if (EnergyRatePerMonthSavings.Count == 12)
            {
                return EnergyRatePerMonthSavings[month % 12];
            }
            return EnergyRateSavings;
        }

        public double GetEnergyRateWithoutPV(int month)
        {
            if (EnergyRateWithoutPVPerMonth.Count == 12)
            {
                return EnergyRateWithoutPVPerMonth[month % 12];
            }
            return EnergyRateWithoutPV;
        }

        /// <summary>
        /// Plain mean of the twelve monthly rates, so six months at 0.10 and six at 0.20 give 0.15;
        /// otherwise the scalar EnergyRate.
        /// </summary>
        public double getAverageEnergyrate()
        {
            double num = 0.0;
            if (EnergyRatePerMonth.Count == 12)
            {
                for (int i = 0; i < 12; i++)
                {
                    num += EnergyRatePerMonth[i];
                }
                return num / 12.0;
            }
            return EnergyRate;
        }

        /// <summary>
        /// Like getAverageEnergyrate, this returns the mean of the twelve months.
        /// </summary>
        public double getAverageEnergyRateWithoutPVPerMonth()
        {
            double num = 0.0;
            if (EnergyRateWithoutPVPerMonth.Count == 12)
            {
                for (int i = 0; i < 12; i++)
                {
                    num += EnergyRateWithoutPVPerMonth[i];
                }
                return num / 12.0;
            }
            return EnergyRateWithoutPV;
        }
    }
}

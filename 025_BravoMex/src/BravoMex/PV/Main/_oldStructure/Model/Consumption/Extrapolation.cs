namespace BravoMex.PV.Main._oldStructure.Model.Consumption
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuareTix.Common.Helper;
    using QuareTix.PV.Main.Consumption;

    public class Extrapolation
    {
        /// <summary>
        /// Auch bekannt als ViewModel.
        /// </summary>
        private ConsumptionImportViewModel cvm;

        public Extrapolation(ConsumptionImportViewModel cvm)
        {
            Cvm = cvm;
        }

        private ConsumptionImportViewModel Cvm
        {
            get { return cvm; }
            set { cvm = value; }
        }

        /// <summary>
        /// Extracts a week profile from the original measured profile.
        /// </summary>
        /// <returns>The week profile.</returns>
        public Dictionary<DayOfWeek, double[]> ExtractWeekProfile()
        {
            DateTime start = Cvm.Startdatum;
            Dictionary<DayOfWeek, double[]> WochenProfile = new Dictionary<DayOfWeek, double[]>();
            Dictionary<DayOfWeek, int> ZaehlerWochentage = new Dictionary<DayOfWeek, int>();

            for (int i = 0; i < Cvm.profile.Length; i++)
            {
                // Intervals per day come from minutes per day over the interval length, e.g. 1440
                // / 15 = 96; an interval that does not divide 1440 leaves a partial day.
                int intervalleProTag = 1440 / Cvm.Intervalls[Cvm.SelectedIntervall];
                int day = i / intervalleProTag; //Zählt die gemessenen Tage
                int intervall = i % intervalleProTag;
                DateTime tempDate = start.AddDays(day);
                if (!WochenProfile.ContainsKey(tempDate.DayOfWeek))
                {
                    WochenProfile.Add(tempDate.DayOfWeek, new double[intervalleProTag]);
                }

                // The first seven measured days overwrite the slots, so each weekday starts from
                // one day of data before later weeks are added on top.
                if (day < 7)
                {
                    //erste Woche wird in Profil eingetragen
                    WochenProfile[tempDate.DayOfWeek][intervall] = Cvm.profile[i];
                    ZaehlerWochentage[tempDate.DayOfWeek] = 1;
                }
                else
                {
                    //weitere Wochen werden aufaddiert
                    WochenProfile[tempDate.DayOfWeek][intervall] = WochenProfile[tempDate.DayOfWeek][intervall] + Cvm.profile[i];
                    // A weekday is counted once per day, on its first interval, so the average
                    // divides by whole days measured.
                    if (intervall == 0)
                    {
                        ZaehlerWochentage[tempDate.DayOfWeek]++;
                    }
                }
            }

            //Für jeden Wochentag wird der Mittelwert berechnet
            foreach (var profile in WochenProfile)
            {
                for (int i = 0; i < profile.Value.Length; i++)
                {
                    // Divides each summed slot by that weekday's day count, e.g. three Mondays
                    // summing to 6.0 give 2.0.
                    profile.Value[i] = profile.Value[i] / ZaehlerWochentage[profile.Key] * 1;
                }
            }

            return WochenProfile;
        }

        /// <summary>
        /// Generates a year profile out of the simple week profile.
        /// </summary>
        /// <returns> The year profile.</returns>
        public List<double> GenerateYearProfile()
        {
            var yearProfile = new List<double>();  //kompletter Datensatz
            Dictionary<DayOfWeek, double[]> WochenProfile = ExtractWeekProfile();
            int intervalleProTag = 1440 / Cvm.Intervalls[Cvm.SelectedIntervall];

            // The year is laid out on 2015 weekdays and has 365 days, so day index i maps to
            // 2015-01-01 plus i days.
            DateTime yearStart = new DateTime(2015, 1, 1);
            for (int i = 0; i < 365; i++)
            {
                DateTime tempDate = yearStart.AddDays(i);

                DayOfWeek tempDayOfWeek = tempDate.DayOfWeek;

                //bildet das Jahresprofil aus dem Wochenprofil
                yearProfile.AddRange(WochenProfile[tempDayOfWeek].ToList());
            }

            //Austauschen der Tage für übergebenes Messprofil
            bool schaltjahr = Cvm.Startdatum.Year % 4 == 0 && Cvm.Startdatum.Month > 2;

            // After February in a leap year the day-of-year is one higher than in 2015, so it is
            // shifted back to match the 365-day layout.
            int startTag = schaltjahr ? Cvm.Startdatum.DayOfYear - 1 : Cvm.Startdatum.DayOfYear;

            var oldStartDayOfWeek = Cvm.Startdatum.DayOfWeek;
            DateTime newStartyear = new DateTime(2015, 1, 1).AddDays(startTag - 1);
            DayOfWeek newStartDayOfWeek = newStartyear.DayOfWeek;
            // The measured days are placed shifted by the weekday gap between the start date and
            // its day in 2015 (the same date; 1 March for 29 February), so weekdays line up.
            int diffDays = ((int)oldStartDayOfWeek - (int)newStartDayOfWeek + 7) % 7;

            DateTime temp20151 = new DateTime(2015, 1, 1);
            DateTime temp20161 = new DateTime(2016, 1, 1);
            var temp20151DayOfWeek = temp20151.DayOfWeek;
            var temp20161DayOfWeek = temp20161.DayOfWeek;
            // Weekday offset between 1 January 2015 and 2016, added when the measured period runs
            // past the end of the year.
            int diffDays2 = Math.Abs((int)temp20161DayOfWeek - (int)temp20151DayOfWeek);

            // Replaces averaged days with the measured days; the profile index starts at zero for
            // the first placed day.
            for (int j = startTag - 1 + diffDays; j < startTag - 1 + Cvm.NumberOfDays + diffDays; j++)
            {
                for (int i = 0; i < intervalleProTag; i++)
                {
                    if (j > 364)
                    {
                        yearProfile[(j % 365 + diffDays2) * intervalleProTag + i] = Cvm.profile[((j - startTag + 1) - diffDays) * intervalleProTag + i];
                    }
                    else
                    {
                        yearProfile[j * intervalleProTag + i] = Cvm.profile[((j - startTag + 1) - diffDays) * intervalleProTag + i];
                    }
                }
            }

            return yearProfile;
        }

        /// <summary>
        /// Multiplies the extrapolation factor with the generated yearprofile.
        /// </summary>
        /// <param name="faktoren">The factor.</param>
        /// <returns>New time serie.</returns>
        public List<double> MultiplyJahresprofil(List<double> faktoren)
        {
            List<double> extrapoliertesProfil = GenerateYearProfile();
            int intervalleProTag = 1440 / Cvm.Intervalls[Cvm.SelectedIntervall];
            int monat = 0;
            int Monatszaehler = Date.Monatstage[monat];

            // Both bounds are zero-based day indices of the measured days where GenerateYearProfile
            // places them (leap day and weekday shift included); end is the first day after them.
            bool schaltjahr = Cvm.Startdatum.Year % 4 == 0 && Cvm.Startdatum.Month > 2;
            int diffDays = ((int)Cvm.Startdatum.DayOfWeek - (int)new DateTime(2015, 1, 1).AddDays((schaltjahr ? Cvm.Startdatum.DayOfYear - 1 : Cvm.Startdatum.DayOfYear) - 1).DayOfWeek + 7) % 7;
            int start = (schaltjahr ? Cvm.Startdatum.DayOfYear - 1 : Cvm.Startdatum.DayOfYear) - 1 + diffDays;
            int end = start + Cvm.NumberOfDays;
            bool jahrUebersch = end > 365;
            if (jahrUebersch)
            {
                // Days past the year end wrap to its start one day on, as GenerateYearProfile puts them.
                end = end - 365 + 1;
            }

            for (int i = 0; i < 365; i++)
            {
                for (int j = 0; j < intervalleProTag; j++)
                {
                    // Only days outside the measured period are scaled, using the factor of the
                    // current month, so the measured data keep their values; wrapped days start at
                    // day 1 (later when the measured days begin past the year end), so the days
                    // before them are scaled as well.
                    if ((i < start || i >= end) && !jahrUebersch ||
                        jahrUebersch && i < start && (i >= end || i < Math.Max(start, 365) - 364))
                    {
                        //Profil wird mit Faktor multipliziert wenn NICHT im gemessenen Zeitbereich
                        extrapoliertesProfil[i * intervalleProTag + j] = extrapoliertesProfil[i * intervalleProTag + j] * faktoren[monat];
                    }
                }

                //Zähler für Monate
                if (i == Monatszaehler - 1)
                {
                    monat++;
                    // The guard stops a read past the twelfth month once December ends.
                    if (monat < 12)
                    {
                        Monatszaehler = Monatszaehler + Date.Monatstage[monat];
                    }
                }
            }

            return extrapoliertesProfil;
        }

        /// <summary>
        /// Aggregates to the consumption in Wh of each month.
        /// </summary>
        /// <param name="jahresprofil">The year profile.</param>
        /// <returns>The monthly values.</returns>
        public List<double> Monatswerte(List<double> jahresprofil)
        {
            List<double> list = new List<double>();

            int intervalleProTag = 1440 / Cvm.Intervalls[Cvm.SelectedIntervall];
            int monat = 0;
            int Monatszaehler = Date.Monatstage[monat];
            double sum = 0d;

            for (int i = 0; i < 365; i++)
            {
                for (int j = 0; j < intervalleProTag; j++)
                {
                    // Sums the energy of every interval of every day in the current month: its power
                    // in W times its length in hours (24 / intervals per day).
                    sum = sum + jahresprofil[i * intervalleProTag + j] * 24d / intervalleProTag;    //Aufsummierung alle Wochentagswerte des Monats...
                }

                //Zähler für Monate
                if (i == Monatszaehler - 1)
                {
                    // One total is added per month, so the list holds twelve entries when the
                    // month lengths add up to 365.
                    list.Add(sum);
                    monat++;
                    if (monat < 12)
                    {
                        Monatszaehler = Monatszaehler + Date.Monatstage[monat];
                    }
                    sum = 0;
                }
            }

            return list;
        }
    }
}

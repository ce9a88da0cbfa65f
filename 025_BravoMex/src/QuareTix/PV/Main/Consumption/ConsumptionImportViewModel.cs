/*
 * Holds the settings for importing a consumption profile file: day count, start date, sampling
 * interval, number format, table layout, list separator and unit. Each option list is paired with
 * a selected index. Derived properties such as NoOfValues, IsLeapYear and UnitFactor are computed
 * on every read from the current selections, so they follow any change at once. The constructor
 * fills every list and sets the defaults that those indexes rely on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using BravoMex.Infrastructure.Resources.Properties;


namespace QuareTix.PV.Main.Consumption
{
    public class ConsumptionImportViewModel
    {
        #region Properties

        public Guid Id;
        public string Name { get; set; }
        public string Description;
        public int NumberOfDays { get; set; }

        /// <summary>
        /// Day counts offered for the file: a whole year first, then a leap year, then the short
        /// profiles of 1 to 364 days.
        /// </summary>
        public List<int> NoOfDays { get; set; }

        /// <summary>
        /// Index into NoOfDays; setting it sets NumberOfDays. A negative index (no selection) is ignored.
        /// </summary>
        public int SelectedNoOfDay
        {
            // Returns -1 when NumberOfDays is not in the list, e.g. 0 or 400. Index 0 is 365,
            // index 1 is 366, and each index k from 2 up is k-1 days.
            get { return NoOfDays.IndexOf( NumberOfDays ); }
            set
            {
                if( value >= 0 )
                {
                    // An index past the end of NoOfDays throws ArgumentOutOfRangeException.
                    NumberOfDays = NoOfDays[value];
                }
            }
        }
        public DateTime Startdatum { get; set; }

        public bool IsLeapYear
        {
            get
            {
                // A year counts as leap here when it is divisible by 4, and a start in January or
                // February of such a year gives true.
                if( Startdatum.Year % 4 == 0 )
                {
                    //starting in leap year before March
                    if( Startdatum.Month <= 2 )
                    {
                        return true;
                    }
                }
                // The end is the day after the last profile day. A 365-day profile starting on 1
                // January ends on 1 January of the next year, which is not after February, so it
                // gives false unless the start test matched.
                var endDate = Startdatum.AddDays( NumberOfDays );

                //ending in leap year after February
                if( endDate.Year % 4 == 0 && endDate.Month > 2 )
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsShortProfile
        {
            get
            {
                // Both full-year lengths, 365 and 366, count as not short, while any value from 1
                // to 364 does.
                return NumberOfDays < 365;
            }
        }

        public List<int> Intervalls { get; set; }
        public int SelectedIntervall { get; set; }

        /// <summary>
        /// Number of Values in the file depending on the selected interval eg 24 for hourly profiles
        /// </summary>
        public int NoOfValues
        {
            get
            {
                // SelectedIntervall must be a valid index into Intervalls, or the indexer throws.
                // Every offered interval divides 60 evenly, so the division is exact: 365 days at
                // 15 minutes gives 365*24*60/15 = 35040 values.
                if( Intervalls[SelectedIntervall] != 60 )
                {
                    return (NumberOfDays * 24 * 60) / Intervalls[SelectedIntervall];
                }
                else
                {
                    // This gives the same result as the general formula, e.g. 8760 hourly values
                    // for 365 days.
                    return (NumberOfDays * 24);
                }
            }
        }

        public double[] profile { get; set; }
        public double TotalConsumption { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string FileName { get; set; }

        public List<string> NumberFormats { get; set; }
        public List<string> TabellenFormat { get; set; }
        public List<string> ListenTrennzeichen { get; set; }
        public int SelectedTabellenFormat { get; set; }
        public int SelectedListenTrennzeichen { get; set; }
        public int SelectedNumberFormat;
        public List<string> Units { get; set; }
        public int SelectedUnit { get; set; }

        public IVerbrauchPresenter presenter;

        public int UnitFactor
        {
            get
            {
                // Indexes 0 to 2 (the unknown unit, "kW*h" and "kW") give 1000, while "W" gives 1;
                // this depends on the order of the Units list built in the constructor.
                if( SelectedUnit == 0 || SelectedUnit == 1 || SelectedUnit == 2 )
                {
                    return 1000;
                }
                else
                {
                    return 1;
                }
            }
        }

        public ICommand OnHelp { get; set; }
        public ICommand OnStartImport { get; set; }

        public List<string> ImportErrorMessges;

        #endregion Properties


        #region Konstruktoren

        public ConsumptionImportViewModel()
        {
            Id = Guid.NewGuid();
            Description = string.Empty;
            ImportErrorMessges = new List<string>();
            Name = string.Empty;
            Description = string.Empty;
            NumberOfDays = 365;
            NoOfDays = new List<int>() { 365, 366 };
            // Adds 1 through 364 after the two full-year entries, so the list holds 366 entries.
            for( int days = 1; days < 365; days++ )
            {
                NoOfDays.Add( days );
            }
            Startdatum = new DateTime( 2021, 1, 1 );
            Intervalls = new List<int>()
            {
                1, 5, 10, 15, 30, 60
            };
            // Index 0 selects the 1-minute interval, so NoOfValues starts at 365*24*60 = 525600.
            SelectedIntervall = 0;

            UpdatedAt = DateTime.Now;

            // The sample formats follow the current culture. With a comma decimal separator and a
            // dot group separator they read "2," and "1.234,00".
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

            NumberFormats = new List<string>()
            {
                "","2" + decimalSeparator,
                $"1{groupSeparator}234{decimalSeparator}00"
            };

            TabellenFormat = new List<string>()
            {
                Resources.RS_EinWertProZeile,Resources.RS_EinTagProZeile
            };

            ListenTrennzeichen = new List<string>()
            {
                ";",","
            };
            SelectedListenTrennzeichen = 0;
            SelectedTabellenFormat = 0;
            // Index 1 selects the sample built from the decimal separator alone.
            SelectedNumberFormat = 1;
            Units = new List<string>
            {
                Resources.RS_UnknownType,
                "kW*h",
                "kW",
                "W"
            };
            // Index 0 selects the unknown unit, which UnitFactor maps to 1000.
            SelectedUnit = 0;
        }
        #endregion Konstruktoren
    }
}

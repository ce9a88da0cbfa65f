/*
 * Holds the settings of a PV module degradation model as GUI-bound values: a degradation type, a
 * first and a last year with their remaining-power percentages, and a year-to-percent table of
 * linear points. The constructor fills every member with defaults, and the properties below only
 * pass values through to their backing fields without checks.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.Models
{
    public class PvModuleDegradationModelData
    {
        private ModuleDegradation _typeOfDegradation;

        private ValueForGui<int> _lastYear;

        private ValueForGui<int> _firstYear;

        private ValueForGui<double> _lastValue;

        private ValueForGui<double> _firstValue;

        private Dictionary<int, double> _linearPoints;

        public PvModuleDegradationModelData()
        {

            TypeOfDegradation = ModuleDegradation.Linear;

            // The last year is bounded to 10–40 and defaults to 20; FirstYear uses the same
            // resource label but allows 0–40 and defaults to 1.
            LastYear = new ValueForGui<int>(r => Resources.RS_VerbleibendeLeistungNach) { Min = 10, Max = 40, Value = 20 };

            FirstYear = new ValueForGui<int>(r => Resources.RS_VerbleibendeLeistungNach) { Min = 0, Max = 40, Value = 1 };

            LastValue = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 100 };

            FirstValue = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 100 };

            // Seeds one point, year 20 at 100 %, which matches the LastYear and LastValue
            // defaults; nothing here keeps them in step later, and Dictionary.Add throws if year
            // 20 is added again.
            LinearPoints = new Dictionary<int, double>();

            LinearPoints.Add(20, 100);
        }

        public ModuleDegradation TypeOfDegradation
        {
            get => _typeOfDegradation;

            set => _typeOfDegradation = value;
        }

        public ValueForGui<int> LastYear
        {
            get => _lastYear;

            set => _lastYear = value;
        }

        public ValueForGui<int> FirstYear
        {
            get => _firstYear;

            set => _firstYear = value;
        }

        public ValueForGui<double> LastValue
        {
            get => _lastValue;

            set => _lastValue = value;
        }

        public ValueForGui<double> FirstValue
        {
            get => _firstValue;

            set => _firstValue = value;
        }

        public Dictionary<int, double> LinearPoints
        {
            get => _linearPoints;

            set => _linearPoints = value;
        }
    }
}

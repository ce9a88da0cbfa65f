/*
 * Holds the settings for an off-grid battery inverter: a product object, three percentage values
 * and four time values, each value wrapped in a ValueForGui that carries its unit text. The
 * internal constructor fills every field with a default, so a new instance never starts with null
 * members. After that, each property is a plain get/set over its backing field. A caller can read
 * or replace a whole ValueForGui instance, and nothing checks the values or enforces an order of
 * calls.
 */
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Model der im Berechnungshauptprogramm benutzt wird.
    /// </summary>
    public class BatteryInverterOffGridModelData
    {
        private ProductsBatteryInverterOffgrid _batteryInverterOffgrid;

        private ValueForGui<int> _socStufe1;

        private ValueForGui<int> _socStufe2;

        private ValueForGui<int> _socStufe3;

        private ValueForGui<string> _time1Stufe1;

        private ValueForGui<string> _time1Stufe2;

        private ValueForGui<string> _time2Stufe1;

        private ValueForGui<string> _time2Stufe2;

        /// <summary>
        /// Only code in the same assembly can create this model. Defaults are assigned through the
        /// properties: Time1/Time2 are "21:30"/"08:00" for Stufe1 and "22:30"/"10:00" for Stufe2.
        /// </summary>
        internal BatteryInverterOffGridModelData()
        {
            BatteryInverterOffgrid = new ProductsBatteryInverterOffgrid();

            // Times are plain strings; "hh:mm" is only unit text, and nothing here checks that
            // Value matches that format.
            Time1Stufe1 = new ValueForGui<string>()
            {
                UnitText = "hh:mm",
                Value = "21:30",
            };

            Time2Stufe1 = new ValueForGui<string>()
            {
                UnitText = "hh:mm",
                Value = "08:00",
            };

            Time1Stufe2 = new ValueForGui<string>()
            {
                UnitText = "hh:mm",
                Value = "22:30",
            };

            Time2Stufe2 = new ValueForGui<string>()
            {
                UnitText = "hh:mm",
                Value = "10:00",
            };

            // The three SOC values default to 20, 15 and 10, each with Min 0 and Max 100 and the
            // percent unit text from resources.
            SocStufe1 = new ValueForGui<int>()
            {
                Min = 0,
                Max = 100,
                UnitText = RS_Garnichts.RS__Prozent,
                Value = 20
            };

            SocStufe2 = new ValueForGui<int>()
            {
                Min = 0,
                Max = 100,
                UnitText = RS_Garnichts.RS__Prozent,
                Value = 15
            };

            SocStufe3 = new ValueForGui<int>()
            {
                Min = 0,
                Max = 100,
                UnitText = RS_Garnichts.RS__Prozent,
                Value = 10
            };
        }

        /// <summary>
        /// The setter stores any reference as given, including null, and no other member reacts to
        /// the change.
        /// </summary>
        public ProductsBatteryInverterOffgrid BatteryInverterOffgrid
        {
            get => _batteryInverterOffgrid;
            set => _batteryInverterOffgrid = value;
        }

        public ValueForGui<int> SocStufe1
        {
            get => _socStufe1;
            set => _socStufe1 = value;
        }

        public ValueForGui<int> SocStufe2
        {
            get => _socStufe2;
            set => _socStufe2 = value;
        }

        public ValueForGui<int> SocStufe3
        {
            get => _socStufe3;
            set => _socStufe3 = value;
        }

        public ValueForGui<string> Time1Stufe1
        {
            get => _time1Stufe1;
            set => _time1Stufe1 = value;
        }

        public ValueForGui<string> Time1Stufe2
        {
            get => _time1Stufe2;
            set => _time1Stufe2 = value;
        }

        public ValueForGui<string> Time2Stufe1
        {
            get => _time2Stufe1;
            set => _time2Stufe1 = value;
        }

        public ValueForGui<string> Time2Stufe2
        {
            get => _time2Stufe2;
            set => _time2Stufe2 = value;
        }
    }
}

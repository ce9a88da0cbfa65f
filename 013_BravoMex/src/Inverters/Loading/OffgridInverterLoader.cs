/*
 * Fills an off-grid battery inverter model from one database row. The shared product fields come
 * first through ProductBaseReader. Then the method reads the AC ratings, the battery-side voltage
 * and current limits, the consumption without load and in standby, an eight-point efficiency curve
 * and the maximum parallel counts for one, two and three phases. Columns are found by name via
 * ColumnNames.Get and GetOrdinal. Every value is read as a double except the three parallel
 * counts, which are read as Int32.
 */
namespace Inverters.Loading
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;

    internal class OffgridInverterLoader
    {
        #region Init Stuff

        /// <summary>
        /// This is the only field. Because it is kept between calls, the same instance can load
        /// many rows; a null reader only fails at the first load.
        /// </summary>
        readonly ProductBaseReader productBaseReader;

        public OffgridInverterLoader(ProductBaseReader reader)
        {
            productBaseReader = reader;
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten eines Offgrid-Wechselrichters
        /// </summary>
        /// <param name="inverter">Der Wechselrichter</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadOffgridInverter(ProductsBatteryInverterOffgrid inverter, IDataRecord record)
        {
            #region Set Stuff
            
            // The base product fields are taken from the same record, so the row must also contain
            // the shared product columns.
            productBaseReader.ReadProductBase(inverter, record);

            // A missing column name makes GetOrdinal throw IndexOutOfRangeException. None of the
            // reads below tests IsDBNull, so any NULL makes its getter throw.
            inverter.AC_RatedVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1499651814 ^ -1499650208)));
            inverter.AC_RatedPower_25C = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891463046)));
            inverter.AC_30MinPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71876018)));
            inverter.AC_60MinPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1067383044 ^ -1067384804)));
            inverter.AC_MaxGenCurrent = record.GetDouble(record.GetOrdinal(ColumnNames.Get(379846238 ^ 379844768)));
           
            // The battery input voltages are stored independently. Nothing here checks that the
            // minimum is at or below the rated value and the rated value at or below the maximum.
            inverter.Batt_RatedInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062718)));
            inverter.Batt_MinInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(1077548061 + 651340295) ^ 1728887158)));
            inverter.Batt_MaxInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015233289)));
            inverter.Batt_MaxCurrent = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062582)));
            
            //Power consumption
            inverter.Consumption_WithoutLoad = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1147540497 ^ -1147540445)));
            // The two consumption values are copied as stored, with no conversion.
            inverter.Consumption_Standby = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-297283563 ^ -297281557)));

            //Efficiency curve
            inverter.E0 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-576868632 ^ -576870720)));
            inverter.E5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1260541935 ^ -1260543967)));
            inverter.E10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1690840187 ^ -251588151 ^ 1781975668)));
            inverter.E20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(12696538 ^ 12694424)));
            inverter.E30 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062352)));
            inverter.E50 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(728278232 ^ 728280206)));
            inverter.E75 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71873300)));
            // As in the battery system loader, the curve is eight separate columns with no check
            // between points.
            inverter.E100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-972140893 ^ -972142903)));

            //Paralleling
            inverter.MaxNumberParallel1Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891459440)));
            inverter.MaxNumberParallel2Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-188332153 >> 3 ^ -23543720)));
            inverter.MaxNumberParallel3Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-908707433 ^ -908709555)));
            
            #endregion Set Stuff
        }

        #endregion Methods
    }

}

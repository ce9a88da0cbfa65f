/*
 * Fills a caller-supplied ProductsPVInverter in place from one row of a data record, after
 * ProductBaseReader has written the shared product columns. It reads the DC and AC ratings and the
 * consumption and matching values. Three parallel groups of MPP-tracker limits follow. It ends
 * with the eight efficiency points, written through the ProductsBaseWithEtaCurve view of the
 * object.
 */
using System.Data;
using ProductReaders;
using BravoMex.PV.Models;

namespace PvInverterReaders
{
    internal class PvInverterReader
    {
        private readonly ProductBaseReader _reader;
        public PvInverterReader(ProductBaseReader reader)
        {
            _reader = reader;
        }

        public void ReadPvInverter(ProductsPVInverter p, IDataRecord r)
        {
            // Base columns come first. Nothing is rolled back, so a later read that fails leaves
            // the object partly filled.
            _reader.ReadProductBase(p, r);
            p.DC_PowerRating = r.GetDouble(r.GetOrdinal("DC_PowerRating"));
            p.MaxDC_Power = r.GetDouble(r.GetOrdinal("MaxDC_Power"));
            p.NominalVoltageDC = r.GetDouble(r.GetOrdinal("NominalVoltageDC"));
            p.MaxInputVoltageDC = r.GetDouble(r.GetOrdinal("MaxInputVoltageDC"));
            p.MaxCurrentDC = r.GetDouble(r.GetOrdinal("MaxCurrentDC"));
            p.MaxShortCircuitCurrentDC = r.GetDouble(r.GetOrdinal("MaxShortCircuitCurrentDC"));
            p.DC_InputCount = r.GetDouble(r.GetOrdinal("DC_InputCount"));
            p.AC_PowerRating = r.GetDouble(r.GetOrdinal("AC_PowerRating"));
            p.MaxAC_Power = r.GetDouble(r.GetOrdinal("MaxAC_Power"));
            // VoltageAC is the only column in this method checked for DBNull, and a null maps to a
            // null property. Every other column read here must be present and non-null.
            p.VoltageAC = r.IsDBNull(r.GetOrdinal("VoltageAC")) ? (double?)null : r.GetDouble(r.GetOrdinal("VoltageAC"));
            p.NumberOfPhases = r.GetInt32(r.GetOrdinal("NumberOfPhases"));
            p.WithTransformer = r.GetBoolean(r.GetOrdinal("WithTransformer"));
            // Property and column names differ here: ChangeOfEtaDependentOnVoltage comes from the
            // ChangeEtaDependentOnVoltage column.
            p.ChangeOfEtaDependentOnVoltage = r.GetDouble(r.GetOrdinal("ChangeEtaDependentOnVoltage"));
            p.FeedInFrom = r.GetDouble(r.GetOrdinal("FeedInFrom"));
            p.StandbyConsumption = r.GetDouble(r.GetOrdinal("StandbyConsumption"));
            p.NightConsumption = r.GetDouble(r.GetOrdinal("NightConsumption"));
            p.MatchingEtaMPP20 = r.GetDouble(r.GetOrdinal("MatchingEtaMPP20"));
            p.MatchingEtaMPP100 = r.GetDouble(r.GetOrdinal("MatchingEtaMPP100"));
            p.ParallelOperating = r.GetInt32(r.GetOrdinal("ParallelOperating"));
            // Each of the tracker groups MPPT1 to MPPT3 reads the same six columns: count, maximum
            // current, maximum short-circuit current, maximum power and the two MPP voltage
            // bounds. None has null handling, so a row needs non-null values in all three groups.
            p.MPPT1_NrOf = r.GetInt32(r.GetOrdinal("MPPT1_NrOf"));
            p.MPPT1_MaxCurrent = r.GetDouble(r.GetOrdinal("MPPT1_MaxCurrent"));
            p.MPPT1_MaxShortCircuitCurrent = r.GetDouble(r.GetOrdinal("MPPT1_MaxShortCircuitCurrent"));
            p.MPPT1_MaxPower = r.GetDouble(r.GetOrdinal("MPPT1_MaxPower"));
            p.MPPT1_U_MPP_Min = r.GetDouble(r.GetOrdinal("MPPT1_U_MPP_Min"));
            p.MPPT1_U_MPP_Max = r.GetDouble(r.GetOrdinal("MPPT1_U_MPP_Max"));
            p.MPPT2_NrOf = r.GetInt32(r.GetOrdinal("MPPT2_NrOf"));
            p.MPPT2_MaxCurrent = r.GetDouble(r.GetOrdinal("MPPT2_MaxCurrent"));
            p.MPPT2_MaxShortCircuitCurrent = r.GetDouble(r.GetOrdinal("MPPT2_MaxShortCircuitCurrent"));
            p.MPPT2_MaxPower = r.GetDouble(r.GetOrdinal("MPPT2_MaxPower"));
            p.MPPT2_U_MPP_Min = r.GetDouble(r.GetOrdinal("MPPT2_U_MPP_Min"));
            p.MPPT2_U_MPP_Max = r.GetDouble(r.GetOrdinal("MPPT2_U_MPP_Max"));
            p.MPPT3_NrOf = r.GetInt32(r.GetOrdinal("MPPT3_NrOf"));
            p.MPPT3_MaxCurrent = r.GetDouble(r.GetOrdinal("MPPT3_MaxCurrent"));
            p.MPPT3_MaxShortCircuitCurrent = r.GetDouble(r.GetOrdinal("MPPT3_MaxShortCircuitCurrent"));
            p.MPPT3_MaxPower = r.GetDouble(r.GetOrdinal("MPPT3_MaxPower"));
            p.MPPT3_U_MPP_Min = r.GetDouble(r.GetOrdinal("MPPT3_U_MPP_Min"));
            p.MPPT3_U_MPP_Max = r.GetDouble(r.GetOrdinal("MPPT3_U_MPP_Max"));
            ((ProductsBaseWithEtaCurve)p).E0 = r.GetDouble(r.GetOrdinal("E0"));
            ((ProductsBaseWithEtaCurve)p).E5 = r.GetDouble(r.GetOrdinal("E5"));
            ((ProductsBaseWithEtaCurve)p).E10 = r.GetDouble(r.GetOrdinal("E10"));
            ((ProductsBaseWithEtaCurve)p).E20 = r.GetDouble(r.GetOrdinal("E20"));
            ((ProductsBaseWithEtaCurve)p).E30 = r.GetDouble(r.GetOrdinal("E30"));
            ((ProductsBaseWithEtaCurve)p).E50 = r.GetDouble(r.GetOrdinal("E50"));
            ((ProductsBaseWithEtaCurve)p).E75 = r.GetDouble(r.GetOrdinal("E75"));
            ((ProductsBaseWithEtaCurve)p).E100 = r.GetDouble(r.GetOrdinal("E100"));
        }
    }
}

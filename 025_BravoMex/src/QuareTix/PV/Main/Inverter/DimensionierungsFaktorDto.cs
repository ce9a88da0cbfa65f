/*
 * Holds the inputs of a dimensioning factor (generator power, per-area data and weather data) and
 * compares two of them by value.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;


namespace QuareTix.PV.Main.Inverter
{
    public class DimensionierungsFaktorDto
    {
        public DimensionierungsFaktorDto()
        {
            Flaechen = new List<DimFaktorArea>();
        }

        public double Generatorleistung { get; set; }
        public List<DimFaktorArea> Flaechen { get; set; }
        public MeteoModel Meteo2Data { get; set; }

        /// <summary>
        /// Power, weather data and area count are compared first, with an early return on a
        /// mismatch. Areas are then compared pairwise in list order, so the same areas in a
        /// different order count as unequal. A null Meteo2Data on this instance, or a null obj,
        /// makes the call throw NullReferenceException.
        /// </summary>
        public bool Equals(DimensionierungsFaktorDto obj)
        {
            var result = true;
            result = result && Generatorleistung.Equals(obj.Generatorleistung);
            result = result && Meteo2Data.Equals(obj.Meteo2Data);
            result = result && Flaechen.Count == obj.Flaechen.Count;

            if (!result)
            {
                return result;
            }

            for (var i = 0; i < Flaechen.Count; i++)
            {
                var flItem = Flaechen[i];
                var flItem1 = obj.Flaechen[i];
                result = result && flItem.Equals(flItem1);
            }

            return result;
        }
    }
}

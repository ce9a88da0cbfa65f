/*
 * Pairs a generator power value with meteo data and compares two such pairs field by field.
 */
using System;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Inverter
{
    public class DimFaktorArea
    {
        #region Constructor

        public DimFaktorArea()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This overloads Equals for DimFaktorArea arguments rather than overriding Equals(object).
        /// The static Equals call counts two null MeteoData values as equal.
        /// </summary>
        public bool Equals(DimFaktorArea obj)
        {
            var equal = true;
            equal = equal && this.Generatorleistung.Equals(obj.Generatorleistung);
            equal = equal && Equals(this.MeteoData, obj.MeteoData);

            return equal;
        }

        #endregion

        #region Properties

        public double Generatorleistung { get; set; }

        public MeteoDTO MeteoData { get; set; }
        #endregion
    }
}

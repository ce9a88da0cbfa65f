/*
 * Adds a charging power and a charging technology value to DbEntryMinimal, each kept in a private
 * backing field.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.DBModel.ProductsCarAndStation
{
    public class ProductsCarAndStationForMinimal : DbEntryMinimal
    {
        private double _ladeLeistung;
        private LadeTechnik _ladeTechnik;

        /// <summary>
        /// Any double is accepted here, including negative or zero values; no range is checked on
        /// set.
        /// </summary>
        public double LadeLeistung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ladeLeistung;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ladeLeistung = value;
        }

        public LadeTechnik LadeTechnik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ladeTechnik;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ladeTechnik = value;
        }
    }
}

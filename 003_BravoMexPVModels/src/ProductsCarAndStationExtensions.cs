/*
 * Fills a car-and-station product with the base product defaults first, then with fixed vehicle
 * figures for range, battery, consumption, seats, power, speed, weight and charging.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public static class ProductsCarAndStationExtensions
    {
        // InitDefaultValues
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDefaultValues(this ProductsCarAndStation carAndStation)
        {
            carAndStation.InitDefaultValuesProductBase();

            carAndStation.ReichweiteNefc = 100;
            carAndStation.AkkuKapazitaet = 50;
            carAndStation.VerbrauchInKwhPro100km = 5;
            carAndStation.AnzahlSitzplaetze = 4;
            // The power values are written as a factor times 1000 * 1000, so 0.1 becomes 100000,
            // 0.01 becomes 10000 and 0.007 becomes 7000.
            carAndStation.MotorLeistung = 0.1 * 1000 * 1000;
            carAndStation.LadeLeistung = 0.01 * 1000 * 1000;
            carAndStation.EntLadeLeistung = 0.007 * 1000 * 1000;
            carAndStation.Hoechstgeschwindigkeit = 130;
            carAndStation.Leergewicht = 1000;
            carAndStation.Zuladung = 200;
            carAndStation.LadeTechnik = LadeTechnik.AcTyp1;
            carAndStation.CanDischarge = false;
        }
    }
}

/*
 * Fills a caller-supplied ProductsCarAndStation, or its minimal variant, in place from the current
 * row of a data record. The full path first passes the shared product columns to
 * ProductBaseReader, then reads the vehicle columns and the two charging columns. The minimal path
 * goes straight to the DbEntryReader exposed as Mappers and reads only the charging columns. Both
 * paths use the same two private helpers for those columns.
 */
using System.Data;
using ProductReaders;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel.ProductsCarAndStation;
using BravoMex.PV.Models.Enums;

namespace CarAndStationReaders
{
    internal class CarAndStationReader
    {
        private readonly ProductBaseReader _server;

        public CarAndStationReader(ProductBaseReader v2)
        {
            _server = v2;
        }

        public void ReadCarAndStation(ProductsCarAndStation p, IDataRecord reader)
        {
            // Base fields are written first. A missing column or a null value in a later read
            // stops the method partway and leaves p partly filled.
            _server.ReadProductBase(p, reader);

            // ProductsCar
            p.ReichweiteNefc = reader.GetDouble(reader.GetOrdinal("ReichweiteNefc"));
            p.AkkuKapazitaet = reader.GetDouble(reader.GetOrdinal("AkkuKapazitaet"));
            p.VerbrauchInKwhPro100km = reader.GetDouble(reader.GetOrdinal("VerbrauchInKwhPro100km"));
            p.AnzahlSitzplaetze = reader.GetInt32(reader.GetOrdinal("AnzahlSitzplaetze"));
            p.MotorLeistung = reader.GetDouble(reader.GetOrdinal("MotorLeistung"));
            p.Hoechstgeschwindigkeit = reader.GetDouble(reader.GetOrdinal("Hoechstgeschwindigkeit"));
            p.Leergewicht = reader.GetDouble(reader.GetOrdinal("Leergewicht"));
            p.Zuladung = reader.GetDouble(reader.GetOrdinal("Zuladung"));
            // The property and column names differ here: EntLadeLeistung comes from the
            // AC_EntladeLeistung column.
            p.EntLadeLeistung = reader.GetDouble(reader.GetOrdinal("AC_EntladeLeistung"));
            p.CanDischarge = reader.GetBoolean(reader.GetOrdinal("CanDischarge"));

            // ProductsCarAndStation
            p.LadeLeistung = ReadLadeLeistung(reader);
            p.LadeTechnik = ReadLadeTechnik(reader);
        }

        public void ReadCarAndStationMinimal(ProductsCarAndStationForMinimal p, IDataRecord reader)
        {
            // Skips ReadProductBase, so only what ReadDbEntryMinimal covers plus the two charging
            // columns reaches the minimal object.
            _server.Mappers.ReadDbEntryMinimal(p, reader);

            p.LadeLeistung = ReadLadeLeistung(reader);
            p.LadeTechnik = ReadLadeTechnik(reader);
        }

        private double ReadLadeLeistung(IDataRecord reader)
        {
            return reader.GetDouble(reader.GetOrdinal("AC_Ladeleistung"));
        }

        private LadeTechnik ReadLadeTechnik(IDataRecord reader)
        {
            // The integer is cast without a range check, so a stored value with no matching
            // LadeTechnik member passes through unchanged.
            return (LadeTechnik)reader.GetInt32(reader.GetOrdinal("LadeTechnik"));
        }
    }
}

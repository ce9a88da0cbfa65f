/*
 * Wraps one PV module's datasheet values and derives figures from them: reference area,
 * efficiency, fill factors, temperature-coefficient conversions, part-load values and two-diode
 * model parameters. The heavier calculations go to models in BravoMex.Simulation.Core. Cell counts
 * per string and string counts come from static IUDiodeModel helpers and feed the two-diode checks
 * and parameter fits. The part-load methods read PVSolModel's static ModelParameter after
 * CalcutateStandardParameters returns true and copy the values onto the wrapped module. A false
 * result or an InvalidOperationException there becomes an entry in the caller's error dictionary.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Services
{
    public class PVModuleCalculator
    {
        /// <summary>
        /// Set once in the constructor and read by most methods; the part-load methods also write
        /// to it.
        /// </summary>
        private BravoMex.PV.Models.ProductsPVModule _pvModule;

        public PVModuleCalculator(BravoMex.PV.Models.ProductsPVModule pvModule)
        {
            this._pvModule = pvModule;
        }

        public bool Is2DModelPossible(int cellCount)
        {
            // Only mono and poly cells qualify. Because && stops at the first false operand, the
            // two-diode check runs only when the cell count exceeds 10 and the cell type
            // qualifies.
            bool celltypeOk = _pvModule.CellType == BravoMex.PV.Models.Enums.CellType.mono || _pvModule.CellType == BravoMex.PV.Models.Enums.CellType.poly;

            if (cellCount > 10 && celltypeOk && this.Get2DEigungsFaktor(cellCount))
            {
                return true;
            }

            return false;
        }

        public bool Get2DEigungsFaktor(int cellCount)
        {
            var uocSTC = _pvModule.OpenCircuitVoltage;
            var iscSTC = _pvModule.ShortCircuitCurrent;
            var umppSTC = _pvModule.MPP_Voltage;
            var imppSTC = _pvModule.MPP_Current;
            // The estimate from Uoc is doubled for half-cell modules, following the note on
            // GetCalculatedNrOfCellsPerString.
            var nrOfCellsPerStringCalc = GetCalculatedNrOfCellsPerString(uocSTC);

            if (_pvModule.IsHalfCellModule)
            {
                nrOfCellsPerStringCalc = nrOfCellsPerStringCalc * 2;
            }

            var nrOfCellsPerString = GetNrOfCellsPerString(nrOfCellsPerStringCalc, cellCount);
            var nrOfStrings = GetNrOfStrings(nrOfCellsPerString, cellCount);

            // Temperature coefficients become relative values by dividing by the STC value and by
            // 1000, e.g. -120 / 40 / 1000 = -0.003.
            var coeffTemperaturePercent = _pvModule.VoltageCoefficient / _pvModule.OpenCircuitVoltage / 1000f;
            var coeffTemperatureAbs = _pvModule.CurrentCoefficient / _pvModule.ShortCircuitCurrent / 1000f;

            var iu2DiodesModel = new BravoMex.Simulation.Core.IU2DiodesModel();
            // The first attempt uses the derived cells-per-string and string counts.
            bool ok = iu2DiodesModel.CanCalculateValid2DParameters(uocSTC, iscSTC, umppSTC, imppSTC, coeffTemperaturePercent, coeffTemperatureAbs, nrOfCellsPerString, nrOfStrings);

            if (!ok)
            {
                //Sonderfall wenn beim außerhalb gültigkeitsbereich abgebrochen wird
                //bei Halbzellenmodulen wird die Gesamtzellanzahl halbiert
                int relativeCellCount = _pvModule.IsHalfCellModule ? cellCount / 2 : cellCount;

                //jetzt wird mit angepassten Werten geprüft, ob der geringere Absolutwert hier gültig ist
                nrOfStrings = GetNrOfStrings(relativeCellCount, relativeCellCount);
                // The second attempt passes relativeCellCount both as cells per string and as
                // module cell count, e.g. 60 for both when a half-cell module has 120 cells. Its
                // result replaces that of the first attempt.
                ok = iu2DiodesModel.CanCalculateValid2DParameters(uocSTC, iscSTC, umppSTC, imppSTC, coeffTemperaturePercent, coeffTemperatureAbs, relativeCellCount, nrOfStrings);
            }

            return ok;
        }

        public float CalculateBezugsflaeche()
        {
            // Divides Width × Height by 1,000,000, e.g. 1000 × 1700 gives 1.7.
            return Convert.ToSingle(_pvModule.Width * _pvModule.Height / 1000000);
        }

        public float DIscdTBerechnen(float mA, float proz)
        {
            // A nonzero absolute value is converted to a percentage of Isc; otherwise the
            // percentage is converted back to an absolute value. E.g. 5 with Isc 10 gives 0.05,
            // and 0.05 with Isc 10 gives 5 again.
            if (mA != 0)
            {
                // Guards the division below; only the absolute-to-percent direction divides by
                // Isc.
                if (_pvModule.ShortCircuitCurrent == 0)
                {
                    return 0;
                }
                return Convert.ToSingle(mA * 100 / 1000 / _pvModule.ShortCircuitCurrent);
            }
            else
            {
                return Convert.ToSingle((proz / 100) * 1000 * _pvModule.ShortCircuitCurrent);
            }
        }

        public float DUocdTBerechnen(float mv, float proz)
        {
            if (mv != 0)
            {
                if (_pvModule.OpenCircuitVoltage == 0)
                {
                    return 0;
                }
                // Same conversion for voltage: -300 with Uoc 40 gives -0.75, and -0.75 gives -300
                // again.
                return Convert.ToSingle(mv * 100 / 1000 / _pvModule.OpenCircuitVoltage);
            }
            else
            {
                return Convert.ToSingle((proz / 100) * 1000 * _pvModule.OpenCircuitVoltage);
            }
        }

        public float GetFfStc()
        {
            // Fill factor at STC as a fraction, unlike GetFfTl, which returns percent; e.g. 31 ×
            // 8.5 / (9 × 38) ≈ 0.77.
            return Convert.ToSingle((_pvModule.MPP_Voltage * _pvModule.MPP_Current) / (_pvModule.ShortCircuitCurrent * _pvModule.OpenCircuitVoltage));
        }

        public float GetFfTl()
        {
            // Reads the part-load values set by BerechneTeilLastwerte or BerechnePVSOLParameter,
            // so it reflects whatever those last wrote.
            return Convert.ToSingle((_pvModule.Umpp2 * _pvModule.Impp2) / (_pvModule.Isc2 * _pvModule.Uoc2) * 100);
        }

        public float BerechneWirkungsGrad()
        {
            float erg = 0;
            // MPP power over area, scaled by 100 × 1000: 300 W on 1000 × 1650 gives about 18.2.
            // Returns 0 when neither dimension is positive.
            if (_pvModule.Width > 0 || _pvModule.Height > 0)
                erg = Convert.ToSingle((_pvModule.MPP_Voltage * _pvModule.MPP_Current) / (_pvModule.Width * _pvModule.Height) * 100 * 1000);
            return erg;
        }

        public float GetEtaTl()
        {
            float erg = 0;
            // Part-load power relative to STC power, scaled by 1000 / G2 and to percent; e.g. a
            // part-load power of 19 % of STC at G2 = 200 gives 0.19 × 5 × 100 = 95. The guard
            // skips the division when STC power is not positive.
            if ((_pvModule.MPP_Voltage * _pvModule.MPP_Current) > 0)
                erg = Convert.ToSingle(((_pvModule.Impp2 * _pvModule.Umpp2) / (_pvModule.MPP_Voltage * _pvModule.MPP_Current)) * (1000 / _pvModule.G2) * 100);
            return erg;
        }

        public void BerechneTeilLastwerte(ref Dictionary<string, string> errorlist)
        {
            try
            {
                var uocSTC = _pvModule.OpenCircuitVoltage;
                var iscSTC = _pvModule.ShortCircuitCurrent;
                var umppSTC = _pvModule.MPP_Voltage;
                var imppSTC = _pvModule.MPP_Current;
                var celltype = Models.Enums.CellTypeHelper.ConvertCellType(_pvModule.CellType);
                // CalcutateStandardParameters fills the static ModelParameter that is read below,
                // so the reads must follow a true result. A false result leaves the module's
                // part-load fields unchanged.
                if (BravoMex.Simulation.Core.PVSolModel.CalcutateStandardParameters(uocSTC, iscSTC, umppSTC, imppSTC, celltype))
                {
                    _pvModule.Isc2 = BravoMex.Simulation.Core.PVSolModel.ModelParameter.IscTL;
                    _pvModule.Uoc2 = BravoMex.Simulation.Core.PVSolModel.ModelParameter.UocTL;
                    _pvModule.Impp2 = BravoMex.Simulation.Core.PVSolModel.ModelParameter.ImppTL;
                    _pvModule.Umpp2 = BravoMex.Simulation.Core.PVSolModel.ModelParameter.UmppTL;
                    _pvModule.G2 = BravoMex.Simulation.Core.PVSolModel.ModelParameter.GTL;
                }
                else
                {
                    // A fresh Guid as the key keeps repeated failures from colliding with existing
                    // dictionary entries.
                    errorlist.Add(Guid.NewGuid().ToString(), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Teillastwerte_Aus_den_STC_Werten);
                }
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException becomes an error entry; other exceptions reach
                // the caller.
                errorlist.Add(Guid.NewGuid().ToString(), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Teillastwerte_Aus_den_STC_Werten);
            }
        }

        public void BerechnePVSOLParameter(ref Dictionary<string, string> errorlist)
        {
            try
            {
                var uocSTC = _pvModule.OpenCircuitVoltage;
                var iscSTC = _pvModule.ShortCircuitCurrent;
                var umppSTC = _pvModule.MPP_Voltage;
                var imppSTC = _pvModule.MPP_Current;
                var celltype = Models.Enums.CellTypeHelper.ConvertCellType(_pvModule.CellType);
                if (BravoMex.Simulation.Core.PVSolModel.CalcutateStandardParameters(uocSTC, iscSTC, umppSTC, imppSTC, celltype))
                {
                    // Same as BerechneTeilLastwerte, except that values are rounded to two
                    // decimals and G2 to a whole number, with halves going to even.
                    _pvModule.Isc2 = Math.Round(BravoMex.Simulation.Core.PVSolModel.ModelParameter.IscTL, 2);
                    _pvModule.Uoc2 = Math.Round(BravoMex.Simulation.Core.PVSolModel.ModelParameter.UocTL, 2);
                    _pvModule.Impp2 = Math.Round(BravoMex.Simulation.Core.PVSolModel.ModelParameter.ImppTL, 2);
                    _pvModule.Umpp2 = Math.Round(BravoMex.Simulation.Core.PVSolModel.ModelParameter.UmppTL, 2);
                    _pvModule.G2 = Math.Round(BravoMex.Simulation.Core.PVSolModel.ModelParameter.GTL);
                }
                else
                {
                    errorlist.Add(Guid.NewGuid().ToString(), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Teillastwerte_Aus_den_STC_Werten);
                }
            }
            catch (InvalidOperationException)
            {
                errorlist.Add(Guid.NewGuid().ToString(), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Teillastwerte_Aus_den_STC_Werten);
            }
        }

        public PvModuleCalculationModel Berechne2DParameter(ref Dictionary<string, string> errorlist, double alphaU , double alphaI, int cellCount)
        {
            var uocSTC = _pvModule.OpenCircuitVoltage;
            var iscSTC = _pvModule.ShortCircuitCurrent;
            var umppSTC = _pvModule.MPP_Voltage;
            var imppSTC = _pvModule.MPP_Current;
            var nrOfCellsPerStringCalc = GetCalculatedNrOfCellsPerString(uocSTC);
            // Unlike Get2DEigungsFaktor, this derives the counts without half-cell doubling and
            // takes the temperature coefficients as passed in alphaU and alphaI.
            var nrOfCellsPerString = GetNrOfCellsPerString(nrOfCellsPerStringCalc, cellCount);
            var nrOfStrings = GetNrOfStrings(nrOfCellsPerString, cellCount);

            var iu2DiodesModel = new BravoMex.Simulation.Core.IU2DiodesModel();
            // The instance model holds its results in ModelParameter. The returned model copies
            // them together with the string layout that was used.
            iu2DiodesModel.CalcutateStandardParameters(uocSTC, iscSTC, umppSTC, imppSTC, alphaU, alphaI, nrOfCellsPerString, nrOfStrings);

            return new PvModuleCalculationModel()
            {
                Egap = iu2DiodesModel.ModelParameter.EGap,
                M1 = iu2DiodesModel.ModelParameter.M1,
                M2 = iu2DiodesModel.ModelParameter.M2,
                C1 = iu2DiodesModel.ModelParameter.C1,
                C2 = iu2DiodesModel.ModelParameter.C2,
                CS1 = iu2DiodesModel.ModelParameter.Cs1,
                CS2 = iu2DiodesModel.ModelParameter.Cs2,
                Rs = iu2DiodesModel.ModelParameter.RsSTC,
                Rp = iu2DiodesModel.ModelParameter.RpSTC,
                Iph = iu2DiodesModel.ModelParameter.IphSTC,
                NrOfCellsPerString = nrOfCellsPerString,
                NrOfStrings = nrOfStrings,
            };
        }

        /// <summary>
        /// Berechnet die kalkulatorische Zellanzahl abhängig zur Leerlaufspannung 
        /// -> ACHTUNG: HALBZELLENMODULE SINDMIT DER DOPPELTEN ZAHL DAVON RECHENBAR
        /// </summary>
        public int GetCalculatedNrOfCellsPerString(double uocSTC)
        {
            // This helper and the two below only forward to static IUDiodeModel methods, so their
            // behaviour is defined there.
            return BravoMex.Simulation.Core.IUDiodeModel.GetCalculatedNrOfCellsPerString(uocSTC);
        }

        public int GetNrOfCellsPerString(int nrOfCellsPerStringCalc, int nrOfCellsPerModule)
        {
            return BravoMex.Simulation.Core.IUDiodeModel.GetNrOfCellsPerString(nrOfCellsPerStringCalc, nrOfCellsPerModule);
        }

        public int GetNrOfStrings(int nrOfCells, int nrOfCellsPerModule)
        {
            return BravoMex.Simulation.Core.IUDiodeModel.GetNrOfStrings(nrOfCells, nrOfCellsPerModule);
        }

        public double PruefeStc(ref Dictionary<string, string> errorlist, double alphaU, double alphaI, int cellCount)
        {
            var uocSTC = _pvModule.OpenCircuitVoltage;
            var iscSTC = _pvModule.ShortCircuitCurrent;
            var umppSTC = _pvModule.MPP_Voltage;
            var imppSTC = _pvModule.MPP_Current;
            var nrOfCellsPerStringCalc = GetCalculatedNrOfCellsPerString(uocSTC);
            var nrOfCellsPerString = GetNrOfCellsPerString(nrOfCellsPerStringCalc, cellCount);
            var nrOfStrings = GetNrOfStrings(nrOfCellsPerString, cellCount);

            var iu2DiodesModel = new BravoMex.Simulation.Core.IU2DiodesModel();
            iu2DiodesModel.CalcutateStandardParameters(uocSTC, iscSTC, umppSTC, imppSTC, alphaU, alphaI, nrOfCellsPerString, nrOfStrings);

            double wirkungsgrad = 0;

            if (wirkungsgrad > 0.1)
            {
                return 0;
            }
            return wirkungsgrad;
        }
    }
}

/*
 * Checks a chosen product against the current project and returns the problems it finds as text.
 * Each static method reads the shared project model, mostly its AC grid. It compares the product's
 * phases, voltages or power against it and appends one resource message plus a newline for each
 * failed check. An empty string means no check failed. The methods keep no state of their own and
 * can be called in any order.
 */
using BravoMex.PV.Models;
using System;
using BravoMex.PV.Main;
using BravoMex.PV.Tools.InverterConfiguration;
using QuareTix.Common;
using System.Windows;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Main.Controller
{
    public class DatabaseProductConstraintsController
    {
        public static string EnhancedInverterConstraints(ProductsPVInverter inverter, ModuleAreaList modulAreas, bool polystring)
        {
            var constraints = "";
            var acGrid = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel;

            // The message is added only when the module areas require a transformer and the
            // inverter's transformer flag reads false.
            if (modulAreas.TrafoWRNecessary && !inverter.WithTransformer.ToBool())
                constraints += Resources.RS_GewaehltesModulBrauchtTrafoWR + "\n";

            // A single-phase grid rejects any inverter with more than one phase, and a two-phase
            // grid rejects only three-phase ones.
            if (acGrid.IsEinPhasig)
                if (inverter.NumberOfPhases > 1)
                    constraints += Resources.RS_Netz1PhasigWrMehrphasig + "\n";

            if (acGrid.IsZweiPhasig)
                if (inverter.NumberOfPhases > 2)
                    constraints += Resources.RS_Netz2phasigWr3phasig + "\n";


            var asedM = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen.AbsMinDimFaktor.Value;
            // The AC rating is divided by 1000 and compared with the generator power divided by
            // the AbsMinDimFaktor value; e.g. 10000 gives 10, against 12 / 1.1 ≈ 10.9, so no
            // message is added.
            if (inverter.AC_PowerRating / 1000.0 > modulAreas.Generatorleistung / asedM)
                constraints += Resources.RS_NennleistungGroesserGeneratorleistung + "\n";


            return constraints;
        }

        public static string EnhancedPowerOptimizerConstraints(ProductsPowerOptimizer powerOptimizer, ModuleAreaList moduleAreas)
        {
            var constraints = "";
            var acGrid = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel;

            // A product that is not ZalbeRa is still checked against the module limits below.
            if (!powerOptimizer.IsZalbeRa())
                constraints += Resources.RS_EsKoennenNurZalbeRaLeistungsoptimiererAutomatischVerschaltetWerden + "\n";
            // Only the first module area's module data is compared with the optimizer limits.
            var currentModuleArea = moduleAreas[0].Data.PvModuleModel.Data;

            if (currentModuleArea.SpecifiedOutputPower > powerOptimizer.RatedDCOutputPower)
                constraints += Resources.RS_ModulleistungGroesserAlsNennleistungDesLeistungsoptimierers + "\n";
            if (currentModuleArea.MPP_Voltage > powerOptimizer.U_MPP_Max)
                constraints += Resources.RS_MppSpannungDesModulsGroesserAlsMaxMppSpannungDesLeistungsoptimierers + "\n";
            if (currentModuleArea.MPP_Current > powerOptimizer.MaxInputCurrent)
                constraints += Resources.RS_MppStromDesModulsGroesserAlsMaxEingangsstromDesLeistungsoptimierers + "\n";

            return constraints;
        }

        public static string EnhancedBatteryInverterOffgridConstraints(ProductsBatteryInverterOffgrid aInv)
        {
            var acGrid = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel;
            string result = string.Empty;

            // Each check pairs one grid type with the matching phase-capability test of the
            // battery inverter.
            if (!aInv.Can3PhaseSystems() && acGrid.IsDreiPhasig)
                result += Resources.Netz3PhasigBattWrNicht3Phasig + "\n";

            if (!aInv.Can2PhaseSystems() && acGrid.IsZweiPhasig)
                result += Resources.RS_Netz2PhasigBattWrNicht2Phasig + "\n";

            if (!aInv.Can1PhaseSystems() && acGrid.IsEinPhasig)
                result += Resources.RS_Netz1PhasigBattWrNicht1Phasig + "\n";

            if (acGrid.IsZweiPhasig)
            {
                // On a two-phase grid both the grid voltage and twice it are accepted, e.g. 120 or
                // 240 on a 120 grid; other grids require an exact match.
                if (aInv.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value) && aInv.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value * 2))
                    result += string.Format(Resources.RS_ACSpannungBattWrPasstNichtZurNetzspannung + "\n", aInv.AC_RatedVoltage, acGrid.Data.NetzSpannung.Value);
            }
            else
            {
                if (aInv.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value))
                    result += string.Format(Resources.RS_ACSpannungBattWrPasstNichtZurNetzspannung + "\n", aInv.AC_RatedVoltage, acGrid.Data.NetzSpannung.Value);
            }
            return result;
        }

        public static String EnhancedBatteryConstraints(ProductsBattery aBat, double min, double max)
        {
            // Both bounds are rounded to whole volts before comparison, while singleVoltage is one
            // battery's voltage: cell rating times cells in series.
            var batMinVoltage = min.Round(0).ToInt();
            var batMaxVoltage = max.Round(0).ToInt();
            var singleVoltage = aBat.RatedVoltage.ToDouble() * aBat.NumberOfCellsSerie.ToDouble();

            // Returning early here avoids dividing by zero or by a negative value below, and this
            // message carries no trailing newline.
            if (singleVoltage <= 0)
                return Resources.RS_BattVerification_Zellspannung;

            // Truncating the division gives the largest whole number of batteries in series whose
            // voltage fits under the rounded max. For example, 3.2 V × 16 cells is 51.2 V, and a
            // max of 60 gives 60 / 51.2, truncated to 1 battery.
            var numberOfSerialBattery = (int)Math.Floor(batMaxVoltage / singleVoltage);
            var result = string.Empty;

            // With min 48 and max 60, one 51.2 V battery lies in range and the result is empty; a
            // min of 55 would yield the message.
            if (numberOfSerialBattery * singleVoltage > batMaxVoltage || numberOfSerialBattery * singleVoltage < batMinVoltage)
                result = Resources.RS_BattspannungAußerhalbSpannungsbereichBattWr + "\n";

            return result;
        }

        public static String EnhancedBackupGeneratorConstraints(ProductsGenerator aGen)
        {
            var acGrid = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel;
            string result = string.Empty;

            // Three-phase grids need exactly three generator phases, single-phase grids at most
            // one, and two-phase grids anything but three.
            if (aGen.NumberOfPhases != 3 && acGrid.IsDreiPhasig)
                result += Resources.RS_Netz3PhasigGenerotorNicht3Phasig + "\n";

            if (aGen.NumberOfPhases > 1 && acGrid.IsEinPhasig)
                result += Resources.RS_Netz1PhasigGeneratorMehrphasig + "\n";

            if (aGen.NumberOfPhases == 3 && acGrid.IsZweiPhasig)
                result += Resources.RS_Netz2PhasigGenerator3Phasig + "\n";

            if (acGrid.IsZweiPhasig)
            {
                // For a two-phase generator only twice the grid voltage is accepted, so one rated
                // at the grid voltage itself still gets this message even though the next check
                // passes.
                if (aGen.NumberOfPhases == 2 && aGen.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value * 2))
                    result += string.Format(Resources.RS_AcSpannungGeneratorPasstNichtNetzspannung + "\n", aGen.AC_RatedVoltage, acGrid.Data.NetzSpannung.Value);

                if (aGen.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value) && aGen.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value * 2))
                    result += string.Format(Resources.RS_AcSpannungGeneratorPasstNichtNetzspannung + "\n", aGen.AC_RatedVoltage, acGrid.Data.NetzSpannung.Value);
            }
            else
            {
                // Outside two-phase grids the generator voltage must equal the grid voltage
                // exactly.
                if (aGen.AC_RatedVoltage != (acGrid.Data.NetzSpannung.Value))
                    result += string.Format(Resources.RS_AcSpannungGeneratorPasstNichtNetzspannung + "\n", aGen.AC_RatedVoltage, acGrid.Data.NetzSpannung.Value);
            }
            return result;
        }
    }
}

using System.Collections.Generic;
using System.Reflection;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class PlantChecksTests
    {
        /// <summary>
        /// One section of the on-grid plant check; CheckAll itself first works out the modules' test
        /// voltages through the engine's results file, whose separators are hidden strings.
        /// </summary>
        private static IEnumerable<Error> OnGrid(string check, BravoMex.PV.Models.ProjectModel model) =>
            (IEnumerable<Error>)typeof(OnGridUeberpruefung).GetMethod(check, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new OnGridUeberpruefung(), new object[] { model });

        /// <summary>
        /// A car that leaves every day after two hours at home and drives 100 km a trip at 16 kWh
        /// per 100 km needs 8 kW to recharge; its station's 3.7 kW (stored in W, as 3700) is too
        /// little, and the check says so.
        /// </summary>
        [Fact]
        public void CarWhoseStationChargesTooSlowlyForItsTripsIsReported()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobility);
                var car = model.ElectricVehiclesModel.ListOfCars[0];
                car.Data.CarAndStation.LadeLeistung = 3700;
                car.Data.CarAndStation.VerbrauchInKwhPro100km = 16;
                car.Data.GewuenschteReichweiteProWoche = 700;
                car.Data.HasAutomatischePhasenumschaltung = true;
                for (int h = 0; h < 168; h++)
                {
                    car.Data.Availability[h] = h % 24 >= 22;
                }

                var errors = OnGrid("CheckElectricCars", model);

                Assert.Contains(errors, e => e.ErrorText.Contains("RS_FehlerElektroAutoLadeleistung"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A DC-coupled battery system needs one system per inverter of the inverter entry it is
        /// connected to: the check reads that inverter from the battery system's identifier as the
        /// battery system writes it ("WR-0; String-0" for the first entry), so one system on an
        /// entry of two inverters is reported.
        /// </summary>
        [Fact]
        public void TooFewDcCoupledBatterySystemsForTheirInverterEntryAreReported()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                model.AllInverterModel.Data.Verschaltungen[0][0].Data.Quantity = 2;
                var battery = model.BatterySystemModel.ListOfBatterySystems[0];
                battery.BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.DcIntermediate, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };

                var errors = OnGrid("CheckBatteryGeneral", model);

                Assert.Contains(errors, e => e.ErrorText.Contains("RS_AnzahlAngeschlossenerDCBatteriesysteme1"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}

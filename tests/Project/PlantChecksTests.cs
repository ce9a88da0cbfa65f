using System.Collections.Generic;
using System.Reflection;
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
        internal static IEnumerable<Error> OnGrid(string check, BravoMex.PV.Models.ProjectModel model) =>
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
    }
}

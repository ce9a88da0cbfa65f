/*
 * Rebuilds a project's electric-vehicle list from its saved project XML and resolves each
 * referenced car-and-station entry through a database lookup. Load clears the list and then
 * chooses between two layouts. One holds a Car array with one element per vehicle group. The other
 * is an older single-entry layout whose hourly availability covers only one day and is spread over
 * a week. Both paths stop with false at the first entry that cannot be found or has no company,
 * and any cars added before that point stay in the list. The lookup service sits in a static field
 * that Load creates, so both loaders depend on Load running first.
 */
using System.Linq;
using QuareTix.Common;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml
{
    internal class LoadElectricVehiclesModel
    {
        /// <summary>
        /// This field is assigned only by Load, and the private loaders use it without checking it.
        /// </summary>
        private static GetDbEntriesService getDbEntriesService;
        private static IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<LoadElectricVehiclesModel>();

        internal static bool Load(ElectricVehiclesModel electricVehiclesModel, PVDataElektroAuto carsFromProjectXml,
            bool hasElectricCar)
        {
            // This early return happens before the list is cleared, so any cars the model already
            // holds are kept.
            if (!hasElectricCar || carsFromProjectXml == null)
                return true;
            getDbEntriesService = new GetDbEntriesService();

            //clear old cars and station models, 
            electricVehiclesModel.ListOfCars.Clear();

            // wurde ein neuer ElektroAuto DB - Eintrag gespeichert?
            if (carsFromProjectXml.Car != null && carsFromProjectXml.Car.Length > 0)
                return LoadEntries(electricVehiclesModel, carsFromProjectXml);
            // falls noch nicht, dann nutzen wir die älteren Standardeinstellungen
            return LoadDefaultEntries(electricVehiclesModel,
                carsFromProjectXml);
        }

        private static bool LoadEntries(ElectricVehiclesModel electricVehiclesModel, PVDataElektroAuto carsFromProjectXml)
        {
            // fill the ElectricCarAndStation models with the informations form the .ProjectXml file
            foreach (var carXml in carsFromProjectXml.Car)
            {
                // the ElectricCarAndStationModel, which should be here
                ElectricCarAndStationModel ecarAndStationModel = new ElectricCarAndStationModel();

                // The version stays null when the project stored none and is passed to the lookup
                // unchanged.
                string version = null;
                if (carXml.ECarAndStationDBVersion != null)
                    version = carXml.ECarAndStationDBVersion.Value;
                // get the ProductsCarAndStation from the database
                ProductsCarAndStation carAndStation =
                    getDbEntriesService.GetDbEntry<ProductsCarAndStation>(carXml.ECarAndStationDBId, version);
                if (carAndStation == null)
                {
                    Logger.Error($"no ElectricVehicleModel with ID {carXml.ECarAndStationDBId}" +
                                 $" and version: {version} found in the database");
                    // Returning inside the loop leaves the cars from earlier iterations in
                    // ListOfCars.
                    return false;
                }

                //we need the Company for the first time
                if (carAndStation.Company == null)
                {
                    Logger.Error(
                        $"no Company with ID {carAndStation.CompanyId} found.. cannot load this project properly");
                    return false;
                }

                // fill Availability from carXml
                ecarAndStationModel.Data.Availability = new bool[carXml.AvailabilityStundenwerte.Length];

                // The array length follows the number of stored hourly values rather than a fixed
                // week size.
                for (int i = 0; i < ecarAndStationModel.Data.Availability.Length; i++)
                    ecarAndStationModel.Data.Availability[i] =
                        carXml.AvailabilityStundenwerte[i].Availability.ToBool();

                // fill the ecarAndStationModel with information from .ProjectXml
                ecarAndStationModel.Data.Name = carXml.Name ??
                                                $"{BravoMex.Infrastructure.Resources.Properties.Resources
                                                    .RS_Gruppe}_{(electricVehiclesModel.ListOfCars.Count + 1)}";
                // When the vehicle count is absent, the group defaults to one vehicle.
                ecarAndStationModel.Data.AnzahlFahrzeuge = carXml.AnzahlAutos?.Value.ToInt() ?? 1;
                ecarAndStationModel.Data.GewuenschteReichweiteProWoche = carXml.GewuenschteReichweite.Value.ToInt();
                // The stored number is cast directly to the ChargingMode enum.
                ecarAndStationModel.Data.ChargingMode = (ChargingMode)carXml.ChargingMode.Value.ToInt();
                ecarAndStationModel.Data.HasAutomatischePhasenumschaltung = carXml.HasAutomatischePhasenumschaltung;

                // current ecar and wallbox = old ecarAndStationModel
                ecarAndStationModel.Data.CarAndStation = carAndStation;

                // Adding the model only after it is fully built keeps the Count + 1 used for
                // default names in step with the list. With two cars already listed, an unnamed
                // third one becomes RS_Gruppe_3.
                electricVehiclesModel.ListOfCars.Add(ecarAndStationModel);
            }

            return true;
        }

        private static bool LoadDefaultEntries(ElectricVehiclesModel electricVehiclesModel,
            PVDataElektroAuto carsFromProjectXml)
        {
            // the ElectricCarAndStationModel, which should be here
            ElectricCarAndStationModel ecarAndStationModel = new ElectricCarAndStationModel();

            // get the ProductsCarAndStation from the database
            ProductsCarAndStation carAndStation =
                getDbEntriesService.GetDbEntry<ProductsCarAndStation>(carsFromProjectXml.ECarAndStationDBId, null);
            // The old layout has no version, so the lookup is made with a null version.
            if (carAndStation == null)
            {
                Logger.Error($"no ElectricVehicleModel with ID {carsFromProjectXml.ECarAndStationDBId}" +
                             $" and version: null found in the database");
                return false;
            }

            //we need the Company for the first time
            if (carAndStation.Company == null)
            {
                Logger.Error(
                    $"no Company with ID {carAndStation.CompanyId} found.. cannot load this project properly");
                return false;
            }

            // fill Availability
            ecarAndStationModel.Data.Availability = new bool[7 * 24];
            // The single day of stored values is copied into each of the seven days at index i + j
            // * 24. For example, hour 5 on day 2 lands at index 53, and 24 stored values fill all
            // 168 hours.
            for (int j = 0; j < 7; j++)
            for (int i = 0; i < carsFromProjectXml.AvailabilityStundenwerte.Length; i++)
                ecarAndStationModel.Data.Availability[i + j * 24] =
                    carsFromProjectXml.AvailabilityStundenwerte[i].Availability.ToBool();

            // fill the ecarAndStationModel with information from .ProjectXml
            ecarAndStationModel.Data.AnzahlFahrzeuge = carsFromProjectXml.AnzahlAutos?.Value.ToInt() ?? 1;
            // The old layout stores a daily range, so it is multiplied by 7 to get a weekly one,
            // turning 50 into 350.
            ecarAndStationModel.Data.GewuenschteReichweiteProWoche =
                carsFromProjectXml.GewuenschteReichweite.Value.ToInt() * 7;
            ecarAndStationModel.Data.ChargingMode = (ChargingMode)carsFromProjectXml.ChargingMode.Value.ToInt();

            // current ecar and wallbox = old ecarAndStationModel
            ecarAndStationModel.Data.CarAndStation = carAndStation;

            // No name is set on this path, so the model keeps whatever name it was created with.
            electricVehiclesModel.ListOfCars.Add(ecarAndStationModel);

            return true;
        }
    }

}

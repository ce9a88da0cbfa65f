/*
 * Builds and wires the battery charge controllers, weather blocks, tracking and module irradiance
 * blocks, and fixed or array irradiance and temperature sources of the simulated plant.
 * AddMeteoComponentsHorizontal has to run before AddMeteoComponentsInclined, because it stores the
 * shared connections (temperature, global, sun angles, clear sky, diffuse, direct) that each
 * inclined surface then extends with AddPort. The connections for irradiance after spectral
 * losses, after reflection and on the rear side are kept in fields, so later surfaces and
 * reference modules can join an existing connection. Top-level components are registered in
 * Plant.ComponentInterfaces, while charge controllers go into the master's PartInterfaces.
 */
using BravoMex.PV.Calculation.Services;
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;
using System.Linq;
using QuareTix.Common;
using QuareTix.PV.Common;
using System;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using static QuareTix.PV.Common.UnitExtension;
using Newtonsoft.Json;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Common;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        /// <summary>
        /// Creates one master controller and one DCLaderegler per entry of bs.ListOfBatterySystems.
        /// Each controller gets battery, inverter and efficiency parameters and, if enabled, hourly
        /// timed charge and discharge schedules connected to its inputs.
        /// </summary>
        protected DCBatterySystemMaster AddDcBatterySystemMaster(BatterySystemModel bs, WRVerschaltungen allInverters)
        {
            var masterController = new DCBatterySystemMaster(SimDict.DCBatterySystemMaster, null);

            foreach (var item in bs.ListOfBatterySystems)
            {
                // IndexOf returns the position of the first matching entry, and that position
                // becomes the suffix of the controller name and of the schedule names.
                int i = bs.ListOfBatterySystems.IndexOf(item);

                var ladeRegler = new DCLaderegler(masterController, SimDict.DCLaderegler + "_" + i);


                var pvGeneratorGekoppelt = item.IsDcCouplingGenerator;
                int index = 1;
                // Maps a running, zero-based key to the zero-based (group, inverter in group, MPP)
                // position. It is rebuilt for every battery entry. For example, if DC-coupled with
                // group 0 holding one inverter whose MPPs are [used, free, used] and group 1
                // holding one inverter with one used MPP, the keys are 0:(0,0,0), 1:(0,0,2),
                // 2:(1,0,0). If not coupled, there is one key per inverter, with MPP 0.
                var data = new Dictionary<int, (int wrVerschalung, int wrInVerschaltung, int wrMPPIndex)>();
                foreach (var verschaltung in (List<WRVerschaltung>)allInverters)
                {
                    int index2 = 1;
                    foreach (var wr in (List<WrModel>)verschaltung)
                    {
                        // A DC-coupled generator is located per used MPP input, otherwise per
                        // inverter, so the meaning of ConnectedWrOrMppIndex depends on
                        // IsDcCouplingGenerator.
                        if (pvGeneratorGekoppelt)
                        {
                            int index3 = 1;
                            foreach (var mppConfig in wr.GetMppListe())
                            {
                                if (!mppConfig.IsFree)
                                {
                                    // Using data.Count as the key keeps keys contiguous even
                                    // though free MPPs are skipped. index3 still advances for free
                                    // ones, so the stored MPP index is the input's real slot.
                                    data.Add(data.Count, (index - 1, index2 - 1, index3 - 1));
                                }
                                index3++;
                            }
                        }
                        else
                        {
                            data.Add(data.Count, (index - 1, index2 - 1, 0));

                        }


                        index2++;
                    }
                    index++;
                }

                // ConnectedWrOrMppIndex must be one of the keys built above, otherwise the
                // dictionary indexer throws KeyNotFoundException.
                var indexPv = data[item.ConnectedWrOrMppIndex];

                // Only the group and inverter positions are used to find the database inverter
                // record. The MPP part of the tuple is not read here.
                var invPv = ((List<WrModel>)((List<WRVerschaltung>)allInverters)[indexPv.wrVerschalung])[indexPv.wrInVerschaltung].Data.Inverter.Data.DbInverter;

                var bsystem = item.BatterySystem;

                ladeRegler.IsPVGeneratorGekoppelt.Value = pvGeneratorGekoppelt;

                ladeRegler.MPPTVoltage.Value = invPv.NominalVoltageDC;

                #region ongrid BatterieSystem

                // Load points become the X array and efficiencies the Y array. The two arrays are
                // paired by position.
                ladeRegler.AuslastungX.Value = item.GetEfficiencyPoints().Select(x => x.Key).ToArray();
                ladeRegler.WirkungsgradY.Value = item.GetEfficiencyPoints().Select(x => x.Value).ToArray();

                // Battery powers are multiplied by the number of identical systems, e.g. 2000 W
                // nominal × 3 systems gives 6000 W.
                ladeRegler.PNominal.Value = bsystem.NominalPower * item.AnzahlBatterieSysteme;
                ladeRegler.PDischargeMax.Value = bsystem.MaxDischarge * item.AnzahlBatterieSysteme;
                ladeRegler.PChargeMax.Value = bsystem.MaxCharge * item.AnzahlBatterieSysteme;

                // The PV inverter's feed-in start power and DC rating are also multiplied by the
                // battery system count.
                ladeRegler.PDCStartPVInverter.Value = invPv.FeedInFrom * item.AnzahlBatterieSysteme;
                ladeRegler.PNominalPVInverter.Value = invPv.DC_PowerRating * item.AnzahlBatterieSysteme;
                // Eight efficiencies in the order E0 to E100. They are paired by position with the
                // X grid assigned on the next line.
                var y = new[] { invPv.E0, invPv.E5, invPv.E10, invPv.E20, invPv.E30, invPv.E50, invPv.E75, invPv.E100 };

                ladeRegler.AuslastungXPVInverter.Value = CalculationRateAcSimulationX;
                ladeRegler.WirkungsgradYPVInverter.Value = y;

                #endregion

                #region Battery

                ladeRegler.SOCMin.Value = bsystem.SocMin;

                ladeRegler.SOCBoostStart.Value = bsystem.SocBoostStart;
                ladeRegler.SOCBoostEnd.Value = bsystem.SocBoostEnd;

                ladeRegler.SOCFloatStart.Value = bsystem.SocFloatStart;
                ladeRegler.SOCFullEnd.Value = bsystem.SocFullEnd;
                ladeRegler.SOCEqualEnd.Value = bsystem.SocEqualEnd;


                ladeRegler.ZyklusFull.Value = bsystem.CycleFull;
                ladeRegler.ZyklusEqual.Value = bsystem.CycleEqualisation;
                // Durations are given in hours and stored in seconds, e.g. BoostDuration 2 becomes
                // 7200.
                ladeRegler.TLadeBoost.Value = bsystem.BoostDuration * 3600;

                ladeRegler.TLadeFull.Value = bsystem.DurationFull * 3600;
                ladeRegler.TLadeEqual.Value = bsystem.DurationEqualisation * 3600;

                // Counts are stored as doubles because the controller parameters hold double
                // values.
                ladeRegler.AnzahlBatterienParallel.Value = (double)bsystem.NumberOfBatteryStrings;
                ladeRegler.AnzahlZellenBatteriebankSeriell.Value = (double)item.NumberOfBatteryCellsInSeries;
                #endregion

                #region Timed charge

                // Both timed models are read and copied into the controller even when disabled.
                // Only the schedule components below depend on Enabled.
                var tcModel = item.TimeControlledChargeModels.TimedChargeModel;
                var tcDischargeModel = item.TimeControlledChargeModels.TimedDischargeModel;

                ladeRegler.TimedChargeEnabled.Value = tcModel.Enabled;
                ladeRegler.TimedChargeSocTarget.Value = tcModel.SocTarget;
                ladeRegler.TimedChargePower.Value = tcModel.PowerInW;

                ladeRegler.TimedDischargeEnabled.Value = tcDischargeModel.Enabled;
                ladeRegler.TimedDischargeSocTarget.Value = tcDischargeModel.SocTarget;
                ladeRegler.TimedDischargePower.Value = tcDischargeModel.PowerInW;


                if (tcModel.Enabled)
                {
                    // The name includes the battery position i and the suffix _Charge, so every
                    // battery gets its own schedule component.
                    var ts = new AvailabilityController($"{SimDict.BatterySystem}_{i}_{SimDict.Availability}_Charge", null);
                    // 24 timestamps, one per hour from 0 to 82800 s, matching the 24 on/off flags
                    // built below.
                    ts.Zeit.Value = new double[] { 0, 3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 39600, 43200, 46800, 50400, 54000, 57600, 61200, 64800, 68400, 72000, 75600, 79200, 82800 };
                    var onOffList = new List<bool>();
                    for (int hour = 0; hour < 24; hour++)
                    {
                        var second = hour * 3600;
                        // Only the first second of each hour is tested against the half-open
                        // window [start, end). For example, with start 7200 and end 18000, hours
                        // 2, 3 and 4 are on, and hour 5 (18000) is off. A start of 7500 would
                        // switch the hour on only from hour 3.
                        var period1 = tcModel.StartTime1InSeconds <= second && tcModel.EndTime1InSeconds > second;
                        // The second and third windows count only when NrOfPeriods is above 1 or
                        // 2, so their times are ignored otherwise.
                        var period2 = tcModel.NrOfPeriods > 1 && tcModel.StartTime2InSeconds <= second && tcModel.EndTime2InSeconds > second;
                        var period3 = tcModel.NrOfPeriods > 2 && tcModel.StartTime3InSeconds <= second && tcModel.EndTime3InSeconds > second;
                        onOffList.Add(period1 || period2 || period3);
                    }
                    ts.OnOff.Value = onOffList.ToArray();
                    Plant.ComponentInterfaces.Add(ts);

                    // The schedule output drives the controller's timed-charge input. Without an
                    // enabled model, this input gets no connection.
                    Plant.AddConnection(ladeRegler.InIsNowTimedCharge, ts.OutOnOff);
                }

                #endregion

                #region Timed discharge

                if (tcDischargeModel.Enabled)
                {
                    // Same hourly schedule construction as for charging, using the discharge
                    // model's windows and the _Discharge suffix.
                    var ts = new AvailabilityController($"{SimDict.BatterySystem}_{i}_{SimDict.Availability}_Discharge", null);
                    ts.Zeit.Value = new double[] { 0, 3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 39600, 43200, 46800, 50400, 54000, 57600, 61200, 64800, 68400, 72000, 75600, 79200, 82800 };
                    var onOffList = new List<bool>();
                    for (int hour = 0; hour < 24; hour++)
                    {
                        var second = hour * 3600;
                        var period1 = tcDischargeModel.StartTime1InSeconds <= second && tcDischargeModel.EndTime1InSeconds > second;
                        var period2 = tcDischargeModel.NrOfPeriods > 1 && tcDischargeModel.StartTime2InSeconds <= second && tcDischargeModel.EndTime2InSeconds > second;
                        var period3 = tcDischargeModel.NrOfPeriods > 2 && tcDischargeModel.StartTime3InSeconds <= second && tcDischargeModel.EndTime3InSeconds > second;
                        onOffList.Add(period1 || period2 || period3);
                    }
                    ts.OnOff.Value = onOffList.ToArray();
                    Plant.ComponentInterfaces.Add(ts);

                    // Feeds the discharge schedule into the controller's timed-discharge input.
                    Plant.AddConnection(ladeRegler.InIsNowTimedDischarge, ts.OutOnOff);
                }

                #endregion

                // Controllers are held by the master rather than added to
                // Plant.ComponentInterfaces themselves.
                masterController.PartInterfaces.Add(ladeRegler);
            }
            // The master is registered once, after all its controllers have been attached.
            Plant.ComponentInterfaces.Add(masterController);


            return masterController;
        }

        /// <summary>
        /// Returns a new default on-grid battery system with its battery product on each call, so a
        /// caller can change it freely. SOC values are fractions between 0 and 1.
        /// </summary>
        private static ProductsBatterySystemOngrid CreateDefault()
        {
            return new ProductsBatterySystemOngrid()
            {
                NominalPower = 2000,
                MaxCharge = 2200,
                MaxDischarge = 2200,
                Coupling = BatSysCouplingType.DcIntermediate,
                E0 = 0.8,
                E5 = 0.82,
                E10 = 0.83,
                E20 = 0.87,
                E30 = 0.9,
                E50 = 0.95,
                E75 = 0.97,
                E100 = 0.98,
                SocBoostEnd = 0.9,
                DurationEqualisation = 10,
                CycleEqualisation = 180,
                SocFullEnd = 0.97,
                DurationFull = 5,
                CycleFull = 14,
                SocMin = 0.2,
                BoostDuration = 2,
                SocEqualEnd = 1,
                SocFloatStart = 0.96,
                SocBoostStart = 0.8,
                NumberOfBatteriesPerString = 12,
                NumberOfBatteryStrings = 1,
                Battery = new ProductsBattery
                {
                    BatteryType = BatteryType.LiCoOx,
                    RatedVoltage = 2,
                    NumberOfCellsSerie = 1,
                    NumberOfCellsParallel = 15,
                    InternalResistance = 0.001,
                    Selfdischarge = 0.03,
                    LifeCycles20 = 8164,
                    LifeCycles40 = 3700,
                    LifeCycles60 = 2213,
                    LifeCycles80 = 1470,
                    CapacityAt0167 = 171,
                    CapacityAt05 = 361,
                    CapacityAt1 = 497,
                    CapacityAt5 = 760,
                    CapacityAt10 = 860,
                    CapacityAt100 = 1070,
                    Width = 0.21,
                    Height = 0.71,
                    Length = 0.38,
                    Weight = 65
                }
            };
        }

        /// <summary>
        /// Builds the weather block from the climate location: position, time zone, height, and
        /// hourly temperature and irradiance series.
        /// </summary>
        private MeteoBlock CreateMeteoBlock(MeteoModel b)
        {
            var latitude = b.Data.ClimateLocationModel.LatitudeInRad;
            // Longitude and time zone are passed with their sign flipped, e.g. 0.2 rad becomes
            // -0.2 and a zone of 1 becomes -1.
            var longitude = -b.Data.ClimateLocationModel.LongitudeInRad;
            var timezone = -b.Data.ClimateLocationModel.Data.TimeZone;
            var height = b.Data.ClimateLocationModel.Data.Height;

            var aussenTemperatur = b.Data.ClimateLocationModel.Data.ValuesTemperature;
            var einstrahlungAvgHour = b.Data.ClimateLocationModel.Data.ValuesRadiation;

            var meteoBlock = new MeteoBlock(SimDict.MeteoBlock, null);
            meteoBlock.Latitude.Value = latitude;
            
            // The climate series are copied into arrays for the block's parameters.
            meteoBlock.Irradiance.Value = einstrahlungAvgHour.ToArray();
            meteoBlock.Temperature.Value = aussenTemperatur.ToArray();
            meteoBlock.Latitude.Value = latitude;
            meteoBlock.Longitude.Value = longitude;
            meteoBlock.Timezone.Value = timezone;
            meteoBlock.Height.Value = height;
            meteoBlock.SpectralLosses.Value = b.Data.LossesDueToSpectralMismatch.Value;
            meteoBlock.SunpositionModel.Value = "solpos";
            // The simplified_solis clear-sky model is chosen only for REINDL_Enhanced, and
            // Ineichen for every other diffuse model.
            meteoBlock.ClearSkyModel.Value = b.Data.DiffuseModel == DiffuseModelType.REINDL_Enhanced ? "simplified_solis" : "Ineichen";
            // The diffuse model is passed by its enum name.
            meteoBlock.DiffuseModel.Value = b.Data.DiffuseModel.ToString();

            Plant.ComponentInterfaces.Add(meteoBlock);

            return meteoBlock;
        }

        protected bool AddMeteoComponentsHorizontal(MeteoModel meteoModel)
        {
            // Sets Meteo and the shared connection fields that AddMeteoComponentsInclined extends.
            // Calling that method first would hit null fields. It always returns true.
            Meteo = CreateMeteoBlock(meteoModel);

            // Each connection starts with only the meteo output, and receiving ports are added
            // later by AddPort.
            _temperatureConnection = Plant.AddConnection(Meteo, Meteo.TemperatureOut);
            _irradianceGlobalConnection = Plant.AddConnection(Meteo, Meteo.IrradianceGlobalOut);
            _sunElevationConnection = Plant.AddConnection(Meteo, Meteo.ElevationSunOut);
            _sunAzimuthConnection = Plant.AddConnection(Meteo, Meteo.AzimuthSunOut);
            _irradianceClearSkyConnection = Plant.AddConnection(Meteo, Meteo.IrradianceClearSkyOut);
            _irradianceDiffuseConnection = Plant.AddConnection(Meteo, Meteo.IrradianceDiffuseOut);
            _irradianceDirectConnection = Plant.AddConnection(Meteo, Meteo.IrradianceDirectOut);

            return true;
        }

        protected MeteoBlockModule AddMeteoComponentsInclined(MeteoDTO data)
        {
            // Creates the tracker and module blocks for one surface. The tracker's inclination,
            // azimuth and cosine of incidence angle feed the module.
            var nachführung = AddNachführung(data);
            var module = AddModule(data);

            Plant.AddConnection(nachführung.GeneratorInclinationOut, module.ElevationModuleIn);
            Plant.AddConnection(nachführung.GeneratorAzimuthOut, module.AzimuthModuleIn);
            Plant.AddConnection(nachführung.CosineOfAngleOfIncidence, module.CosineOfAngleOfIncidenceIn);

            // The shared sun and irradiance connections gain this surface's tracker and module
            // inputs as extra receivers.
            _sunElevationConnection.AddPort(nachführung.SunElevationIn);
            _sunAzimuthConnection.AddPort(nachführung.SunAzimuthIn);
            _sunElevationConnection.AddPort(module.ElevationSunIn);
            _sunAzimuthConnection.AddPort(module.AzimuthSunIn);
            _irradianceDiffuseConnection.AddPort(module.IrradianceDiffuseIn);
            _irradianceDirectConnection.AddPort(module.IrradianceDirectIn);
            _irradianceClearSkyConnection.AddPort(module.IrradianceClearSkyIn);

            // Without an energy balance, the module is returned with only its inputs wired. The
            // balance outputs and spectral-loss connection are left untouched.
            if (data.EBilanz == null)
            {
                return module;
            }


            //einstrahlung auf die module
            Plant.AddConnection(module.IrradianceGlobalTiltedOut, data.EBilanzMeteo.ModulEinstrahlungIn);

            //Irradiance ground reflected
            Plant.AddConnection(module.IrradianceGroundReflectedTiltedOut, data.EBilanzMeteo.BodenreflexionIn);

            //Irradiance shadowed
            Plant.AddConnection(module.IrradianceGlobalTiltedShadowedOut, data.EBilanzMeteo.VerschattungEinstrahlungIn);

            // rückseiten einstrahlung
            _irradianceRearConnection = Plant.AddConnection(module.IrradianceRearTotal, data.EBilanzMeteo.BacksideIrradianceIn);

            //einstrahlung reflexion des moduls
            _irradianceAfterReflexionConnection = Plant.AddConnection(module.IrradianceGlobalTiltedAfterReflexionOut, data.EBilanzMeteo.ReflexionEinstrahlungIn);

            // einstrahlung meteo block
            
            _irradianceGlobalConnection.AddPort(data.EBilanzMeteo.MeteoEinstrahlungIn);
            // The spectral-loss connection is created for the first surface with a balance and
            // extended on later ones. By contrast, the rear and after-reflection fields above are
            // replaced by a new connection on each such call.
            if (_irradianceAfterSpectralLossesConnection == null)
            {
                _irradianceAfterSpectralLossesConnection = Plant.AddConnection(Meteo.IrradianceAfterSpectralLossesOut, data.EBilanzMeteo.HorizontalEinstrahlungIn);
            }
            else
            {
                _irradianceAfterSpectralLossesConnection.AddPort(data.EBilanzMeteo.HorizontalEinstrahlungIn);
            }

            return module;
        }

        private MeteoBlockModule AddModule(MeteoDTO b)
        {
            // The surface number in the name keeps module blocks of several surfaces apart.
            var module = new MeteoBlockModule(SimDict.MeteoBlockModule + b.ModelflaechenNr, null);
            module.TranspositionModel.Value = b.TranspositionModel.ToString();
            module.ReflexionModel.Value = "Ashrae";
            // With horizon shading, the horizon profile is copied into parallel azimuth and
            // elevation arrays in the collection's key order. Otherwise a percentage shading model
            // is chosen by DiffuseOnly.
            if (b.IsHorizontVerschattung)
            {
                module.ShadowModel.Value = "polynomial";

                var angleAzimuth = new double[b.Verschattung360Grad.Count];
                var angleElevation = new double[b.Verschattung360Grad.Count];

                for (int i = 0; i < b.Verschattung360Grad.Count; i++)
                {
                    angleAzimuth[i] = b.Verschattung360Grad.Keys[i];
                    angleElevation[i] = b.Verschattung360Grad.Values[i];
                }

                module.HorizonAngleAzimuth.Value = angleAzimuth;
                module.HorizonAngleElevation.Value = angleElevation;
            }
            else
            {
                module.ShadowModel.Value = b.DiffuseOnly ? "Verschattung5Prozent" : "Verschattung10Prozent";
                module.ShadowPercentage.Value = b.VerschattungProzent;
            }
            module.Albedo.Value = b.Albedo;
            // The IAM value is used as the reflection coefficient at 50 degrees.
            module.ReflectionCoefficientAt50Degrees.Value = b.IAM;
            module.BacksideIrradianceModel.Value = b.BacksideIrradianceModel.ToString();
            module.ShadingByMountingStructure.Value = b.ShadingByMountingStructure;
            module.HeightFromGroundOfMountingStructure.Value = b.HeightFromGroundOfMountingStructure;
            module.RowDistanceOfMountingStructure.Value = b.RowDistanceOfMountingStructure;
            module.WidthOfMountingStructure.Value = b.WidthOfMountingStructure;
            Plant.ComponentInterfaces.Add(module);

            return module;
        }

        private Nachfuehrung AddNachführung(MeteoDTO b)
        {
            // Tracker named by surface number. Inclination and azimuth are passed in radians,
            // while the rotation limits go into the Deg parameters.
            var nachf = new Nachfuehrung(SimDict.Nachfuehrung + b.ModelflaechenNr, null);
            nachf.KindOfTracking.Value = b.KindOfTracking;
            nachf.Backtracking.Value = b.Backtracking.ToInt();
            nachf.GroundUtilization.Value = b.GroundUtilization;
            nachf.RotationLimitOneDeg.Value = b.RotationLimitOne;
            nachf.RotationLimitTwoDeg.Value = b.RotationLimitTwo;
            nachf.GeneratorInclination.Value = b.NeigungRad;
            nachf.GeneratorAzimuth.Value = b.AusrichtungRad;
            Plant.ComponentInterfaces.Add(nachf);

            return nachf;
        }

        /// <summary>
        /// Wires one reference module to a new inclined surface. The global and rear irradiance
        /// inputs join existing connections if the fields are already set, whether by
        /// AddMeteoComponentsInclined with an energy balance or by an earlier call. Otherwise they
        /// start new connections from this module.
        /// </summary>
        protected void AddRefModulWithRadiation(PVGenerator pvGen, MeteoDTO data, PVRefModulDto data2)
        {
            var module = AddMeteoComponentsInclined(data);
            // Must come after AddMeteoComponentsInclined, because the steps below use that
            // module's outputs.
            var pvRefModul = AddPVRefModul(pvGen, data2);
            
            //G - Einstrahlung
            if (_irradianceAfterReflexionConnection == null)
            {
                _irradianceAfterReflexionConnection = Plant.AddConnection(module.IrradianceGlobalTiltedAfterReflexionOut, pvRefModul.G );

            }
            else
            {
                _irradianceAfterReflexionConnection.AddPort(pvRefModul.G);
            }

            // Rückseiteneinstrahlung

            if (_irradianceRearConnection == null)
            {
                _irradianceRearConnection = Plant.AddConnection(module.IrradianceRearTotal, pvRefModul.IrradianceBackside);
            }
            else
            {
                _irradianceRearConnection.AddPort(pvRefModul.IrradianceBackside);
            }


            //G_diff - diffuse Einstrahlung
             Plant.AddConnection(module.IrradianceIsotropicTiltedAfterReflexionOut, pvRefModul.einstrahlungDiffusIn);

        }

        /// <summary>
        /// A single constant irradiance feeds both the reference module's global and diffuse inputs
        /// through one connection.
        /// </summary>
        protected KonstanteVorgabe AddEinstrahlungsComponent(double einstrahlung, PVGenerator pvGen, RefPVModul pvRefModul)
        {
            var gKonst = new KonstanteVorgabe(SimDict.KonstanteG, null);
            gKonst.wert.Value = einstrahlung;

            Plant.ComponentInterfaces.Add(gKonst);

            Plant.AddConnection(gKonst.wertOut, pvRefModul.G)
                .AddPort(pvRefModul.einstrahlungDiffusIn);
            return gKonst;
        }

        /// <summary>
        /// Same as the constant source, but with a series of values. It uses the same
        /// SimDict.KonstanteG name.
        /// </summary>
        protected ArrayVorgabe AddIrradianceArrayComponent(double[] einstrahlung, PVGenerator pvGen, RefPVModul pvRefModul)
        {
            var gKonst = new ArrayVorgabe(SimDict.KonstanteG, null);
            gKonst.Werte.Value = einstrahlung;
            Plant.ComponentInterfaces.Add(gKonst);

            Plant.AddConnection(gKonst.wertOut, pvRefModul.G)
                .AddPort(pvRefModul.einstrahlungDiffusIn);
            return gKonst;
        }

        /// <summary>
        /// Converts the value with ToSIValue from Celsius, then replaces _temperatureConnection so
        /// later consumers attach to this constant source rather than the weather block.
        /// </summary>
        protected KonstanteVorgabe AddTemperatureComponent(double temperatur)
        {
            var tempKon = new KonstanteVorgabe(SimDict.KonstanteT, null);
            var temperaturC = temperatur.ToSIValue(Unit.Celsius);
            tempKon.wert.Value = temperaturC;
            _temperatureConnection = Plant.AddConnection(tempKon, tempKon.wertOut);
            Plant.ComponentInterfaces.Add(tempKon);

            return tempKon;
        }

        protected ArrayVorgabe AddTemperatureArrayComponent(double[] temperature)
        {
            var tempKon = new ArrayVorgabe(SimDict.KonstanteT, null);
            // Every element is converted from Celsius in the same way as the single-value variant,
            // and the connection field is replaced likewise.
            tempKon.Werte.Value = temperature.Select(x => x.ToSIValue(Unit.Celsius)).ToArray();
            _temperatureConnection = Plant.AddConnection(tempKon, tempKon.wertOut);
            Plant.ComponentInterfaces.Add(tempKon);

            return tempKon;
        }
    }
}

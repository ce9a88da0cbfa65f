/*
 * Runs the project's simulations through SimulationManager. Each run prepares meteo input, builds
 * a plant with a builder, registers the results manager's loggings, starts the run and copies the
 * logged series back into the manager's result groups. The main SimulatePlant entry can start a
 * run without shadow and a run with shadow as background tasks, and pumps a dispatcher frame on
 * the calling thread until all tasks end. The two runs coordinate through the fields
 * simulationFinished, simulationWithoutShadowStillRunning, noShadowEnergy and the cancellation
 * token. Other entry points run single-purpose simulations: one module's yield, irradiation per
 * square metre (memoised in MemoryCache), heat profile, a coarse-to-fine orientation search and
 * module test-point voltages. Every run leaves its time axis in the shared results field, whose
 * length decides SimulationAborted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using QuareTix.Common.Helper;
using System.Security.Cryptography;
using System.Runtime.Caching;
using PVModelling.MinuteSplitter;
using System.Text;
using System.Xml;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Common.DirectoryMethods;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Meteo;
using QuareTix.PV.Plantbuilder;
using Newtonsoft.Json;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Calculation.Simulation;
using BravoMex.PV.GUI;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Internal;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.Main._oldStructure.Model.Simulation.ResultsManager;
using BravoMex.Infrastructure.Resources;
using SimulationManagerResult = BravoMex.PV.Models.SimulationManagerResult;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using Ini = BravoMex.PV.Main.ProgramManagement.Internal.Ini;

namespace QuareTix.PV.Main.Simulation
{
  [ResourceStringUsageFinderIgnoreScan]
  public class SimulationFrameworkController
  {
    /// <summary>
    /// Replaced by most runs. SaveXmlPlant and GetHashFromPlant read the hash or XML from whichever
    /// manager was stored last.
    /// </summary>
    private SimulationManager simulationManager;
    /// <summary>
    /// Filled by ReturnResultTime after a run. Elsewhere the code sets a one-element array when a
    /// run fails or is skipped, and a zeroed 8760-element array when a stored result is reused, so
    /// SimulationAborted tells the two apart.
    /// </summary>
    private double[] results;
    /// <summary>
    /// Set when shadow losses are calculated. In the run without shadow it selects the .txt result
    /// path, the shadow-loss progress callbacks and the third argument of CalculateResults.
    /// </summary>
    public bool Has3DandDirektAbschattungsWerte;
    /// <summary>
    /// Polled with Volatile.Read by the run with shadow before it collects results. Cleared when
    /// the run without shadow ends or leaves early.
    /// </summary>
    public bool simulationWithoutShadowStillRunning;

    /// <summary>
    /// Number of hourly time series values in one year.
    /// </summary>
    private int valuesInOneYear = 8760;

    private IMainPresenter mainPresenter;
    /// <summary>
    /// Yearly AC generator energy minus feed-in clipping from the run without shadow. It is written
    /// into the model as AvailablePVEnergyWithoutShadow by a later run.
    /// </summary>
    private double noShadowEnergy;
    /// <summary>
    /// Plant hash of the last run without shadow. SimulateProject saves and restores it around the
    /// replacement of the results model.
    /// </summary>
    private string SimulationModelStringWithoutShadow = string.Empty;
    /// <summary>
    /// The builder and results manager are shared by the three
    /// GetVoltagesForTemperatureAndRadiation calls of one CalculatePruefstellen.
    /// </summary>
    private PVModuleVoltagesPlantBuilder pruefPlantBuilder;
    private PVModuleVoltagesResultsManager pruefResultsManager;
    private IAlsavexLogger log;
    private ISimulationProgressView simulationProgressView;
    private SimulationProgressPresenter simulationProgressPresenter;
    /// <summary>
    /// Copied from a new token source at each public SimulatePlant call. SimulateProject and
    /// SimulationAborted read this field, not a parameter.
    /// </summary>
    private CancellationToken cancellationToken;
    private CancellationTokenSource cancellationTokenSource;
    /// <summary>
    /// Becomes true once a plant has been built and its logging configured. The task that starts
    /// the run with shadow waits on it.
    /// </summary>
    private bool simulationFinished;

    public bool SimulationAborted
    {
      // && binds tighter than ||, so the run counts as aborted when the length is neither 8760
      // (hourly) nor 525600 (8760 * 60, minute values), or when cancellation was requested. For
      // example, a one-element array gives true, and a zeroed 8760-element array gives false
      // unless the token is cancelled.
      get => results.Length != valuesInOneYear && results.Length != valuesInOneYear * 60 || cancellationToken.IsCancellationRequested;
    }

    /// <summary>
    /// Calls PrepareMeteoData, so creating a controller can synthesise minute values, show a
    /// progress dialog or show an error message.
    /// </summary>
    public SimulationFrameworkController()
    {
      valuesInOneYear = 8760;
      SimulationModelStringWithoutShadow = string.Empty;
      simulationManager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      log = AlsavexLoggingConfiguration.GetLogger<SimulationFrameworkController>();
      PrepareMeteoData();
    }

    /// <summary>
    /// mainPresenter is used only to call SetCursorWaiting at the end of a plant simulation. It may
    /// be null when the parameterless constructor is used.
    /// </summary>
    public SimulationFrameworkController(IMainPresenter mainPresenter)
      : this() => this.mainPresenter = mainPresenter;

    /// <summary>
    /// Makes the project's meteo radiation match its resolution setting. Failures are logged and
    /// shown to the user, not rethrown, so callers continue with whatever data is present.
    /// </summary>
    public void PrepareMeteoData()
    {
      FormProgress progress = null;
      var meteoModel = ProjectController.ProjectModel.MeteoModel;

      try
      {
        var progressEvent = new ProgressEventType((sender, args) =>
        {
          // The dialog is created on the first progress event, with a range of 0 to 365. No dialog
          // appears when no minute synthesis reports progress.
          if (progress == null)
          {
            progress = new FormProgress(Resources.RS_SyntheseDerMinutenwerte, 0, 365) { StartPosition = FormStartPosition.CenterScreen, };
          }

          progress.UpdateProgress(sender, args);
        });

        var result = GetMinuteResolution(meteoModel, progressEvent);

        // The dialog exists only if a progress event fired during synthesis.
        if (progress != null)
        {
          progress.ProgrammaticClose = true;
          progress.Close();
        }

        // GetMinuteResolution returns either the success resource text or an error text. Any other
        // text is thrown here and handled by the generic catch below.
        if (result != Resources.RS_Simulationsberechnungen_erfolgreich_beendet)
        {
          throw new Exception(result);
        }
      }
      catch (FileNotFoundException ex)
      {
        // A missing file gets the missing-climate-data message. Every other failure gets the
        // minute-values message.
        var errorMessage = Resources.RS_KlimadatenKonntenNichtGefundenWerden + " " + ex.Message + ".";
        log.Error(errorMessage, ex);
        ProgramManagement.ShowErrorWithMantisReporting(errorMessage, ex);
      }
      catch (Exception ex)
      {
        var errorMessage = Resources.RS_MinutenwerteNichtErzeugt + " " + ex.Message + ".";
        log.Error(errorMessage, ex);
        ProgramManagement.ShowErrorWithMantisReporting(errorMessage, ex);
      }
    }

    /// <summary>
    /// With minute irradiance enabled, synthesises minute values from the meteo file, rounds them
    /// to 3 decimals and replaces ValuesRadiation. Otherwise, if ValuesRadiation holds more than
    /// one year of hourly values, it reloads the meteo file into the project temp directory.
    /// </summary>
    private string GetMinuteResolution(MeteoModel meteoModel, ProgressEventType progress)
    {
      if (meteoModel.Data.IsIrradianceInOneMinuteResolution)
      {
        IMeteoSynMinutes meteoSyn = IoCFactory.Resolve<MeteoSynMinutes>();

        if (progress != null)
        {
          meteoSyn.OnUpdateProgress += progress;
        }

        var minutes = meteoSyn.GetMinutes(meteoModel.GetMeteoFile, true);

        // A null or empty list returns meteoSyn.Error as text. PrepareMeteoData then throws it as
        // an exception.
        if (minutes == null || minutes.Count == 0)
        {
          // some error occured
          var resultError = meteoSyn.Error;
          return resultError;
        }

        meteoModel.Data.ClimateLocationModel.Data.ValuesRadiation = minutes.Select(v => v.Round(3)).ToList();
      }
      else
      {
        // A list left by an earlier minute run has 525600 entries, which exceeds 8760 and triggers
        // the reload. A list of exactly 8760 entries is left as it is.
        if (meteoModel.Data.ClimateLocationModel.Data.ValuesRadiation.Count > valuesInOneYear) // change to hours
        {
          var setMeteoFileController = new SetMeteoFileService();
          setMeteoFileController.SetMeteoFile(meteoModel, meteoModel.GetMeteoFile, ProgramManagement.Paths.PrjTempDir);
        }
      }

      return Resources.RS_Simulationsberechnungen_erfolgreich_beendet;
    }

    /// <summary>
    /// Builds a one-second simulation (start 0, stop one second, step and log interval one second)
    /// and runs the module voltage plant under three temperature and irradiance pairs. U0 takes Uo
    /// from the empty-load pair, while UMax and UMin take UMpp from the max and min pairs. Each
    /// read happens right after its call, because every call returns the same shared results
    /// manager.
    /// </summary>
    public PruefstellenResultsDTO CalculatePruefstellen(PruefstellenDTO data)
    {
      pruefPlantBuilder = new PVModuleVoltagesPlantBuilder();
      var pruefModelDTO = new PVRefModulDto();
      pruefModelDTO.Einbausituation = data.Einbausituation;
      pruefModelDTO.PvModuleModel = data.PvModuleModel;
      pruefPlantBuilder.PVRefModulData = pruefModelDTO;
      var builder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineSekunde,
        MinimalTimeStep = SimTimes.EineSekunde,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EineSekunde,
      };
      var info = builder.BuildSimulationInfos();
      var pruefsstellenResults = new PruefstellenResultsDTO();
      pruefResultsManager = new PVModuleVoltagesResultsManager();
      pruefsstellenResults.U0 = GetVoltagesForTemperatureAndRadiation(data.TLeer, data.GLeer, info).Uo;
      pruefsstellenResults.UMax = GetVoltagesForTemperatureAndRadiation(data.TMax, data.GMax, info).UMpp;
      pruefsstellenResults.UMin = GetVoltagesForTemperatureAndRadiation(data.TMin, data.GMin, info).UMpp;
      return pruefsstellenResults;
    }

    /// <summary>
    /// Simulierung nur für 1 Modul
    /// </summary>
    /// <returns></returns>
    public double[] SimulatePVOnGrid1Modul(ModuleAreaModel areaModel)
    {
      var plantBuilder = new PVOnGridPlant1ModulBuilder();
      var model = ProjectController.ProjectModel;
      var oldDiffuse = ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel;
      var minuteResolution = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
      ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel = DiffuseModelType.Default;
      ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution = false;
      // Runs after the settings switch, so the conversion below sees hourly radiation.
      PrepareMeteoData();
      var convertToSimulationData = new ConvertModelToSimulationData();
      convertToSimulationData.Convert(model, areaModel);
      plantBuilder.MeteoDTO = convertToSimulationData.MeteoData;
      plantBuilder.PVRefModulData = convertToSimulationData.PVRefModulData;
      plantBuilder.MeteoModel = model.MeteoModel;
      var simulationFrameworkSimInfoBuilder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineStunde,
        MinimalTimeStep = SimTimes.EineMinute,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EinJahr
      };
      PrepareMeteoData();
      var simulationFrameworkResultsManager = new OnePVModuleResultsManager();

      Plant plant = plantBuilder.BuildPlant();
      SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
      // The plant is loaded before the loggings are registered on the manager, and the run starts
      // only afterwards. Results can only read back what was registered.
      simulationManager.LoadSystem(plant, simulationInfos);
      ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, simulationManager);
      simulationManager.StartSimulation(ignoreErrors: false);
      Results(simulationFrameworkResultsManager, SimulationType.PVNetz, simulationManager);
      // Restores the values captured above. This is reached only if the run and result reading
      // completed without throwing.
      ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel = oldDiffuse;
      ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution = minuteResolution;
      return simulationFrameworkResultsManager.SolarErtragWatt;
    }

    /// <summary>
    /// Same one-module yearly run as SimulatePVOnGrid1Modul, but keeps the current diffuse model
    /// and resolution and does not regenerate meteo data.
    /// </summary>
    public double[] SimulateModuleForSizingFactor(ModuleAreaModel areaModel)
    {
      var plantBuilder = new PVOnGridPlant1ModulBuilder();
      var model = ProjectController.ProjectModel;
      var convertToSimulationData = new ConvertModelToSimulationData();
      convertToSimulationData.Convert(model, areaModel);
      plantBuilder.MeteoDTO = convertToSimulationData.MeteoData;
      plantBuilder.PVRefModulData = convertToSimulationData.PVRefModulData;
      plantBuilder.MeteoModel = model.MeteoModel;
      var simulationFrameworkSimInfoBuilder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineStunde,
        MinimalTimeStep = SimTimes.EineMinute,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EinJahr
      };
      var simulationFrameworkResultsManager = new OnePVModuleResultsManager();

      Plant plant = plantBuilder.BuildPlant();
      SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
      simulationManager.LoadSystem(plant, simulationInfos);
      ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, simulationManager);
      simulationManager.StartSimulation(ignoreErrors: false);
      Results(simulationFrameworkResultsManager, SimulationType.PVNetz, simulationManager);
      return simulationFrameworkResultsManager.SolarErtragWatt;
    }

    public void SimulatePlant(SimulationType typeOfSimulation, bool withWindow)
    {
      // Wollen wir eine 3D-Simulation machen?
      var result3DAvailable = ProjectController.ProjectModel.Visual3DModel.Data.HasDirectShadingValues && File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath);
      // Cases: a project without 3D gives true. A 3D project with 3D results gives true. A 3D
      // project without 3D results gives false, which selects the branch below that only runs
      // without shadow.
      var noShadowSim = !ProjectController.ProjectModel.SystemTypeInfo.Has3D || result3DAvailable;
      // True only for a 3D project with 3D results and the ini option for shading losses enabled.
      // In that case both a run without shadow and a run with shadow are started.
      var calculateShadowLosses = (ProgramManagement.Ini.Results.CalculateYieldLossDueToShading && ProjectController.ProjectModel.SystemTypeInfo.Has3D) & result3DAvailable;
      var noShadowSimAborted = false;

      // All three tasks start as completed no-op tasks, so WhenAll below always has three valid
      // tasks whatever branch runs.
      var t1 = Task.Run(() => { });

      var t2 = Task.Run(() => { });

      var t3 = Task.Run(() => { });

      // A new source is created for each call. The presenter receives it, so aborting from the
      // dialog cancels the token the runs poll.
      cancellationTokenSource = new CancellationTokenSource();
      cancellationToken = cancellationTokenSource.Token;

      // The view and presenter are created once and reused by later calls. The owner is the first
      // open WinForms form, so at least one form must be open.
      if (simulationProgressView == null && withWindow)
      {
        simulationProgressView = new SimulationProgressView() { Owner = System.Windows.Forms.Application.OpenForms[0] };
        this.simulationProgressPresenter = new SimulationProgressPresenter(this.simulationProgressView, cancellationTokenSource);
      }

      // Minute-resolution projects wait longer before the run with shadow starts: at least 2000 ms
      // and at most 10000 ms. Hourly projects wait at least 250 ms and at most 1250 ms.
      var progressDialogShowAfterMs = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 2000 : 250;
      var progressDialogShowAfterTimeout = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 10000 : 1250;

      try
      {
        // Take precedence over parallel WithShadow simulation.
        if (calculateShadowLosses)
        {
          Has3DandDirektAbschattungsWerte = true;

          // The flag is set inside the task before the run starts. SimulateProject of the run with
          // shadow polls it before collecting results.
          t1 = Task.Run(() =>
          {
            simulationWithoutShadowStillRunning = true;

            SimulatePlantWithoutShadow(typeOfSimulation, withWindow, cancellationToken);

            // Reads SimulationAborted from the shared fields once the run without shadow has
            // returned.
            noShadowSimAborted = SimulationAborted;
          });

          ThreadHelper.ThrowOnUiThreadIfFaulted(t1);
        }

        if (!noShadowSimAborted && noShadowSim)
        {
          t2 = Task.Run(() =>
          {
            // TaskStatus values up to Running mean t1 has not finished. The loop polls every 100
            // ms and ends once simulationFinished is true and the minimum wait has passed, or once
            // the maximum wait is exceeded. For an hourly project, the run with shadow therefore
            // starts after about 250 to 1250 ms.
            if (t1.Status <= TaskStatus.Running && calculateShadowLosses)
            {
              var includedStartTime = DateTime.Now;

              var timeWaited = DateTime.Now - includedStartTime;

              while (!this.simulationFinished || timeWaited < TimeSpan.FromMilliseconds(progressDialogShowAfterMs))
              {
                timeWaited = DateTime.Now - includedStartTime;

                if (timeWaited > TimeSpan.FromMilliseconds(progressDialogShowAfterTimeout))
                {
                  break;
                }

                Thread.Sleep(100);
              }
            }

            SimulatePlant(typeOfSimulation, withWindow, cancellationToken);
          });

          ThreadHelper.ThrowOnUiThreadIfFaulted(t2);
        }
        else if (!noShadowSim && !calculateShadowLosses && ProjectController.ProjectModel.SystemTypeInfo.Has3D)
        {
          t3 = Task.Run(() =>
          {
            SimulatePlantWithoutShadow(typeOfSimulation, withWindow, cancellationToken);
          });

          ThreadHelper.ThrowOnUiThreadIfFaulted(t3);
        }

        // PushFrame keeps dispatching messages on this thread until the continuation sets Continue
        // to false. The continuation runs once all three tasks end, including when they fault.
        var frame = new System.Windows.Threading.DispatcherFrame();

        Task.WhenAll(t1, t2, t3).ContinueWith(t =>
                                             {
                                               frame.Continue = false;
                                             });
        System.Windows.Threading.Dispatcher.PushFrame(frame);
      }
      catch (Exception exMain)
      {
        // On any failure, the runs are cancelled through the presenter if one exists, otherwise
        // through the token source.
        string msg = Resources.RS_SimulationsFehler + Environment.NewLine + exMain.Message;
        log.Error(msg, exMain);
        if (simulationProgressPresenter != null)
        {
          simulationProgressPresenter.Abort();
        }
        else
        {
          cancellationTokenSource.Cancel();
        }

        // A one-element array makes SimulationAborted true. Clearing both model strings keeps a
        // later run from matching a stored hash and skipping its simulation.
        results = new double[1];
        ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = string.Empty;
        ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = string.Empty;

        var notification = new SimulationNotification(Guid.NewGuid().ToString(), msg, ErrorType.Fatal);
        ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.SimulationNotifications.Add(notification);

        // With a window, the errors are shown and the method returns normally. Without a window,
        // the exception reaches the caller.
        if (withWindow)
        {
          ErrorController.Instance.ShowErrors(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.SimulationNotifications, simulationAborted: true);
        }
        else
        {
          throw exMain;
        }
      }

      // Reset so the next call's wait loop does not see a flag left from this run.
      simulationFinished = false;
    }

    /// <summary>
    /// Memoises the yearly irradiation per square metre for an input pair. The key joins the
    /// SHA-256 hex of both JSON-serialised inputs (64 + 64 characters). Results stay in the
    /// process-wide MemoryCache.Default with a one-hour sliding expiration, so repeated calls with
    /// equal inputs skip the simulation.
    /// </summary>
    public double SimulateRadiation(MeteoModel data2, MeteoDTO data)
    {
      var key = string.Empty;
      var d2 = Generate256Hash(JsonConvert.SerializeObject(data2));
      var d3 = Generate256Hash(JsonConvert.SerializeObject(data));
      key = d2 + d3;
      ObjectCache cache = MemoryCache.Default;

      // The region argument must be null for MemoryCache.
      if (cache.Contains(key, null))
      {
        return Convert.ToDouble(cache[key]);
      }

      var plantBuilder = new RadiationPerSmPlantBuilder();
      plantBuilder.MeteoData = data;
      plantBuilder.Meteo2Data = data2;

      var simulationFrameworkSimInfoBuilder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineStunde,
        MinimalTimeStep = SimTimes.EineMinute,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EinJahr
      };
      var simulationFrameworkResultsManager = new RadiationPerSquareMeterResultsManager();

      Plant plant = plantBuilder.BuildPlant();
      SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
      simulationManager.LoadSystem(plant, simulationInfos);
      ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, simulationManager);
      // Results go to the hourly results path with the .txt extension appended.
      simulationManager.SetResultsPath(ProgramManagement.Paths.SimResultsHourlyPath + FileExtension.Txt);
      simulationManager.StartSimulation(ignoreErrors: false);
      Results(simulationFrameworkResultsManager, SimulationType.Einstrahlung, simulationManager);
      // Results fills the shared results field first, so CalculateResults works on this run's time
      // axis.
      simulationFrameworkResultsManager.CalculateResults(results, ProjectController.ProjectModel, false);
      var val = simulationFrameworkResultsManager.Radiation.ValueInCurrentUnitAsDouble(5);
      var cacheItemPolicy = new CacheItemPolicy { SlidingExpiration = TimeSpan.FromHours(1) };
      MemoryCache.Default.Set(key, val, cacheItemPolicy);
      return val;
    }

    /// <summary>
    /// Scales the heat load until the simulated yearly heating energy matches the input, for at
    /// most 10 passes. Each pass simulates, takes ratio = target / simulated and multiplies the
    /// load by it. Example: target 12000, simulated 10000 gives ratio 1.2, so a load of 8 becomes
    /// 9.6. If the next pass simulates 11990, the ratio is about 1.00083, still above the 0.0005
    /// tolerance, so another pass runs.
    /// </summary>
    public double GetHeatLoad(double heatingEnergyInput, double heatLoadInput)
    {
      var ratioTolerance = 0.0005;
      // Starting at 1.2 makes the loop run at least once.
      var ratio = 1.2;
      var iterationCounter = 10;
      double val;
      var heatLoad = heatLoadInput;

      while (Math.Abs(ratio - 1) > ratioTolerance && iterationCounter > 0)
      {
        val = GetYearlyHeatingEnergy(simulationManager);

        // A non-positive simulated energy would make the ratio infinite or negative, so 0.001 is
        // returned instead.
        if (val <= 0)
        {
          return 0.001;
        }

        ratio = heatingEnergyInput / val;
        // GetYearlyHeatingEnergy reads the load from the thermal model, so the scaled value is
        // written there before the next pass. Scaling starts from heatLoadInput, not from the
        // stored value.
        ProjectController.ProjectModel.ThermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature = ratio * heatLoad;
        heatLoad = ratio * heatLoad;
        iterationCounter--;
      }

      return ProjectController.ProjectModel.ThermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature;
    }

    /// <summary>
    /// Three-stage grid search on its own manager, so the field manager is left untouched. Each
    /// list is {min, max, step}. The first list is inclination, searched from 0 to 90 in steps of
    /// 10, then ±10 in steps of 4, then ±4 in steps of 1. The second list is azimuth, searched from
    /// 0 to 360 in steps of 45, then ±45 in steps of 15, then ±15 in steps of 5. Example: a coarse
    /// best of 30/180 gives a medium search over 20..40 and 135..225.
    /// </summary>
    public List<double> SimulateBestOrientation(Guid modulFeldId)
    {
      var simulationManager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      var anglesCoarse = SimulateBestOrientation(modulFeldId, new List<double> { 0, 90, 10 }, new List<double> { 0, 360, 45 }, simulationManager);
      var anglesMedium = SimulateBestOrientation(modulFeldId, new List<double> { anglesCoarse[0] - 10, anglesCoarse[0] + 10, 4 }, new List<double> { anglesCoarse[1] - 45, anglesCoarse[1] + 45, 15 }, simulationManager);
      var anglesFine = SimulateBestOrientation(modulFeldId, new List<double> { anglesMedium[0] - 4, anglesMedium[0] + 4, 1 }, new List<double> { anglesMedium[1] - 15, anglesMedium[1] + 15, 5 }, simulationManager);
      // A result at or below 0 is shifted into the positive range, e.g. -5 becomes 355 and 0
      // becomes 360. The third element is the best yield, including the tie bonus.
      anglesFine[1] = anglesFine[1] > 0 ? anglesFine[1] : anglesFine[1] + 360;
      return anglesFine;
    }

    /// <summary>
    /// Azimuth is held at one value through the {azimuth, azimuth, 1} list. Only the refined
    /// inclination is returned.
    /// </summary>
    public double SimulateBestInclinationFixedAzimuth(Guid modulFeldId, double azimuth)
    {
      var simulationManager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      var anglesCoarse = SimulateBestOrientation(modulFeldId, new List<double> { 0, 90, 10 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      var anglesMedium = SimulateBestOrientation(modulFeldId, new List<double> { anglesCoarse[0] - 10, anglesCoarse[0] + 10, 4 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      var anglesFine = SimulateBestOrientation(modulFeldId, new List<double> { anglesMedium[0] - 4, anglesMedium[0] + 4, 1 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      return anglesFine[0];
    }

    public double SimulateBestInclination1AxisTracking(Guid modulFeldId)
    {
      // Azimuth 180 is used in the northern hemisphere and 0 otherwise. The search then refines
      // only the inclination.
      var azimuth = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere ? 180 : 0;
      var simulationManager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      var anglesCoarse = SimulateBestOrientation(modulFeldId, new List<double> { 0, 90, 10 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      var anglesMedium = SimulateBestOrientation(modulFeldId, new List<double> { anglesCoarse[0] - 10, anglesCoarse[0] + 10, 4 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      var anglesFine = SimulateBestOrientation(modulFeldId, new List<double> { anglesMedium[0] - 4, anglesMedium[0] + 4, 1 }, new List<double> { azimuth, azimuth, 1 }, simulationManager);
      return anglesFine[0];
    }

    /// <summary>
    /// Builds the plant without running it and inserts "_", a timestamp and "_" plus the plant hash
    /// before the .xml extension. The hour uses the 12-hour "hh" format, and Replace acts on every
    /// occurrence of the extension text in the name.
    /// </summary>
    public void SaveXmlPlant(string filename, bool withoutShadow)
    {
      var xmlPlant = GenerateXmlFromPlant(withoutShadow);
      var hash = simulationManager.GetHashOfPlant();
      xmlPlant.Save(filename.Replace(FileExtension.Xml, "_" + DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss") + "_" + hash + FileExtension.Xml));
    }

    public XmlDocument GenerateXmlFromPlant(bool withoutShadow)
    {
      // Returns null only when the builder returned no plant. With no meteo file, an empty new
      // manager is stored and its XML is returned.
      if (!SimulatePlant(withoutShadow))
      {
        return null;
      }

      var xmlPlant = simulationManager.GetXml();
      return xmlPlant;
    }

    /// <summary>
    /// Builds the plant, loads it and registers the loggings without starting a run, so the stored
    /// manager can produce a hash or XML. The plant is disposed once loaded. The new manager
    /// replaces the field whether or not a meteo file exists.
    /// </summary>
    private bool SimulatePlant(bool noShadowSim, CancellationToken token = default(CancellationToken))
    {
      var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      var withWindow = false;
      var model = ProjectController.ProjectModel;
      // Off-grid projects use the island-grid simulation type; all others use grid-connected.
      var type = model.SystemTypeInfo.HasOffGrid ? SimulationType.Inselnetz : SimulationType.PVNetz;
      var factory = new SimulationFactory();
      var simulationFrameworkSimInfoBuilder = factory.MakeSimulationFrameworkSimInfoBuilder(type, model.MeteoModel.Data.IsIrradianceInOneMinuteResolution);
      var isMeteoFile = File.Exists(model.MeteoModel.GetMeteoFile);

      if (isMeteoFile)
      {
        SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
        MainPlantBuilder plantBuilder = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(type, model,
                                            ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath);
        plantBuilder.SimulateWithoutShadow = noShadowSim;
        plantBuilder.WithWindow = withWindow;
        plantBuilder.CancellationToken = token;
        Plant plant = plantBuilder.BuildPlant();

        if (plant == null)
        {
          results = new double[1];
          return false;
        }

        manager.SetResultsPath(ProgramManagement.Paths.SimResultsHourlyPath);
        manager.LoadSystem(plant, simulationInfos);
        var simulationFrameworkResultsManager = factory.MakeSimulationFrameworkResultsManager(type, model, noShadowSim,
                                                    plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
        ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, manager);
        LogInverterUiVc(manager);
        plant.Dispose();
        GC.Collect();
      }

      simulationManager = manager;
      return true;
    }

    public string GetHashFromPlant()
    {
      var result3DAvailable = ProjectController.ProjectModel.Visual3DModel.Data.HasDirectShadingValues && File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath);
      var noShadowSim = !ProjectController.ProjectModel.SystemTypeInfo.Has3D || result3DAvailable;
      // Passes the negation, so the plant is built without shadow only for a 3D project without 3D
      // results. This mirrors the branch choice in the public SimulatePlant.
      SimulatePlant(!noShadowSim);
      var hashOfPlant = simulationManager.GetHashOfPlant();
      return hashOfPlant;
    }

    /// <summary>
    /// Reads results already on disk into result groups without simulating. Returns null when
    /// neither the hourly result file nor its .txt variant exists. A throwaway controller supplies
    /// a manager and the results field, and its constructor also runs PrepareMeteoData.
    /// </summary>
    public static List<SimulationManagerResult> GetResultGroups()
    {
      if (!File.Exists(ProgramManagement.Paths.SimResultsHourlyPath) && !File.Exists(ProgramManagement.Paths.SimResultsHourlyPath + FileExtension.Txt))
      {
        return null;
      }

      var projectModel = ProjectController.ProjectModel;
      var factory = new SimulationFactory();
      var type = ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid ? SimulationType.Inselnetz : SimulationType.PVNetz;
      var result3DAvailable = projectModel.Visual3DModel.Data.HasDirectShadingValues && File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath);
      var noShadowSim = !projectModel.SystemTypeInfo.Has3D || result3DAvailable;
      bool withShadowSim = !noShadowSim;
      SimulationFrameworkResultsManager resultsManager = factory.MakeSimulationFrameworkResultsManager(type, projectModel, withShadowSim, null, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
      var sim = new SimulationFrameworkController();
      sim.simulationManager.SetResultsPath(ProgramManagement.Paths.SimResultsHourlyPath);
      sim.Results(resultsManager, type, sim.simulationManager);
      resultsManager.CalculateResults(sim.results, projectModel, false);
      return resultsManager.ResultGroups;
    }

    /// <summary>
    /// Each call builds a fresh plant on a new manager with the given temperature and irradiance.
    /// It reuses the shared results manager and replaces the field manager and results. The
    /// returned object is the same instance on every call, so its values must be read before the
    /// next call.
    /// </summary>
    private PVModuleVoltagesResultsManager GetVoltagesForTemperatureAndRadiation(double temperature, double radiation, SimulationInfos simulationInfo)
    {
      var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
      pruefPlantBuilder.Temperatur = temperature;
      pruefPlantBuilder.Einstrahlung = radiation;
      Plant plant = pruefPlantBuilder.BuildPlant();
      manager.LoadSystem(plant, simulationInfo);
      ConfigureLoggingFromResultsManager(pruefResultsManager, manager);
      manager.StartSimulation(ignoreErrors: false);
      Results(pruefResultsManager, SimulationType.PVNetz, manager);
      pruefResultsManager.CalculateResults(results, ProjectController.ProjectModel, false);
      simulationManager = manager;
      return pruefResultsManager;
    }

    private bool GetSimulationResult(SimulationManager simulationManager)
    {
      // The bool return value is not used by Results. Only the out array matters.
      return simulationManager.ReturnResultTime(out results);
    }

    private void SimulatePlant(SimulationType typeOfSimulation, bool withWindow, CancellationToken token)
    {
      SimulatePlant(typeOfSimulation, withWindow, false, token);
    }

    public void SimulatePlantWithoutShadow(SimulationType typeOfSimulation, bool withWindow, CancellationToken cancellationToken)
    {
      SimulatePlant(typeOfSimulation, withWindow, true, cancellationToken);
    }

    /// <summary>
    /// Builds and runs one plant simulation. Plant hashes are compared with the hashes stored in
    /// the project's results model to skip unchanged runs. Depending on the window flag, the run
    /// starts immediately or waits for the progress presenter to call SimulateProject. On every
    /// return path, the manager used is stored in the field.
    /// </summary>
    private void SimulatePlant(SimulationType typeOfSimulation, bool withWindow, bool noShadowSim, CancellationToken cancellationToken)
    {
      this.simulationFinished = false;
      // In shadow-loss mode the run without shadow writes to the hourly path with .wof replaced by
      // .txt. When the path carries that extension, the two concurrent runs therefore use
      // different result files.
      var directory = noShadowSim && Has3DandDirektAbschattungsWerte ? ProgramManagement.Paths.SimResultsHourlyPath.Replace(FileExtension.Wof, FileExtension.Txt) : ProgramManagement.Paths.SimResultsHourlyPath;
      var manager = new SimulationManager(directory);
      var model = ProjectController.ProjectModel;
      var factory = new SimulationFactory();
      var simulationFrameworkSimInfoBuilder = factory.MakeSimulationFrameworkSimInfoBuilder(typeOfSimulation, model.MeteoModel.Data.IsIrradianceInOneMinuteResolution);
      var meteoFile = File.Exists(model.MeteoModel.GetMeteoFile);
      string hash = string.Empty;
      SimulationFrameworkResultsManager resultsManager = null;

      if (meteoFile && !cancellationToken.IsCancellationRequested)
      {
        SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
        // Net-metering profiles are recalculated before the plant builder reads the consumption
        // data.
        PrepareNetMeteringConsumptions();

        MainPlantBuilder plantBuilder = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(typeOfSimulation, model,
                                            ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath);

        plantBuilder.SimulateWithoutShadow = noShadowSim;

        plantBuilder.WithWindow = withWindow;

        plantBuilder.CancellationToken = cancellationToken;
        Plant plant = plantBuilder.BuildPlant();

        // No plant gives a one-element results array, so the run counts as aborted. Clearing the
        // flag releases a run with shadow that is waiting on it.
        if (plant == null)
        {
          results = new double[1];
          simulationManager = manager;
          if (noShadowSim)
          {
            simulationWithoutShadowStillRunning = false;
          }
          return;
        }

        manager.SetResultsPath(directory);
        manager.LoadSystem(plant, simulationInfos);
        resultsManager = factory.MakeSimulationFrameworkResultsManager(typeOfSimulation, model, noShadowSim,
                                 plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
        ConfigureLoggingFromResultsManager(resultsManager, manager);
        LogInverterUiVc(manager);
        // The hash is taken after loading and logging setup, before the plant is disposed.
        hash = manager.GetHashOfPlant();
        plant.Dispose();
        GC.Collect();
        // Releases the wait loop of the task that starts the run with shadow.
        simulationFinished = true;

        // Insel
        if (typeOfSimulation == SimulationType.Inselnetz)
        {
          // Off-grid runs also register the message variables of the island grid and of each
          // cluster, named with the cluster prefix plus index 0..Count-1. Results reads them back
          // in the same order.
          SaveOsrFaultResults(new Inselnetz(SimDict.Inselnetz, null).Meldungen, manager);

          for (var i = 0; i < ProjectController.ProjectModel.ClusterConfigurationModel.Data.Clusters.Count(); i++)
          {
            SaveOsrFaultResults(new ClusterV2($"{SimDict.ClusterV2}{i}", null).Meldungen, manager);
          }
        }

        // Cancelled after the build: both stored hashes are cleared and the results become 8760
        // zeros. SimulationAborted then stays true only through the token.
        if (cancellationToken.IsCancellationRequested)
        {
          model.ResultModel.SimulationResultsModel.Data.ModelString = string.Empty;
          model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = string.Empty;
          results = new double[valuesInOneYear];
          simulationManager = manager;
          return;
        }

        if (model.SystemTypeInfo.Has3D)
        {
          // A run with shadow in a 3D project whose 3D model has no shading gives up without
          // simulating. It clears the hash without shadow.
          if (!noShadowSim && !plantBuilder.ShadingAvailableIn3D)
          {
            model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = string.Empty;

            results = new double[valuesInOneYear];
            simulationManager = manager;

            return;
          }

          // An unchanged plant without shadow reuses stored values. Stored energy above 0 is kept
          // in noShadowEnergy. With no shading in 3D, only the result groups are remembered. With
          // zero energy and shading available, it falls through and simulates again.
          if (noShadowSim && hash == model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow)
          {
            results = new double[valuesInOneYear];
            simulationWithoutShadowStillRunning = false;

            if (model.ResultModel.SimulationResultsModel.Data.AvailablePVEnergyWithoutShadow > 0)
            {
              noShadowEnergy = model.ResultModel.SimulationResultsModel.Data.AvailablePVEnergyWithoutShadow;
              simulationManager = manager;
              return;
            }
            else if (!plantBuilder.ShadingAvailableIn3D)
            {
              ResultsToFileWriteController.RememberResultGroups(resultsManager.ResultGroups);
              this.simulationManager = manager;
              return;
            }
          }
        }

        // An unchanged plant with shadow skips the run. Zeroed 8760 results keep it from counting
        // as aborted.
        if (!noShadowSim && hash == model.ResultModel.SimulationResultsModel.Data.ModelString)
        {
          results = new double[valuesInOneYear];
          ResultsToFileWriteController.RememberResultGroups(resultsManager.ResultGroups);
          this.simulationManager = manager;
          return;
        }

        if (withWindow)
        {
          // One element until the presenter-driven run fills the results, so the state reads as
          // aborted until then.
          results = new double[1];

          // In the window case the presenter must exist, because progress, start and abort are
          // wired to it. The presenter calls SimulateProject later through the Start delegate, and
          // StopSimulation is its abort.
          if (noShadowSim && Has3DandDirektAbschattungsWerte)
          {
            // The temp directory with the Oscxml suffix is deleted before the shadow-loss run. The
            // other branch deletes the one with the Wof suffix.
            if (Directory.Exists(ProgramManagement.Paths.PrjTempDir + FileExtension.Oscxml))
            {
              AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.PrjTempDir + FileExtension.Oscxml, true, 5000);
            }

            manager.OnSimStep = simulationProgressPresenter.ReportShadowLossesSimulationProgress;
            simulationProgressPresenter.StartShadowLossesSimulation = () => SimulateProject(resultsManager, manager, noShadowSim, model, hash, meteoFile, withWindow);
            simulationProgressPresenter.AbortShadowSimulation = manager.StopSimulation;
            simulationProgressPresenter.ActivateShadowLossesSimulation();
          }
          else
          {
            if (Directory.Exists(ProgramManagement.Paths.PrjTempDir + FileExtension.Wof))
            {
              AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.PrjTempDir + FileExtension.Wof, true, 5000);
            }

            manager.OnSimStep = simulationProgressPresenter.ReportSimulationProgress;
            simulationProgressPresenter.StartSimulation = () => SimulateProject(resultsManager, manager, noShadowSim, model, hash, meteoFile, withWindow);
            simulationProgressPresenter.AbortSimulation = manager.StopSimulation;
            simulationProgressPresenter.ActivateSimulation();
          }
        }
        else
        {
          // Without a window the run executes at once on the current thread, which is a background
          // task when called from the public SimulatePlant.
          SimulateProject(resultsManager, manager, noShadowSim, model, hash, meteoFile, withWindow);
        }
      }
      else
      {
        results = new double[1];
      }

      // Runs on every path that reaches this point, including a missing meteo file or an early
      // cancellation.
      this.mainPresenter?.SetCursorWaiting();
      this.simulationManager = manager;
    }

    /// <summary>
    /// For projects with consumption and net metering only, rebuilds each net-metering
    /// consumption's values and marks every consumption group as changed. Daily-load-profile items
    /// with a non-empty Id and a non-zero annual value also get a new monthly shape and a
    /// regenerated profile.
    /// </summary>
    private void PrepareNetMeteringConsumptions()
    {
      if (ProjectController.ProjectModel.SystemTypeInfo.HasConsumption && ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
      {
        foreach (var verbrauchsGruppe in ProjectController.ProjectModel.ConsumptionModel.Data.ConsumptionGroups)
        {
          verbrauchsGruppe.HasChanged = true;

          foreach (var nmVerbrauch in verbrauchsGruppe.Data.NetMeteringVerbrauch)
          {
            var nmV = new NetMeteringConsumptionModel();
            nmV.Data = nmVerbrauch as NetMeteringConsumptionModelData;
            nmV.Data.Values = NetMeteringConsumptionModel.ValuesFromNetMetering(nmV.Data, ProjectController.ProjectModel).Values;

            if (nmV.Data.IsTageslastprofil && nmV.Data.Item.Id != Guid.Empty && nmV.Data.Values.JahreswertkWh != 0.0)
            {
              nmV.Data.Item.Strombedarf = nmV.Data.Values.JahreswertkWh;

              for (int i = 0; i < 12; i++)
              {
                // Percent of the annual value per day of each month. A fixed non-leap year is
                // used, so February has 28 days. Example: January at 310 kWh of 3650 kWh gives 310
                // / 31 / 3650 * 100 ≈ 0.274.
                nmV.Data.Item.Jahresverlauf[i] = nmV.Data.Values.MonateInkWh[i] / DateTime.DaysInMonth(2017, i + 1) / nmV.Data.Values.JahreswertkWh * 100;
              }

              var makeConsumptionProfile = new MakeProfile();
              var viewModel = new ConsumptionGeneratedViewModelItem();
              BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>();
              // The map is registered before the item is mapped onto the view model, which
              // MakeProfile turns into the new values.
              viewModel = Mapper.Map(nmV.Data.Item, viewModel);
              var itemTaglastprofil = makeConsumptionProfile.Calculate(viewModel);
              nmV.Data.Values = itemTaglastprofil;
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs a loaded simulation and writes its outcome into the project's results model. A run with
    /// shadow waits for the run without shadow and carries over its hash and energy, and a run
    /// without shadow records them. Both runs set notifications and show errors when windowed.
    /// </summary>
    private void SimulateProject(SimulationFrameworkResultsManager resultsManager, SimulationManager manager, bool noShadowSim, ProjectModel model, string hash, bool meteoFile, bool withWindow)
    {
      manager.StartSimulation(noShadowSim);

      if (!noShadowSim)
      {
        // Waits until the run without shadow ends, polling every 100 ms, or until cancellation.
        // That run sets noShadowEnergy and the stored hash, which are read below.
        while (Volatile.Read(ref simulationWithoutShadowStillRunning) && !cancellationToken.IsCancellationRequested)
        {
          Thread.Sleep(100);
        }
      }

      // On cancellation Results is skipped, so results keep their earlier value and
      // SimulationAborted stays true.
      if (!cancellationToken.IsCancellationRequested)
      {
        Results(resultsManager, ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid ? SimulationType.Inselnetz : SimulationType.PVNetz, manager);
      }

      if (meteoFile && !SimulationAborted)
      {
        if (!noShadowSim)
        {
          // Saved here because GetSimpleResults replaces the whole results model, which would drop
          // the hash without shadow.
          SimulationModelStringWithoutShadow = model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow;
        }

        model.ResultModel.SimulationResultsModel = resultsManager.GetSimpleResults(results, model);

        // A run without shadow with no stored hash, or with zero energy, records its hash and sets
        // noShadowEnergy to yearly AC energy minus feed-in clipping. Example: 10000 minus 200
        // gives 9800. Otherwise the saved hash and energy are written into the new model.
        if (noShadowSim && (SimulationModelStringWithoutShadow.Equals(string.Empty) || Math.Abs(noShadowEnergy - 0) < 0.000000001))
        {
          SimulationModelStringWithoutShadow = hash;
          model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = SimulationModelStringWithoutShadow;
          noShadowEnergy = model.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI - model.ResultModel.SimulationResultsModel.Data.ResultsConsumption.FeedInClipping.YearlyValueSI;
        }
        else
        {
          model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = SimulationModelStringWithoutShadow;
          model.ResultModel.SimulationResultsModel.Data.AvailablePVEnergyWithoutShadow = noShadowEnergy;
        }
      }
      else
      {
        model.ResultModel.SimulationResultsModel.Data.ModelString = string.Empty;
        model.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = string.Empty;
        model.ResultModel.SimulationResultsModel = new SimulationResultsModel();
      }

      if (resultsManager != null)
      {
        ResultsToFileWriteController.RememberResultGroups(resultsManager.ResultGroups);

        if (!SimulationAborted)
        {
          // The flag is true only for the run without shadow in shadow-loss mode.
          model.ResultModel.SimulationResultsModel = resultsManager.CalculateResults(results, model, noShadowSim && Has3DandDirektAbschattungsWerte);
        }

        // The hash is stored only for a completed run that is not the run without shadow in
        // shadow-loss mode. The next identical plant then takes the skip path in SimulatePlant.
        model.ResultModel.SimulationResultsModel.Data.ModelString = !SimulationAborted && (!noShadowSim || !Has3DandDirektAbschattungsWerte) ? hash : "";
      }

      if (meteoFile && resultsManager != null)
      {
        model.ResultModel.SimulationResultsModel.Data.SimulationNotifications = resultsManager.SetMeldungen();
      }
      else // Keine Klimadaten gefunden
      {
        var notification = new SimulationNotification(Guid.NewGuid().ToString(), String.Format(Resources.RS_KeineKlimadatenGefunden, model.MeteoModel.GetMeteoFile), ErrorType.Meteo);
        model.ResultModel.SimulationResultsModel.Data.SimulationNotifications.Add(notification);
      }

      if (resultsManager != null)
      {
        resultsManager.Dispose();
        GC.Collect();
      }

      // Non-short-circuit & gives the same result as && for these bools. The dialog is flagged as
      // aborted when the meteo file is missing or the run aborted.
      if (model.ResultModel.SimulationResultsModel.Data.SimulationNotifications.Count > 0 & withWindow)
      {
        ErrorController.Instance.ShowErrors(model.ResultModel.SimulationResultsModel.Data.SimulationNotifications, !meteoFile || SimulationAborted);
      }

      // Cleared last, after results and notifications are written. The waiting run with shadow
      // then reads a complete model.
      if (noShadowSim)
      {
        simulationWithoutShadowStillRunning = false;
      }
    }

    /// <summary>
    /// Null or empty input gives an empty string. Otherwise the UTF-8 bytes are hashed and
    /// BitConverter's uppercase hex has its dashes removed, giving 64 characters.
    /// </summary>
    private static string Generate256Hash(string data)
    {
      if (string.IsNullOrEmpty(data))
      {
        return string.Empty;
      }

      using (var cryptoServiceProvider = new SHA256Managed())
      {
        var content = Encoding.UTF8.GetBytes(data);
        var b2 = cryptoServiceProvider.ComputeHash(content);
        return BitConverter.ToString(b2).Replace("-", string.Empty);
      }
    }

    /// <summary>
    /// Simulates a year of the heat profile on the given manager and returns the yearly heating
    /// demand from the project's results model. The four directional heat-demand series are stored
    /// on the thermal model. Minute resolution, and the NZeroDefault5 diffuse model when active,
    /// are switched to hourly and Default for the run and then restored.
    /// </summary>
    public double GetYearlyHeatingEnergy(SimulationManager simulationManager)
    {
      var thermalModel = ProjectController.ProjectModel.ThermalModel;
      var meteoModel = ProjectController.ProjectModel.MeteoModel;
      var minuteResolution = meteoModel.Data.IsIrradianceInOneMinuteResolution;
      // The diffuse model is switched only when minute resolution was on.
      var nZeroDiffuseModel = meteoModel.Data.DiffuseModel == DiffuseModelType.NZeroDefault5;

      if (minuteResolution)
      {
        meteoModel.Data.IsIrradianceInOneMinuteResolution = false;

        if (nZeroDiffuseModel)
        {
          meteoModel.Data.DiffuseModel = DiffuseModelType.Default;
        }
      }

      PrepareMeteoData();
      var plantBuilder = new BravoMex.PV.Plantbuilder.HeatProfileFromEnergyPlantBuilder(thermalModel, meteoModel);
      var simulationFrameworkSimInfoBuilder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineStunde,
        MinimalTimeStep = SimTimes.EineMinute,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EinJahr
      };
      var simulationFrameworkResultsManager = new HeatProfileFromEnergyResultsManager();
      simulationFrameworkResultsManager.ReInit();

      var plant = plantBuilder.BuildPlant();
      SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
      simulationManager.LoadSystem(plant, simulationInfos);
      ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, simulationManager);
      simulationManager.SetResultsPath(ProgramManagement.Paths.SimResultsHourlyPath + FileExtension.Txt);
      simulationManager.StartSimulation(ignoreErrors: false);
      Results(simulationFrameworkResultsManager, SimulationType.Waermeprofil, simulationManager);
      simulationFrameworkResultsManager.CalculateResults(results, ProjectController.ProjectModel, false);

      string msg = string.Empty;
      // Read after CalculateResults, which is passed the project model.
      var heatingEnergy = ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.HeatingEnergyDemand.YearlyValueSI;
      double[] resultsN;
      // The unit output overwrites msg on each call and is not used.
      simulationManager.ReturnResult(SimDict.HeatDemandNorth, "IPowerHeatDemand_kW", out resultsN, out msg);
      thermalModel.EGlobalNorth = resultsN;

      double[] resultsE;
      simulationManager.ReturnResult(SimDict.HeatDemandEast, "IPowerHeatDemand_kW", out resultsE, out msg);
      thermalModel.EGlobalEast = resultsE;

      double[] resultsS;
      simulationManager.ReturnResult(SimDict.HeatDemandSouth, "IPowerHeatDemand_kW", out resultsS, out msg);
      thermalModel.EGlobalSouth = resultsS;

      double[] resultsW;
      simulationManager.ReturnResult(SimDict.HeatDemandWest, "IPowerHeatDemand_kW", out resultsW, out msg);
      thermalModel.EGlobalWest = resultsW;

      if (minuteResolution)
      {
        meteoModel.Data.IsIrradianceInOneMinuteResolution = true;

        if (nZeroDiffuseModel)
        {
          meteoModel.Data.DiffuseModel = DiffuseModelType.NZeroDefault5;
        }
      }

      return heatingEnergy;
    }

    /// <summary>
    /// Ausrichtungssimulation
    /// </summary>
    /// <returns></returns>
    private List<double> SimulateBestOrientation(Guid areaId, List<double> alpha, List<double> gamma, SimulationManager simulationManager)
    {
      var pvPlantBuilder = new BestOrientationPlantBuilder();
      var simulationFrameworkSimInfoBuilder = new SimulationFrameworkSimInfoBuilder
      {
        LogInterval = SimTimes.EineStunde,
        MinimalTimeStep = SimTimes.EineStunde,
        StartTime = SimTimes.Beginn0,
        StopTime = SimTimes.EinJahr
      };
      var simulationFrameworkResultsManager = new BestOrientationResultsManager();
      // Forced to Default diffuse and hourly irradiance for the run, and restored before the best
      // value is chosen.
      var oldDiffus = ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel;
      var minuteResolution = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
      ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel = DiffuseModelType.Default;
      ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution = false;
      PrepareMeteoData();
      var convertToSimulationData = new ConvertModelToSimulationData();
      convertToSimulationData.Convert(ProjectController.ProjectModel,
        ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Area(areaId));
      pvPlantBuilder.GammaMin = alpha[0];
      pvPlantBuilder.GammaMax = alpha[1];
      pvPlantBuilder.GammaStep = alpha[2];
      pvPlantBuilder.AlphaMin = gamma[0];
      pvPlantBuilder.AlphaMax = gamma[1];
      pvPlantBuilder.AlphaStep = gamma[2];
      pvPlantBuilder.MeteoData = convertToSimulationData.MeteoData;
      pvPlantBuilder.MeteoModel = ProjectController.ProjectModel.MeteoModel;
      PrepareMeteoData();
      simulationFrameworkResultsManager.GammaMin = alpha[0];
      simulationFrameworkResultsManager.GammaMax = alpha[1];
      simulationFrameworkResultsManager.GammaStep = alpha[2];
      simulationFrameworkResultsManager.AlphaMin = gamma[0];
      simulationFrameworkResultsManager.AlphaMax = gamma[1];
      simulationFrameworkResultsManager.AlphaStep = gamma[2];
      simulationFrameworkResultsManager.ReInit();

      Plant plant = pvPlantBuilder.BuildPlant();
      SimulationInfos simulationInfos = simulationFrameworkSimInfoBuilder.BuildSimulationInfos();
      simulationManager.LoadSystem(plant, simulationInfos);
      ConfigureLoggingFromResultsManager(simulationFrameworkResultsManager, simulationManager);
      simulationManager.SetResultsPath(ProgramManagement.Paths.SimResultsHourlyPath + FileExtension.StatusTxt);
      simulationManager.StartSimulation(ignoreErrors: false);
      Results(simulationFrameworkResultsManager, SimulationType.Ausrichtung, simulationManager);
      simulationFrameworkResultsManager.CalculateResults(results, ProjectController.ProjectModel, false);
      var list = simulationFrameworkResultsManager.Radiation;
      var resultGroups = simulationFrameworkResultsManager.ResultGroups;
      ProjectController.ProjectModel.MeteoModel.Data.DiffuseModel = oldDiffus;
      ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution = minuteResolution;
      // With no yield above 0, name stays empty and indexing its parts below throws.
      var max = 0.0;
      var name = "";
      var alphaInverted = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere ? 180 : 0;

      // Maximalen Wert über Angaben des Loggings suchen, bevorzugte Ausrichtung bei Gleichstand ist die Südausrichtung
      foreach (var result in list)
      {
        var correspnondingLogger = resultGroups[list.IndexOf(result)].Loggings.First();
        // Takes the first space-separated token of the signal name, splits it on '_' and parses
        // part 2. For example, a token a_30_180 gives 180, and the return values below would be 30
        // and 180. Each Radiation entry is paired with the result group at the same index.
        var currentAlpha = Double.Parse(correspnondingLogger.SignalName.Split(' ')[0].Split('_')[2]);
        // Yields at the hemisphere-facing azimuth get a 0.5 % bonus, so they win ties and
        // near-ties. Example: 1000 becomes 1005 and beats 1004 at another azimuth.
        var currentYieldAtAlpha = currentAlpha == alphaInverted ? result.YearlyValueSI * 1.005 : result.YearlyValueSI;

        if (max < currentYieldAtAlpha)
        {
          max = currentYieldAtAlpha;
          name = correspnondingLogger.SignalName;
        }
      }

      var newNameParts = name.Split(' ')[0].Split('_');
      return new List<double> { Double.Parse(newNameParts[1]), Double.Parse(newNameParts[2]), max };
    }

    /// <summary>
    /// Copies the run's time axis into the results field, then fills every Logging (double values)
    /// and InfoLogging (string values) of each group by component and logging name. These must
    /// match what ConfigureLoggingFromResultsManager registered. Off-grid runs also append
    /// island-grid and then per-cluster messages to Meldungen. The results file is reset at the
    /// end.
    /// </summary>
    private void Results(SimulationFrameworkResultsManager resultsManager, SimulationType type, SimulationManager simulationManager)
    {
      GetSimulationResult(simulationManager);

      foreach (var groupResult in resultsManager.ResultGroups)
      {
        foreach (var item in groupResult.Loggings)
        {
          simulationManager.ReturnResult(item.ComponentName, item.LoggingName, out double[] values, out string unit);
          item.Values = values;
          item.UnitName = unit;
        }

        foreach (var item in groupResult.InfoLoggings)
        {
          simulationManager.ReturnResult(item.ComponentName, item.LoggingName, out string[] values, out string unit);
          item.Values = values;
          item.UnitName = unit;
        }
      }

      string[] values2;
      string unit2;

      if (type == SimulationType.Inselnetz)
      {
        // Inselnetz
        simulationManager.ReturnResult(new Inselnetz(SimDict.Inselnetz, null).Meldungen, out values2, out unit2);

        foreach (var variable in values2)
        {
          resultsManager.Meldungen.Add(variable);
        }

        for (var i = 0; i < ProjectController.ProjectModel.ClusterConfigurationModel.Data.Clusters.Count(); i++)
        {
          simulationManager.ReturnResult(new ClusterV2($"{SimDict.ClusterV2}{i}", null).Meldungen, out values2, out unit2);

          foreach (var variable in values2)
          {
            resultsManager.Meldungen.Add(variable);
          }
        }
      }

      simulationManager.ResetResultsFile();
    }

    private void ConfigureLogging(string componentName, string loggingName, SimulationManager simulationManager)
    {
      simulationManager.SetLogging(componentName, loggingName);
    }

    /// <summary>
    /// Registers logging for a state variable. The component is the part of FullName before the
    /// first '.', and the logging name is FullName with every occurrence of component plus
    /// SimDict.Blocks.Char removed. Example: with '.' as that char, A.B.C gives component A and
    /// logging B.C.
    /// </summary>
    private void SaveOsrFaultResults(StateVariable variable, SimulationManager simulationManager)
    {
      var componentName = variable.FullName.Split('.')[0];
      var loggingName = variable.FullName.Replace(componentName + SimDict.Blocks.Char, "");
      simulationManager.SetLogging(componentName, loggingName);
    }

    /// <summary>
    /// Registers each Logging and InfoLogging of every result group, so Results can read them back
    /// after the run.
    /// </summary>
    private void ConfigureLoggingFromResultsManager(SimulationFrameworkResultsManager resultsManager, SimulationManager simulationManager)
    {
      foreach (var result in resultsManager.ResultGroups)
      {
        foreach (var logging in result.Loggings)
        {
          this.ConfigureLogging(logging.ComponentName, logging.LoggingName, simulationManager);
        }

        foreach (var logging in result.InfoLoggings)
        {
          this.ConfigureLogging(logging.ComponentName, logging.LoggingName, simulationManager);
        }
      }
    }

    private void LogInverterUiVc(SimulationManager simulationManager)
    {
      // Nothing is logged when IV-curve logging is set to None.
      if (ProgramManagement.Ini.Results.WithIvCurves == Ini.IvLoggingEnum.None)
      {
        return;
      }

      // When settings exist, the interconnections are limited to the configured maximum numbers of
      // inverters and MPP trackers.
      var verschaltungen = ProgramManagement.Ini == null ? new VerschaltungsGetter(ProjectController.ProjectModel).GetVerschaltung() : new VerschaltungsGetter(ProjectController.ProjectModel, ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults, ProgramManagement.Ini.Results.MaxNumberOfMppsForResults).GetVerschaltung();

      var verschaltungCounter = 0;
      var mppTrackerCounter = 1;

      foreach (WRVerschaltung verschaltung in verschaltungen)
      {
        var inverterCounter = 0;

        foreach (WrModel inverter in verschaltung)
        {
          var mppCounter = 0;

          // Indices are positional: free trackers are skipped but still advance both counters.
          // mppTrackerCounter counts from 1 across all inverters. Example: with two inverters of
          // two trackers each, the third tracker overall is [0][1][0] with counter 3, which is
          // logged in All mode or when IvCurvesMppTrackerNr is 3.
          foreach (var mppTracker in inverter.Data.ListOfMppTrackers)
          {
            if (mppTracker.Data.Strings.IsFree)
            {
              mppCounter++;
              mppTrackerCounter++;
            }
            else
            {
              string strValueForIvCurvesLogging = string.Format("[{0}][{1}][{2}]", verschaltungCounter, inverterCounter, mppCounter);

              if (ProgramManagement.Ini.Results.WithIvCurves == Ini.IvLoggingEnum.All || mppTrackerCounter == ProgramManagement.Ini.Results.IvCurvesMppTrackerNr)
              {
                ConfigureLogging(SimDict.PVGenerator, $"{SimDict.CalcBkt_Out_Parts_IV_iter_no_}{strValueForIvCurvesLogging}.IPower_MPP1_u_kW", simulationManager);
              }

              mppCounter++;
              mppTrackerCounter++;
            }
          }

          inverterCounter++;
        }

        verschaltungCounter++;
      }
    }

    /// <summary>
    /// If the temp directory with the Oscxml suffix exists, its file list is taken, the
    /// Wof-suffixed directory is deleted and the D3kof-suffixed directory is created. Each file is
    /// then copied to the temp path plus the Txt suffix plus its file name. File.Copy throws if a
    /// target file already exists.
    /// </summary>
    private void CopyListOfImplicitAssemblersRelevantForParallelSimulation()
    {
      if (!Directory.Exists(ProgramManagement.Paths.PrjTempDir + FileExtension.Oscxml))
      {
        return;
      }

      var files = Directory.GetFiles(ProgramManagement.Paths.PrjTempDir + FileExtension.Oscxml);

      if (Directory.Exists(ProgramManagement.Paths.PrjTempDir + FileExtension.Wof))
      {
        AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.PrjTempDir + FileExtension.Wof, true, 5000);
      }

      Directory.CreateDirectory(ProgramManagement.Paths.PrjTempDir + FileExtension.D3kof);

      foreach (var currentFile in files)
      {
        File.Copy(currentFile, ProgramManagement.Paths.PrjTempDir + FileExtension.Txt + Path.GetFileName(currentFile));
      }
    }
  }
}

/*
 * Builds a circuit diagram from a project model, writes it as SVG to one path, and converts that
 * SVG to PDF or PNG by starting rsvg-convert. Data flows from the adapter (inverters, AC cable,
 * frame, legend, power clipping) into the plan controller, which creates, draws and writes the
 * diagram. A Create method must run before any conversion, because only the Create methods set
 * _pageProperties, and the conversions read their output size from it. A conversion that fails on
 * the target path is retried into a temporary file in the application data directory, which is
 * then moved onto the target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Svg;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans.Controller
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;

    public class CircuitDiagramController
    {
        private readonly CircuitDiagramDataAdapter _circuitDiagramDataAdapter;
        private readonly PlanController _planController;

        /// <summary>
        /// Page size of the last created diagram; each Create method sets it, and the conversion
        /// methods read it for the output size.
        /// </summary>
        private IPageProperties _pageProperties;

        private readonly QuareTix.Common.Logger.IAlsavexLogger _logger =
            QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<CircuitDiagramController>();

        /// <summary>
        /// Target of every SVG write and the default input of both conversions.
        /// </summary>
        private string _circuitDiagramSvgFilePath;
        private string _gardazoApplicationDataDir;
        private string _pathToRsvgConvertExe;
        private IUserData _userData;


        /// <summary>
        /// rsvg-convert is started from pathToRsvgConvertExe. gardazoApplicationDataDir is used
        /// for temporary files when conversion fails.
        /// </summary>
        public CircuitDiagramController(string circuitDiagramSvgFilePath, IUserData userData,
            string gardazoApplicationDataDir, string pathToRsvgConvertExe)

        {
            _circuitDiagramDataAdapter = new CircuitDiagramDataAdapter();
            _planController = new PlanController();
            _circuitDiagramSvgFilePath = circuitDiagramSvgFilePath;
            _userData = userData;
            _gardazoApplicationDataDir = gardazoApplicationDataDir;
            _pathToRsvgConvertExe = pathToRsvgConvertExe;
        }

        /// <summary>
        /// The form the program calls: the program's paths and user data, rsvg-convert found on PATH.
        /// </summary>
        public CircuitDiagramController()
            : this(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.CircuitDiagramSvgFilePath,
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.UserData,
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.GardazoApplicationDataDir, "rsvg-convert")
        {
        }

        //---------------------------------------------------------------------------
        public void CreateCircuitDiagram(ProjectModel projectModel, ISchaltplanConfig config, bool withPlanElements,
            uint maxAmountModuleAreas = 0)
        {
            // Unpacks the stored configuration into the explicit overload; maxAmountModuleAreas
            // passes through unchanged.
            CreateCircuitDiagram(projectModel, config.PageProperties, config.FitOption,
                config.Data.ColorOption,
                config.Data.MitZeichungsRahmen, config.PlanLegendPosition,
                config.Data.LegendColor, withPlanElements, config.ConsumersDrawingOption, maxAmountModuleAreas);
        }

        //---------------------------------------------------------------------------
        public void CreateCircuitDiagram(ProjectModel projectModel, IPageProperties pageProperties,
            FitOption fitOption, ColorOption colorOption, bool withDrawingFrame,
            PlanLegendPosition planLegendPosition, Color legendColor, bool withPlanElements,
            ConsumersDrawingOption consumersDrawingOption, uint maxAmountModuleAreas = 0)
        {
            // Stored before building so that a later PDF or PNG conversion uses this page size.
            _pageProperties = pageProperties;
            var sizeInMM = pageProperties.SizeInMM;

            var circuitDiagram = GetCircuitDiagram(projectModel, sizeInMM, colorOption, withDrawingFrame,
                planLegendPosition, withPlanElements, maxAmountModuleAreas, consumersDrawingOption);

            // The written region is the drawing area including all sub plans, not just the wiring
            // area, placed on the page size of the diagram.
            _planController.SetAndWriteCircuitDiagram(fitOption, circuitDiagram, _circuitDiagramSvgFilePath,
                circuitDiagram.GetDrawingAreaIncludingAllSubPlans(), circuitDiagram.PageSize, legendColor);
        }

        //---------------------------------------------------------------------------
        public void CreateCircuitDiagramForCable(WrModel wrModel, ProjectModel projectModel)
        {
            _pageProperties = new PageProperties(PaperFormat.DINA3) {IsLandscape = true};
            var sizeInMM = _pageProperties.SizeInMM;

            var circuitDiagram = GetCircuitDiagramForCable(wrModel, projectModel, sizeInMM, ColorOption.CablesInColor);

            var drawingArea = circuitDiagram.WiringArea;
            // Worked example: a wiring area at (10,5) with size 40x20 scales to 120x60, which
            // becomes circuitSize; the page then grows by twice the offset to 140x70, giving equal
            // margins on both sides.
            drawingArea.Width *= 3;
            drawingArea.Height *= 3;

            var circuitSize = drawingArea.Size;

            drawingArea.Height += drawingArea.Y * 2;
            drawingArea.Width += drawingArea.X * 2;

            // Later conversions use circuitSize (120x60 in the example), not the padded 140x70
            // page handed to the writer below.
            _pageProperties = new PageProperties(PageUnits.Millimeter, circuitSize);

            // No fitting is applied, and the legend colour is fixed to black because this diagram
            // has no legend.
            _planController.SetAndWriteCircuitDiagram(FitOption.None, circuitDiagram, _circuitDiagramSvgFilePath,
                new RectangleF(drawingArea.Location, circuitSize), drawingArea.Size, Color.Black);
        }

        //---------------------------------------------------------------------------
        private ICircuitDiagram GetCircuitDiagram(ProjectModel projModel, SizeF pageSizeInMM, ColorOption colorOption,
            bool withDrawingFrame, PlanLegendPosition planLegendPosition, bool withPlanElements,
            uint maxAmountModuleAreas, ConsumersDrawingOption consumersDrawingOption)
        {
            var allInverterModel = projModel.AllInverterModel;
            var moduleAreaList = projModel.PvGeneratorModel.Data.ModuleAreaList;
            var systemTypeInfo = projModel.SystemTypeInfo;

            var acGridModel = projModel.AcGridModel;
            var consumptionModel = projModel.ConsumptionModel;
            var allCables = projModel.AllCablesModel;
            var projInfo = projModel.ProjectInfoModel;
            var thermalModel = projModel.ThermalModel;

            // The system name and the company lines below end up in the drawing frame's title
            // block.
            string systemName = ProjectTypeList.GetSystemNameWith3DFromSystemType(systemTypeInfo.Data.CurrentSystemType.Id);

            var companyInfo = new List<string>
            {
                _userData.Unternehmen, _userData.Adresse1, _userData.Adresse2, _userData.Land
            };

            // The first pass always builds the inverters without the limit so that the connected
            // module areas can be counted.
            var withMaxAmountModuleAreas = false;
            var inverters = _circuitDiagramDataAdapter.GetInverters(allInverterModel, moduleAreaList,
                withMaxAmountModuleAreas, false);

            // Flattens inverter → DC cables → string cables → connected module areas; only the
            // count and the power optimizer flag are used.
            var connectedModuleAreas = inverters
                .SelectMany(inverter => inverter.ConnectedDcCables.Values)
                .SelectMany(dcCable => dcCable.ConnectedStringCables.Values)
                .SelectMany(stringCable => stringCable.ModuleAreas.ConnectedModuleAreas)
                .ToList();

            // A limit of zero means "no limit". For example, with a limit of 10 and 12 connected
            // areas, the inverters are rebuilt in limited mode; with 10 or fewer areas the first
            // pass is kept.
            if (maxAmountModuleAreas != 0 && connectedModuleAreas.Count > maxAmountModuleAreas)
            {
                withMaxAmountModuleAreas = true;
                // Passed on as the tracker flag when any connected area has a power optimizer.
                var trackerModuleSelected = connectedModuleAreas.Any(module => module.HasPowerOptimizer);

                inverters = _circuitDiagramDataAdapter.GetInverters(allInverterModel, moduleAreaList,
                    withMaxAmountModuleAreas, trackerModuleSelected);
            }

            var acCable = _circuitDiagramDataAdapter.GetAcCable(systemTypeInfo, acGridModel, consumptionModel,
                consumersDrawingOption, string.Empty, thermalModel);

            // The limit flag is passed on here and to the legend, so that batteries and legend
            // follow the same limited mode as the inverters.
            _circuitDiagramDataAdapter.AddBatterySystems(acCable, inverters, projModel, withMaxAmountModuleAreas);

            _circuitDiagramDataAdapter.SetElementsInAllInverters(acCable, inverters, allCables, acGridModel,
                allInverterModel, moduleAreaList, withPlanElements);

            // Frame, legend and power clipping can only be filled after this call, because they
            // are parts of the returned diagram.
            var circuitDiagram = _planController.GetCircuitDiagram(pageSizeInMM, inverters, acCable, colorOption,
                withDrawingFrame, planLegendPosition);
            _circuitDiagramDataAdapter.SetDrawingFrame(circuitDiagram.DrawingFrame, projInfo, acGridModel,
                moduleAreaList, systemName, companyInfo);
            _circuitDiagramDataAdapter.SetLegend(circuitDiagram.PlanLegend, circuitDiagram, projModel,
                withMaxAmountModuleAreas, withPlanElements);
            _circuitDiagramDataAdapter.SetDynamicPowerClipping(circuitDiagram, allCables);

            // Drawing runs after all data is set; the text removal below works on the drawn SVG.
            _planController.DrawCircuitDiagram(circuitDiagram);

            if (withMaxAmountModuleAreas)
            {
                // In limited mode, the first SvgText found in the first inverter's frame is
                // blanked. First() needs at least one inverter and throws on an empty list.
                var powerClippingControlText = circuitDiagram.Inverters.First()
                    .Frame.SvgElement.Children.FindSvgElementOf<SvgText>();
                powerClippingControlText?.ReplaceText(string.Empty);
            }

            return circuitDiagram;
        }

        //---------------------------------------------------------------------------
        private ICircuitDiagram GetCircuitDiagramForCable(WrModel wrModel, ProjectModel projModel, SizeF pageSizeInMM,
            ColorOption colorOption)
        {
            var moduleAreaList = projModel.PvGeneratorModel.Data.ModuleAreaList;
            var systemTypeInfo = projModel.SystemTypeInfo;
            var acGridModel = projModel.AcGridModel;
            var consumptionModel = projModel.ConsumptionModel;
            var allCables = projModel.AllCablesModel;
            var allInverterModel = projModel.AllInverterModel;
            var thermalModel = projModel.ThermalModel;

            // Only the inverter built from wrModel is drawn; batteries, frame and legend are not
            // added on this path.
            var inverters = new List<IInverter>();
            var actualInverter = _circuitDiagramDataAdapter.GetInverter(wrModel, moduleAreaList);
            inverters.Add(actualInverter);

            // The option text is used only when the cables model allows security devices after the
            // consumer; otherwise it is empty.
            string optionTxt = allCables.SecurityDevices_AfterConsumerPossible
                ? Resources.OptionTrennschalter
                : string.Empty;
            var acCable =
                _circuitDiagramDataAdapter.GetAcCable(systemTypeInfo, acGridModel, consumptionModel,
                    ConsumersDrawingOption.Single, optionTxt, thermalModel);

            // Plan elements are always included for the cable diagram.
            _circuitDiagramDataAdapter.SetElementsInAllInverters(acCable, inverters, allCables, acGridModel,
                allInverterModel, moduleAreaList, true);

            var circuitDiagram = _planController.GetCircuitDiagram(pageSizeInMM, inverters, acCable, colorOption, false,
                PlanLegendPosition.None);
            _circuitDiagramDataAdapter.SetDynamicPowerClipping(circuitDiagram, allCables);

            _planController.DrawCircuitDiagram(circuitDiagram);

            return circuitDiagram;
        }

        //---------------------------------------------------------------------------
        public bool ConvertCircuitDiagramToPdf(string fileName, bool openFileImmediately)
        {
            var inputFile = _circuitDiagramSvgFilePath;
            var outputFile = fileName;
            // The size is cast to int, which truncates: a width of 296.9 mm becomes 296.
            var pageSize = _pageProperties.GetSizeInUnit(PageUnits.Millimeter);
            var width = pageSize.Width;
            var height = pageSize.Height;

            // Returns false if rsvg-convert failed on both the target and the temporary path.
            var statePDF = ConvertToPdf(inputFile, outputFile, Resources.StylePdf, (int) width, (int) height);

            if (statePDF && openFileImmediately)
            {
                try
                {
                    // Opens the PDF with the shell's file association. A failure is only logged,
                    // so the method still returns true once conversion succeeded.
                    Process.Start(outputFile);
                }
                catch (Exception ex)
                {
                    _logger.Error(Resources.ErrorShowFile + outputFile + Resources.ErrorShowFileEnd, ex);
                }
            }

            return statePDF;
        }

        //---------------------------------------------------------------------------
        public bool ConvertCircuitDiagramToPng(string targetFilePath)
        {
            return ConvertCircuitDiagramToPng(targetFilePath, _circuitDiagramSvgFilePath);
        }

        //---------------------------------------------------------------------------
        public bool ConvertCircuitDiagramToPng(string targetFilePath, string pathToSvg)
        {
            var pageSize = _pageProperties.GetSizeInUnit(PageUnits.Millimeter);

            // The PNG width is fixed at 1890 px and the height keeps the page ratio. For example,
            // 420x297 mm gives 297*1890/420 = 1336.5, which Math.Round (round half to even) makes
            // 1336.
            var width = 1890;
            var height = (int) Math.Round(pageSize.Height * width / pageSize.Width);

            // The PNG goes through the same routine as the PDF; only the style argument differs.
            return ConvertToPdf(pathToSvg, targetFilePath, Resources.StylePng, width, height);
        }

        //---------------------------------------------------------------------------
        private bool ConvertToPdf(string inputPath, string outputPath, string style, int width, int height)
        {
            var state = RunCommandLine(inputPath, outputPath, style, width, height);

            if (state == false)
            {
                // The temporary name is built from the resource format, the application data
                // directory and a number from 0 to 1999.
                var randomValue = new Random().Next(0, 2000);
                var outputTempPath = string.Format(Resources.OutputTempFile, _gardazoApplicationDataDir, randomValue);
                state = RunCommandLine(inputPath, outputTempPath, style, width, height);

                if (state)
                {
                    // The target is deleted first because File.Move throws when the destination
                    // exists.
                    if (File.Exists(outputPath))
                        File.Delete(outputPath);

                    try
                    {
                        File.Move(outputTempPath, outputPath);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(Resources.ErrorFileMove + outputTempPath + Resources.ErrorOn + outputPath, ex);
                        state = false;
                    }
                }

                // Removes the temporary file when conversion or the move failed; after a
                // successful move it no longer exists.
                if (File.Exists(outputTempPath))
                    File.Delete(outputTempPath);
            }

            return state;
        }

        //---------------------------------------------------------------------------
        private bool RunCommandLine(string inputPath, string outputPath, string style, int width, int height)
        {
            bool state = false;
            // Arguments: quoted input path, style text appended directly after it, pixel width and
            // height, aspect ratio kept, quoted output path. The quotes allow spaces in paths.
            var process = new Process
            {
                StartInfo =
                {
                    FileName = _pathToRsvgConvertExe,
                    Arguments =
                        $"\"{inputPath}\"{style} -w {width} -h {height} --keep-aspect-ratio --output=\"{outputPath}\"",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                },
                EnableRaisingEvents = true
            };
            // Any exception from Start, such as a missing executable, is not caught here and
            // reaches the caller.
            process.Start();

            // Waits at most 2 seconds; a timeout is logged and leaves state false.
            if (!process.WaitForExit(2000))
            {
                _logger.Error(Resources.ErrorLongAwaitsProcessDocConverter + style + Resources.ErrorOn);
            }
            else
            {
                int exitCode = process.ExitCode;

                if (exitCode == 0) //Executed succsesfuly
                {
                    state = true;
                }
                else
                {
                    // Standard error is redirected, so its text can be read here for the log once
                    // the process has ended with a non-zero code.
                    string error = process.StandardError.ReadToEnd();
                    _logger.Error(string.Format(Resources.ErrorCodeProcessDocConvert, style, exitCode, error));
                }
            }

            // Only a timed-out process is still running here; it is killed and given up to 3 more
            // seconds to end.
            if (!process.HasExited)
            {
                try
                {
                    process.Kill();

                    if (!process.WaitForExit(3000))
                    {
                        _logger.Error(Resources.ErrorNotClosedProcessDocConverter + style +
                                      Resources.ErrorOn);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(Resources.ErrorNotClosedProcessDocConverter + style + Resources.ErrorOn, ex);
                }
            }

            process.Dispose();

            // Any partial output of a failed run is deleted, so a failed path never keeps a stale
            // file.
            if (!state)
            {
                try
                {
                    if (File.Exists(outputPath))
                        File.Delete(outputPath);
                }
                catch (Exception ex)
                {
                    _logger.Error(Resources.ErrorDeleteFile + style + Resources.ErrorOn, ex);
                }
            }

            return state;
        }
    }
}

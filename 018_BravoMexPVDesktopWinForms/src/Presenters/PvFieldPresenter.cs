/*
 * Manages the module areas of the PV field, where an area is one set of PV modules in the project.
 * It creates, copies, renames and deletes areas in the project's module area list. On each change
 * it keeps the inverter wiring, cables, photo plan files and battery connection indexes in step,
 * then has the view refresh. It also works out values the view shows: an azimuth hint, a module
 * count sized from consumption against a simulated one-module yield, and a scaled maximum. The
 * project model and its area list are read once from ProjectController in the constructor. Later
 * calls therefore work on the project that was current then. A shared flag makes a second create
 * or copy call return at once while one is still running.
 */
namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using QuareTix.Common;
    using QuareTix.Common.Helper;
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.ErrorHandling;
    using QuareTix.PV.Main.PvField;
    using QuareTix.PV.Main.Results;
    using QuareTix.PV.Main.Simulation;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Main.Wow6432;
    using BravoMex.PV.Models;

    /// <summary>
    /// Presenter of the PV field.
    /// </summary>
    public class PvFieldPresenter : IPvFieldPresenter
    {
        #region field
        /// <summary>
        /// View.
        /// </summary>
        private readonly IPvFieldView view;

        /// <summary>
        /// Module list.
        /// </summary>
        private readonly ModuleAreaList areas;

        /// <summary>
        /// Project item.
        /// </summary>
        private readonly ProjectModel projectModel;

        /// <summary>
        /// battery controller.
        /// </summary>
        private readonly BatterySystemPresenter batterySystemPresenter;

        /// <summary>
        /// flag.
        /// </summary>
        private bool newModuleFixFlag;

        /// <summary>
        /// Initializes a new instance of the <see cref="PvFieldPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        public PvFieldPresenter(IPvFieldView view)
        {
            this.view = view;
            this.projectModel = ProjectController.ProjectModel;
            // Same list object that NewModuleArea later reads again through projectModel, so both
            // refer to one collection.
            this.areas = this.projectModel.PvGeneratorModel.Data.ModuleAreaList;
            this.batterySystemPresenter = new BatterySystemPresenter();
        }
        #endregion

        #region public
        /// <summary>
        /// Activate Warning.
        /// </summary>
        /// <param name="areaModel">Area.</param>
        public void ActivateWarning(ModuleAreaModel areaModel)
        {
            // Without a reference module in the roof layout the method returns early, so IsWarning
            // keeps whatever value it had before.
            if (areaModel.Data.Roof2DModel.Data.ReferencePVModule is null)
            {
                return;
            }

            if (areaModel.IsRoof)
            {
                // Warns when the module used in the roof layout differs from the area's current
                // module; the two IDs are compared through their string forms.
                areaModel.Data.IsWarning = areaModel.Data.Roof2DModel.Data.ReferencePVModule.ID.ToString() != areaModel.Data.PvModuleModel.Data.Id.ToString();
            }
            else
            {
                // Areas that are not roofs never carry this warning.
                areaModel.Data.IsWarning = false;
            }
        }

        /// <summary>
        /// get Azimut Info text.
        /// </summary>
        /// <param name="areaModel">area.</param>
        /// <returns>Result Text.</returns>
        public string AzimutHint(ModuleAreaModel areaModel)
        {
            // The hemisphere of the climate location is passed in, so the same module orientation
            // can give a different azimuth depending on the site.
            var azimutFlaeche = areaModel.AusrichtungToAzimut(
                                areaModel.UsedModulausrichtung,
                                this.projectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);
            return Resources.RS_Azimut + Strings.RM_SPACE + azimutFlaeche + Resources.RM_599;
        }

        /// <summary>
        /// New module Area.
        /// </summary>
        public void NewModuleArea()
        {
            // Re-entry guard shared with CopyModuleArea: while one create or copy is running,
            // further calls add nothing.
            if (this.newModuleFixFlag)
            {
                return;
            }

            this.newModuleFixFlag = true;

            // The new area starts with the default module and default inverter from the product
            // database.
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var wr = ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>();

            var id = this.areas.NewArea();
            var area = this.areas.Area(id);
            area.Data.PvModuleModel.Data = module;
            // Default PV losses and degradation from the program settings are copied into the new
            // area's own models.
            ProgramManagement.Ini.VerlustePV.CopyTo(area.Data.PvModuleLossesModel);
            ProgramManagement.Ini.PvModuleDegradation.CopyTo(area.Data.PvModuleDegradationModel);

            var vs = this.projectModel.AllInverterModel.Data.Verschaltungen;
            var moduleList = this.projectModel.PvGeneratorModel.Data.ModuleAreaList;
            // Creates wiring for the new area id with the default inverter, using the same area
            // list the id came from.
            AllInverterController.New(
                vs,
                moduleList,
                id,
                wr);
            this.view.RefreshPage();
            // The guard is released only after the view has refreshed.
            this.newModuleFixFlag = false;
        }

        /// <summary>
        /// Kopiert einen Eintrag in der ListView.
        /// </summary>
        /// <param name="areaModelSource">Source area.</param>
        public void CopyModuleArea(ModuleAreaModel areaModelSource)
        {
            if (this.newModuleFixFlag)
            {
                return;
            }

            this.newModuleFixFlag = true;
            // The new name is worked out before copying, so it does not clash with any existing
            // area name.
            var name = this.GetSig(areaModelSource.Data.Name, this.areas);

            var id = this.areas.CopyArea(areaModelSource, name, ProgramManagement.Paths.RoofTempPath, ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir);
            var s = this.projectModel.AllInverterModel;
            // Wiring is copied from the source id to the new id before the cables, because
            // CopyCable receives the updated inverter model.
            s.CopyVs(s.Data.Verschaltungen, areaModelSource.Data.Id, id);
            this.projectModel.AllCablesModel.CopyCable(s, areaModelSource.Data.Id, id);
            this.view.RefreshPage();
            this.newModuleFixFlag = false;
        }

        /// <summary>
        /// Builds a copy name. A name of the form "module area label, number, suffix" with a number
        /// from 1 to 49 gets the next number. If the name already holds a numbered copy label, that
        /// number is raised by one. Any other name that holds the copy label gets the suffix added
        /// after the label. All other names get a space and the copy label appended. If an area
        /// already has the result, the method calls itself on that result until the name is free.
        /// </summary>
        private string GetSig(string name, ModuleAreaList areas)
        {
            var retVal = string.Empty;
            for (var i = 1; i < 50; i++)
            {
                if (name.Equals(string.Format("{0} {1}{2}", Resources.RS_Modulflaeche, i, Strings.RM_31)))
                {
                    retVal = Resources.RS_Modulflaeche + " " + (i + 1) + Strings.RM_31;
                    break;
                }
            }

            if (name.Contains(Resources.RS_Kopie))
            {
                for (var i = 1; i < 50; i++)
                {
                    if (name.Contains(string.Format("{0} {1}{2}", Resources.RS_Kopie, i, Strings.RM_31)))
                    {
                        retVal = name.Replace(string.Format("{0} {1}{2}", Resources.RS_Kopie, i, Strings.RM_31), string.Format("{0} {1}{2}", Resources.RS_Kopie, i + 1, Strings.RM_31));
                        break;
                    }
                }
            }

            if (retVal.Equals(string.Empty) && name.Contains(Resources.RS_Kopie) && name.Contains(Resources.RS_Kopie))
            {
                retVal = name.Replace(Resources.RS_Kopie, Resources.RS_Kopie + Strings.RM_31);
            }

            if (retVal.Equals(string.Empty))
            {
                retVal = name + Strings.RM_SPACE + Resources.RS_Kopie;
            }

            foreach (ModuleAreaModel m in areas)
            {
                if (m.Data.Name.Equals(retVal))
                {
                    return this.GetSig(retVal, areas);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Löscht einen Eintrag in der DataListView.
        /// </summary>
        /// <param name="areaId">area.</param>
        public void DeleteModuleArea(Guid areaId)
        {
            this.projectModel.AllInverterModel.DeleteVs(
                 this.projectModel.AllInverterModel.Data.Verschaltungen,
                 this.projectModel.PvGeneratorModel.Data.ModuleAreaList,
                 areaId,
                 ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>());
            // The photo plan model is built from the area before DeleteArea removes it. The
            // wiring, the photo plan folder and the battery indexes must therefore be cleaned up
            // first.
            new PhotoPlanModel(this.areas.Area(areaId), ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir).DeleteFolder(ProgramManagement.Paths.PhotoplanDir);
            this.batterySystemPresenter.ResetConnectionIndex(this.projectModel);
            // DeleteArea returns an id that the view uses to reload the tree.
            var id = this.areas.DeleteArea(areaId, ProgramManagement.Paths.PrjTempDir);
            this.view.LoadTreeview(id);
        }

        /// <summary>
        /// Import photoplan to roof.
        /// </summary>
        /// <param name="areaModel">Area.</param>
        public void ImportPhotoplanToRoof(ModuleAreaModel areaModel)
        {
            var roofModel = areaModel.Data.Roof2DModel;

            var photoModel = new PhotoPlanModel(areaModel, ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir);
            var photoplanResults = photoModel.PhotoPlanResultsModel;

            // The module tilt from the photo plan results becomes both the reference module tilt
            // and the roof tilt, stored as strings through ToInvString.
            roofModel.Data.ReferencePVModule.Neigung = photoplanResults.Data.ModulesTilt.ToInvString();

            // The layout type is always set to this fixed value when importing.
            roofModel.Data.Projektdaten.AnlagenArt = "Steildach";
            roofModel.Data.Projektdaten.Azimut_Dach = roofModel.Data.Projektdaten.Azimut_Dach;
            roofModel.Data.Projektdaten.DachNeigung = photoplanResults.Data.ModulesTilt.ToInvString();

            // Module dimensions are divided by 1000; for example a width of 1134 becomes 1.134.
            var modWidth = areaModel.Data.PvModuleModel.Data.Width.ToDouble() / 1000;
            var modHeight = areaModel.Data.PvModuleModel.Data.Height.ToDouble() / 1000;

            // Height is passed before width, matching the parameter order of ImportPhotoplan.
            roofModel.ImportPhotoplan(roofModel.Data, modHeight, modWidth, photoplanResults.Data.Dachkoordinaten, photoplanResults.Data.Modulkoordinaten);
        }

        /// <summary>
        /// Berechnung des Maximums.
        /// </summary>
        /// <param name="nennleistung">Wert.</param>
        /// <param name="max">Gesamtmenge.</param>
        /// <returns>Wert - 0 bis 100.</returns>
        public int GeneratorMaximum(double nennleistung, int max)
        {
            // Convert.ToInt32 rounds halves to even; for example max 5 and nennleistung 0.5 give
            // 2.5, which becomes 2.
            return Convert.ToInt32(max * nennleistung);
        }

        /// <summary>
        /// Generiert aus den Flächen DAtem ein Bitmap.
        /// </summary>
        /// <param name="areaModel">area.</param>
        /// <returns>Bitmap.</returns>
        public Bitmap GeneratePicture(ModuleAreaModel areaModel)
        {
            return Roof2DPresenter.GeneratePicture(areaModel);
        }

        /// <summary>
        /// Zeiträume im Listview.
        /// </summary>
        /// <returns>Liste.</returns>
        public List<string> GetZeitRaeume()
        {
            // Order is year, then the months, then the worst month. If Date.Months holds twelve
            // entries, the indices 0, 1 to 12 and 13 match the window values used by
            // ModulAnzahlAusVerbrauchBerechnen.
            var retVal = new List<string> { Resources.RS_Jahr };
            retVal.AddRange(Date.Months);
            retVal.Add(Resources.RS_SchlechtesterMonat);
            return retVal;
        }

        /// <summary>
        /// Renames the modul area in the data listview.
        /// </summary>
        /// <param name="areaModel">Area model.</param>
        /// <param name="newName">New name of the area.</param>
        /// <returns>String.</returns>
        public string RenameModulArea(ModuleAreaModel areaModel, string newName)
        {
            var result = newName;
            var photoModel = new PhotoPlanModel(areaModel, ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir);
            // Files are renamed using the old name before Data.Name is overwritten; reversing
            // these lines would look for files under the new name.
            photoModel.RenameFiles(areaModel.Data.Name, newName);
            areaModel.Data.Name = result;
            ErrorController.Instance.CollectErrorsAndSend();
            return result;
        }

        /// <summary>
        /// Generatorleistung ermitteln, BKW-Berechnung mit Simulation.Core.
        /// </summary>
        /// <param name="areaModel">area.</param>
        public void ModulAnzahlAusVerbrauchForm(ModuleAreaModel areaModel)
        {
            // Modal dialog that receives the view, this presenter and the area; it is disposed
            // once ShowDialog returns.
            var dlg = new ModulAnzahlAusVerbrauchForm(this.view, this, areaModel)
            {
                Text = Resources.RS_PVzuVerbrauch,
            };
            dlg.ShowDialog();

            dlg.Dispose();
        }

        /// <summary>
        /// Generatorleistung ermitteln, BKW-Berechnung mit  Simulation.Core.
        /// </summary>
        /// <param name="auslegungsfenster">Zeitfloater.</param>
        /// <param name="meldung">out Parameter Reason of limitation.</param>
        /// <param name="areaModel">Area.</param>
        /// <returns>Modulanzahl.</returns>
        public int ModulAnzahlAusVerbrauchBerechnen(int auslegungsfenster, out string meldung, ModuleAreaModel areaModel)
        {
            // The message stays null unless consumption is not positive or the count is capped.
            meldung = null;
            var consLast = this.projectModel.ConsumptionModel.Verbrauch;
            // 8760 entries, one per hour of a 365-day year, filled with the simulated output of a
            // single module of this area.
            var consAnlage = new ConsumptionListModel(false, 8760);
            var solarSimulationResult = new SimulationFrameworkController().SimulatePVOnGrid1Modul(areaModel);
            consAnlage.Data.AddRange(solarSimulationResult);

            double wertekWh = consAnlage.JahreswertkWh;
            // Uses the area's own consumption when the system type has no consumption or the
            // project's annual consumption is not positive; otherwise it uses the project's annual
            // value.
            double lastkWh = !this.projectModel.SystemTypeInfo.HasConsumption || consLast.JahreswertkWh <= 0 ? areaModel.Data.OwnConsumption.Value : consLast.JahreswertkWh;
            // Window 0 keeps the annual values. Windows 1 to 12 select month index window minus 1.
            // Window 13 selects the worst month, found by comparing monthly consumption with
            // monthly yield. Monthly load always comes from the project consumption.
            if (auslegungsfenster != 0)
            {
                var monat = auslegungsfenster - 1;
                if (auslegungsfenster == 13)
                {
                    monat = consLast.Monate.SchlechtesterMonat(consAnlage.Monate);
                }

                wertekWh = consAnlage.MonateInkWh[monat];
                lastkWh = consLast.MonateInkWh[monat];
            }

            // Modules needed equal consumption times the ratio in percent, divided by the yield of
            // one module. For example 5000 kWh at 80% is 4000, and 4000 / 400 gives 10 modules.
            var wert = Math.Round(lastkWh * (areaModel.Data.RatioPVToConsumption.Value * 0.01) / wertekWh);
            // A non-positive load reloads the area in the view and sets a message, but the
            // calculation still goes on.
            if (lastkWh <= 0)
            {
                this.view.LoadArea(areaModel);
                meldung = string.Format(Resources.RS_VerbrauchNicht0);
            }

            var max = areaModel.Data.ModulanzahlDirekteEingabe.Max.ToInt();
            // The count is capped at the direct-entry maximum, and the ratio is worked back from
            // the capped count. For example 8 modules × 400 / 5000 × 100 gives 64%.
            if (wert > max)
            {
                wert = max;
                areaModel.Data.RatioPVToConsumption.Value = wert * wertekWh / lastkWh * 100;
                meldung = string.Format(Resources.RS_SolareDeckungsrateModulanzahlBegrenzung, wert);
            }

            return Convert.ToInt32(wert);
        }

        /// <summary>
        /// Start Roof 2D.
        /// </summary>
        /// <param name="areaModel">current area.</param>
        public void StartRoof(ModuleAreaModel areaModel)
        {
            // The roof layout component is told the maximum module count before the dialog opens.
            Wow6432.PvsolDllController.SetMaxCountPVModules(areaModel.Data.ModulanzahlDirekteEingabe.Max.ToInt());
            // The area's roof model is replaced by the dialog result; afterwards the warning is
            // cleared and the view reloads the roof and its info text.
            areaModel.Data.Roof2DModel = new Roof2DModel() { Data = Roof2DPresenter.ShowRoofDlg(areaModel) };
            this.view.LoadRoof();
            areaModel.Data.IsWarning = false;
            this.view.SetInformationText();
        }
        #endregion
    }
}

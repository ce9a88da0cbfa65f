/*
 * Presenter behind the PV field view that creates, copies, renames and deletes the project's
 * module areas and sizes an area's module count from consumption. The constructor takes the
 * current project and its module area list once, and every method works against those references.
 * New and copy share a busy flag that makes a re-entrant call return at once. Each change to an
 * area is paired with matching updates to inverter connections, cables or photo plan files keyed
 * by the area id or name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.PvField;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.PVFlaeche_zum_Verbrauch;
using QuareTix.Common;
using QuareTix.Common.Helper;

namespace BravoMex.PV.GUI
{
    public class PvFieldPresenter : IPvFieldPresenter
    {
        private IPvFieldView _view;
        private ModuleAreaList _moduleAreaList;
        private ProjectModel _prj;
        /// <summary>
        /// Set while NewModuleArea or CopyModuleArea runs; any call to either during that time is
        /// ignored, and the flag is cleared only after the view refreshes.
        /// </summary>
        private bool _isNewOrCopyRunning = false;

        #region Konstruktor --

        public PvFieldPresenter(IPvFieldView view)
        {
            _view = view;
            _prj = ProjectController.ProjectModel;
            _moduleAreaList = _prj.PvGeneratorModel.Data.ModuleAreaList;
        }
        #endregion --


        #region Methoden --

        /// <summary>
        /// Ermittelt die maximale Anzahl an Modulen.
        /// </summary>
        public int MaxAnzahlModule(int max)
        {
            // Without the max-module feature the caller's limit passes through unchanged; with it,
            // the feature's module number replaces the limit, even when it is larger.
            if (!ProgramManagement.Features.HasMaxModuleNumber)
                return max;

            return ProgramManagement.Features.ModuleNumber;
        }

        /// <summary>
        /// Neuberechnung <see cref="ModuleAreaModel.IsWarning"/> (<see cref="ModuleAreaModel.IsRoof"/> false).
        /// </summary>
        public void ActivateWarning(ModuleAreaModel areaModel)
        {
            // Without a reference module on the roof the warning flag is left as it was.
            if (areaModel.Data.Roof2DModel.Data.ReferencePVModule == null)
                return;

            // Roof areas warn when the roof's reference module id differs from the area's module
            // id, compared as strings; non-roof areas have the warning cleared.
            areaModel.Data.IsWarning = areaModel.IsRoof
                ? areaModel.Data.Roof2DModel.Data.ReferencePVModule.ID.ToString() !=
                  areaModel.Data.PvModuleModel.Data.Id.ToString()
                : false;
                
        }

        /// <summary>
        /// Praefix und Ausrichtung
        /// </summary>
        public string AzimutHint(ModuleAreaModel areaModel)
        {
            // The azimuth depends on the climate location's hemisphere; a result of 180 is shown
            // as the azimuth label followed by ": 180°".
            int azimut = areaModel.AusrichtungToAzimut(areaModel.UsedModulausrichtung,
                _prj.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            return $"{Resources.RS_Azimut}{": "}{azimut}{"°"}";
        }
        public void NewModuleArea()
        {
            if (_isNewOrCopyRunning) return;

            _isNewOrCopyRunning = true;

            ProductsPVModule defaultPVModule =
                ProjectController.GetDefaultProduct<ProductsPVModule>();

            ProductsPVInverter defaultPVInverter =
                ProjectController.GetDefaultProduct<ProductsPVInverter>();

            // The new area gets the default module and a copy of the default module losses from
            // the ini settings, then a connection with the default inverter is created for its id.
            Guid id = _moduleAreaList.NewArea();

            ModuleAreaModel newModel = _moduleAreaList.Area(id);
            newModel.Data.PvModuleModel.Data = defaultPVModule;

            //Default PVModule-Losses PVModul 
            ProgramManagement.Ini.VerlustePV.CopyTo(newModel.Data.PvModuleLossesModel);

            ModuleAreaList mal = _prj.PvGeneratorModel.Data.ModuleAreaList;
            WRVerschaltungen wrv = _prj.AllInverterModel.Data.Verschaltungen;

            AllInverterController.New(wrv, mal, id, defaultPVInverter);

            _view.RefreshPage();
            _isNewOrCopyRunning = false;
        }

        public void CopyModuleArea(ModuleAreaModel areaModelSource)
        {
            if (_isNewOrCopyRunning) return;

            _isNewOrCopyRunning = true;

            // The name is chosen before copying so that it does not clash with any existing area
            // name.
            string newName = GetNewName(areaModelSource.Data.Name, _moduleAreaList);

            Guid areaId = _moduleAreaList.CopyArea(areaModelSource, newName, ProgramManagement.Paths.RoofTempPath,
                ProgramManagement.Paths.PhotoplanDir);

            var allInverter = _prj.AllInverterModel;

            // Inverter connections are copied from the source id to the new id first, then cables
            // are copied using the updated inverter model.
            allInverter.CopyVs(
                allInverter.Data.Verschaltungen, areaModelSource.Data.Id, areaId);

            _prj.AllCablesModel.CopyCable(
                allInverter,
                areaModelSource.Data.Id, areaId);
            
            _view.RefreshPage();
            _isNewOrCopyRunning = false;
        }

        /// <summary>
        /// Derives a copy name. An area name with a number from 1 to 49 gets that number plus one,
        /// a name containing the copy word with a number gets that number plus one instead, and any
        /// other name gets the copy word appended. For example, area name 3 becomes area name 4, or
        /// area name 5 if 4 is already taken.
        /// </summary>
        private string GetNewName(string oldName, ModuleAreaList list)
        {
            string newname = "";           

            for (int i = 1; i < 50; i++)
            {
                if (oldName.Equals($"{Resources.RS_Modulflaeche}{" "}{i}"))
                {
                    newname = $"{Resources.RS_Modulflaeche}{" "}{i + 1}";
                    break;
                }
            }

            // This rule runs after the area-number rule, so a name matching both gets the copy
            // increment.
            if (oldName.Contains(Resources.RS_Kopie))
            {
                for (int i = 1; i < 50; i++)
                {
                    if (oldName.Contains($"{Resources.RS_Kopie}{" "}{i}"))
                    {
                        newname = oldName.Replace($"{Resources.RS_Kopie}{" "}{i}", $"{Resources.RS_Kopie}{" "}{i + 1}");
                        break;
                    }
                }
            }

            // A name that contains the copy word but no matching number gets "1" written directly
            // after the copy word, with no space.
            if (newname.Equals(string.Empty) && oldName.Contains(Resources.RS_Kopie) && oldName.Contains(Resources.RS_Kopie))
            {
                newname = oldName.Replace(Resources.RS_Kopie, Resources.RS_Kopie + "1");
            }

            if (newname.Equals(string.Empty))
            {
                newname = $"{oldName}{" "}{Resources.RS_Kopie}";
            }

            // If the candidate clashes with an existing area name, the method recurses on it, so
            // the number keeps rising until a free name is found.
            foreach (var item in list)
            {
                if (item.Data.Name.Equals(newname))
                {
                    return GetNewName(newname, list);
                }
            }

            return newname;
        }

        public void DeleteModuleArea(Guid areaId)
        {
            // Inverter connections are removed while the area still exists in the list, with the
            // default inverter passed to DeleteVs.
            _prj.AllInverterModel.DeleteVs(_prj.AllInverterModel.Data.Verschaltungen, _prj.PvGeneratorModel.Data.ModuleAreaList, areaId, ProjectController.GetDefaultProduct<ProductsPVInverter>());

            // Ordner entfernen
            ModuleAreaModel model = _moduleAreaList.Area(areaId);
            // The photo plan folder is deleted before the area is removed, because the
            // PhotoPlanModel is built from the area model.
            PhotoPlanModel photoPlanModel =
                new PhotoPlanModel(model, ProgramManagement.Paths.PhotoplanDir);
            photoPlanModel.DeleteFolder(ProgramManagement.Paths.PhotoplanDir);

            // DeleteArea returns the id that the tree view selects afterwards.
            Guid selectedId = _moduleAreaList.DeleteArea(areaId, ProgramManagement.Paths.PrjTempDir);
            
            _view.LoadTreeview(selectedId);
        }

        public void ImportPhotoplanToRoof(ModuleAreaModel areaModel)
        {
            Roof2DModel poly = areaModel.Data.Roof2DModel;
            PhotoPlanResultsModel photoplan = new PhotoPlanModel(areaModel, ProgramManagement.Paths.PhotoplanDir)
                .PhotoPlanResultsModel;

            // The photo plan's tilt is written as text through ToInvString, both as the module
            // tilt and as the roof tilt.
            poly.Data.ReferencePVModule.Neigung = photoplan.Data.ModulesTilt.ToInvString();
            poly.Data.Projektdaten.AnlagenArt = "DACH"; //Aufdach
            poly.Data.Projektdaten.Azimut_Dach = poly.Data.Projektdaten.Azimut_Dach;
            poly.Data.Projektdaten.DachNeigung = photoplan.Data.ModulesTilt.ToInvString();

            // Module dimensions are divided by 1000, so 1722 becomes 1.722; note that height is
            // passed to ImportPhotoplan before width.
            double moduleWidth = areaModel.Data.PvModuleModel.Data.Width.ToDouble() / 1000;
            double moduleHeight = areaModel.Data.PvModuleModel.Data.Height.ToDouble() / 1000;

            poly.ImportPhotoplan(poly.Data, moduleHeight, moduleWidth,
                photoplan.Data.Dachkoordinaten, photoplan.Data.Modulkoordinaten);
        }

        public int GeneratorMaximum(double nennleistung, int max)
        {
            // Scales the module limit by the rated power and rounds to an int; a limit of 100 and
            // 0.4 give 40.
            return Convert.ToInt32(MaxAnzahlModule(max) * nennleistung);
        }

        public Bitmap GeneratePicture(ModuleAreaModel areaModel)
        {
            return Roof2DPresenter.GeneratePicture(areaModel);
        }

        public List<string> GetZeitRaeume()
        {
            // The list order matches the window index used by ModulAnzahlAusVerbrauchBerechnen: 0
            // is the year, the months follow, and 13 is the worst month when Date.Months holds
            // twelve entries.
            var zeitRaumList = new List<string>();
            zeitRaumList.Add(Resources.RS_Jahr);
            zeitRaumList.AddRange(Date.Months);
            zeitRaumList.Add(Resources.RS_SchlechtesterMonat);
            return zeitRaumList;
        }

        public string RenameModulArea(ModuleAreaModel areaModel, string newName)
        {
            string name = newName;

            //Bei Namensänderung Fotoplandaten mit-ändern
            new PhotoPlanModel(areaModel, ProgramManagement.Paths.PhotoplanDir).RenameFiles(areaModel.Data.Name, newName);
            areaModel.Data.Name = name;

            QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();

            return name;
        }

        public void ModulAnzahlAusVerbrauchForm(ModuleAreaModel areaModel)
        {
            var modulAnzahlAusVerbrauch =
                new ModulAnzahlAusVerbrauchForm(_view, this, areaModel)
                    { Text = Resources.RS_PVzuVerbrauch };
            // The dialog runs modally and is disposed once it closes.
            modulAnzahlAusVerbrauch.ShowDialog();

            modulAnzahlAusVerbrauch.Dispose();
        }

        /// <summary>
        /// Returns the number of modules whose simulated yield covers RatioPVToConsumption percent
        /// of the consumption in the chosen window, and sets meldung when consumption is not
        /// positive or the count is capped. For example, 4000 kWh consumption at 80 percent with
        /// 400 kWh per module gives round(3200 / 400) = 8.
        /// </summary>
        public int ModulAnzahlAusVerbrauchBerechnen(int auslegungsfenster, out string meldung, ModuleAreaModel areaModel)
        {
            meldung = null;
            ConsumptionListModel cl = _prj.ConsumptionModel.Verbrauch;

            // Holds 8760 hourly values of one module's simulated output, which supply the yearly
            // and monthly yield per module.
            ConsumptionListModel dl = new ConsumptionListModel(false, 8760);
            double[] simulateData =
                new QuareTix.PV.Main.Simulation.SimulationFrameworkController().SimulatePVOnGrid1Modul(areaModel);

            dl.Data.AddRange(simulateData);

            double jahresertragWR = dl.JahreswertkWh;
            // If the system type has no consumption, or the yearly consumption is not positive,
            // the area's own consumption value is used; the month cases always read the
            // consumption list.
            double jahresverbrauch = !_prj.SystemTypeInfo.HasConsumption || cl.JahreswertkWh <= 0.0
                ? areaModel.Data.OwnConsumption.Value
                : cl.JahreswertkWh;

            switch (auslegungsfenster)
            {
                case 0: //jahr
                    break;
                case 13: //schlechtester monat
                    int worstIndex = cl.Monate.SchlechtesterMonat(dl.Monate);
                    jahresertragWR = dl.MonateInkWh[worstIndex];
                    jahresverbrauch = cl.MonateInkWh[worstIndex];
                    break;
                default:
                    // Windows 1 to 12 map to month array indexes 0 to 11.
                    int index = auslegungsfenster -= 1;
                    jahresertragWR = dl.MonateInkWh[index];
                    jahresverbrauch = cl.MonateInkWh[index];
                    break;
            }

            double ret =
                Math.Round(jahresverbrauch * (areaModel.Data.RatioPVToConsumption.Value * 0.01) / jahresertragWR);

            // For non-positive consumption the view reloads the area and a message is set, but the
            // computed count is still returned.
            if (jahresverbrauch <= 0)
            {
                _view.LoadArea(areaModel);
                meldung = string.Format(Resources.RS_VerbrauchNicht0);
            }

            int max = MaxAnzahlModule(areaModel.Data.ModulanzahlDirekteEingabe.Max.ToInt());

            // When capped, the coverage ratio is recalculated for the limit; a cap of 20 with 400
            // kWh per module and 4000 kWh consumption gives 200 percent.
            if (ret > max)
            {
                ret = max;

                // Deckung des Verbrauchs durch PV bei max Anzahl Module
                areaModel.Data.RatioPVToConsumption.Value =
                    ret * jahresertragWR / jahresverbrauch * 100;

                meldung =
                    string.Format(Resources.RS_SolareDeckungsrateModulanzahlBegrenzung,
                        ret);
            }

            return Convert.ToInt32(ret);
        }

        public void StartRoof(ModuleAreaModel areaModel)
        {
            // The module limit is passed on before the roof dialog opens, and the dialog's result
            // then replaces the area's roof model and clears its warning.
            new QuareTix.PV.Main.PvsolWrapper().SetMaxAnzahlModule(
                this.MaxAnzahlModule(areaModel.Data.ModulanzahlDirekteEingabe.Max.ToInt()));

            areaModel.Data.Roof2DModel = new Roof2DModel { Data = Roof2DPresenter.ShowRoofDlg(areaModel) };

            _view.LoadRoof();
            areaModel.Data.IsWarning = false;

            _view.SetInformationText();
        }
        #endregion --
    }
}

/*
 * Presenter and view contracts for the module area page. The presenter works on ModuleAreaModel
 * objects: module count from consumption, warnings, pictures, roof and photoplan import, azimuth
 * hint, copy, rename and new. The view loads areas, roofs and a tree, refreshes, and takes a new
 * PV module. The presenter contract holds no reference to the view.
 */
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.PvField
{
    public interface IPvFieldPresenter
    {
        #region Methoden

        /// <summary>
        /// Returns the count as an int and passes a text message out through meldung; the area
        /// model comes last, after auslegungsfenster.
        /// </summary>
        int ModulAnzahlAusVerbrauchBerechnen(int auslegungsfenster, out string meldung, ModuleAreaModel areaModel);

        List<String> GetZeitRaeume();


        void ActivateWarning(ModuleAreaModel areaModel);


        /// <summary>
        /// Gibt die max. Geneatorleistung zurück in die gerade noch parallel rein passt 
        /// </summary>
        /// <param name="nennleistung">in W</param>
        int GeneratorMaximum(double nennleistung, int max);

        Bitmap GeneratePicture(ModuleAreaModel areaModel);

        void ImportPhotoplanToRoof(ModuleAreaModel areaModel);

        void StartRoof(ModuleAreaModel areaModel);

        void ModulAnzahlAusVerbrauchForm(ModuleAreaModel areaModel);

        string AzimutHint(ModuleAreaModel areaModel);


        /// <summary>
        /// Copy takes the whole source model, while DeleteModuleArea below needs only the area
        /// Guid.
        /// </summary>
        void CopyModuleArea(ModuleAreaModel areaModelSource);


        void DeleteModuleArea(Guid areaId);


        void NewModuleArea();

        /// <summary>
        /// Returns a string rather than void, so callers get text back from the rename.
        /// </summary>
        string RenameModulArea(ModuleAreaModel areaModel, string newName);

        #endregion Methoden
    }


    /// <summary>
    /// View side of the page, fed a ModuleAreaModel, a Guid for the tree or a ProductsPVModule.
    /// </summary>
    public interface IPvFieldView
    {
        #region Methoden
        void LoadArea(ModuleAreaModel areaModel);

        void SetInformationText();

        void LoadRoof();

        void RefreshPage();

        void LoadTreeview(Guid Id);

        void NewModul(ProductsPVModule modul);

        #endregion
    }
}

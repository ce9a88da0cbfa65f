/*
 * Container contract keeping two company lists, each paired with a Guid-keyed dictionary of DdItem
 * lists; it adds companies and calls LoadPruefung and SetUpFavorites.
 */
using System;
using System.Collections.Generic;
using QuareTix.PV.Main.DB;
using BravoMex.PV.Models;
namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
    public interface IVerschaltungsContainer
    {
        List<DdItem> WRCompanyList { get; set; }
        Dictionary<Guid, List<DdItem>> NameListForWRCompany { get; set; }
        /// <summary>
        /// Unlike AddPOCompany, this takes a ModuleAreaList along with the company Guid.
        /// </summary>
        void AddWRCompany(Guid comp, ModuleAreaList areaList);

        List<DdItem> POCompanyList { get; set; }
        Dictionary<Guid, List<DdItem>> NameListForPOCompany { get; set; }
        void AddPOCompany(Guid powerOptimizerCompanyId);
        /// <summary>
        /// skipGridRebuild defaults to false, so a call that omits it passes false.
        /// </summary>
        void RebuildGridViewAndFireChangedVerschaltung(bool skipGridRebuild = false);
        void LoadPruefung();
        void SetUpFavorites();
    }
}

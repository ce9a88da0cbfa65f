/*
 * Contract pairing two DdItem company lists with Guid-keyed dictionaries of DdItem name lists,
 * each with an Add method taking a company Guid, plus three parameterless actions.
 */
using System;
using System.Collections.Generic;

using QuareTix.PV.Main.DB;

using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Inverter
{
	public interface IVerschaltungsContainer
	{
		List<DdItem> WRCompanyList { get; set; }

		Dictionary<Guid, List<DdItem>> NameListForWRCompany { get; set; }

		/// <summary>
		/// Unlike AddPOCompany, this also takes a ModuleAreaList.
		/// </summary>
		void AddWRCompany(Guid comp, ModuleAreaList areaList);

		List<DdItem> POCompanyList { get; set; }

		Dictionary<Guid, List<DdItem>> NameListForPOCompany { get; set; }

		void AddPOCompany(Guid powerOptimizerCompanyId);

		void LoadTable();

		void ChangedVerschaltung();

		void LoadPruefung();
	}
}

/*
 * Presenter for editing a tariff of type T that fills the view's utility company dropdown. The
 * constructor rejects ProductionTariff, then calls PrepareView and afterwards the base Initialize.
 * Companies come from the database controller for the configured user ids with the
 * ExcludeForDropdown flag. They are sorted by name and keyed by id. If the view model already
 * points to a company missing from that list, it is appended so the current choice can still be
 * shown.
 */
using QuareTix.Common;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main.DB;
using System;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Messenger;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.ProjectModel.Enums;
using Tariff = BravoMex.PV.Models.Tariff;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace QuareTix.PV.Main.DB
{
	public class DbDemandTariffEditPresenter<T> : TariffPresenterBase<DbDemandTarifEditViewModel> where T : Tariff, new()
	{
		public DbDemandTariffEditPresenter(DbDemandTarifEditViewModel viewModel, IDbTarifEditView<DbDemandTarifEditViewModel> view)
			   : base(view, viewModel)
		{
			// Only ProductionTariff is refused; any other Tariff subtype with a parameterless
			// constructor passes.
			if (typeof(T) == typeof(ProductionTariff)) { throw new ArgumentOutOfRangeException("Tariff must be of type PowerTariff or DemandTariff"); }
			// The dropdown dictionary is filled before Initialize is called.
			PrepareView();
			Initialize();
		}

		private void PrepareView()
		{
			var utilityCompanies =
				BravoMex.PV.Main.Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<T>(
					BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users.Ids, null,
					DatabaseAccessFlags.ExcludeFlags.ExcludeForDropdown,
					DatabaseAccessFlags.OrderFlags.None,
					DatabaseAccessFlags.MiscFlags.None);
			// ToDictionary throws if two companies share an Id.
			View.UtilityCompanyDict = utilityCompanies.OrderBy(c => c.Name).ToDictionary(c => c.Id, c => c.Name);

			// if the prev value is not part of the company list, add it
			if (!ViewModel.UtilityCompanyId.Equals(Guid.Empty) && !View.UtilityCompanyDict.ContainsKey(ViewModel.UtilityCompanyId))
			{
				var id = ViewModel.UtilityCompanyId;
				// A null company name is stored as an empty string.
				var name = string.IsNullOrEmpty(ViewModel.UtilityCompanyName) ? "" : ViewModel.UtilityCompanyName;
				View.UtilityCompanyDict.Add(id, name);
			}
		}
	}
}

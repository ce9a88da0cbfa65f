/*
 * Moves a product's shared company and availability fields between a database entry and an
 * editable view model, on top of DbEntryViewModel. Each override runs the base version first:
 * SetViewModel copies values in, GetDatabaseEntry fills the entry the base creates, and
 * InitDefaultValues resets them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.ViewModels
{
	public class ProductBaseViewModel<T> : DbEntryViewModel<T> where T : ProductsBase, new()
	{
		private Guid _CompanyId;
		public Guid CompanyId { get => _CompanyId; set => SetValue(ref _CompanyId, value); }

		private Company _Company = null;
		/// <summary>
		/// Only a non-null company updates CompanyId, so setting Company to null, as
		/// InitDefaultValues does, keeps the previous CompanyId.
		/// </summary>
		[Display(Name = nameof(Resources.RS_Unternehmen), ResourceType = typeof(Resources))]
		public Company Company { get => _Company; set { SetValue(ref _Company, value); if (value != null) CompanyId = value.Id; } }

		private bool _IsAvailable;
		[Display(Name = nameof(Resources.RS_Verfuegbar), ResourceType = typeof(Resources))]
		public bool IsAvailable { get => _IsAvailable; set => SetValue(ref _IsAvailable, value); }



		public override void SetViewModel(T dbEntry)
		{
			base.SetViewModel(dbEntry);

			// Company is assigned after CompanyId, so a loaded non-null Company replaces CompanyId
			// with its own Id.
			CompanyId = dbEntry.CompanyId;
			Company = dbEntry.Company;
			IsAvailable = dbEntry.IsAvailable;
		}

		public override T GetDatabaseEntry()
		{
			T dbEntry = base.GetDatabaseEntry();

			dbEntry.CompanyId = _CompanyId;
			dbEntry.Company = _Company;
			dbEntry.IsAvailable = _IsAvailable;

			return dbEntry;
		}

		public override void InitDefaultValues()
		{
			base.InitDefaultValues();
			Company = null;
			IsAvailable = true;
		}
	}
}

/*
 * Narrows lists of database entries in place by user id, entry id, company id and availability
 * flags, and returns a sorted list on request. The public generic methods test the runtime list
 * type with casts and pass tariff lists and product lists to private helpers constrained to Tariff
 * or ProductsBase, whose members supply CompanyId and IsAvailable. The filters change the caller's
 * list through RemoveAll, so no list is returned. A null or empty list or an empty criterion
 * leaves the entries untouched.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

#endregion

namespace BravoMex.PV.Main.Controller;

public class DatabaseFilter
{
	/// <summary>
	/// Only user-defined entries are checked against the ids; other entries always stay. With ids
	/// ["a"], a user-defined entry with DbUserId "b" is removed and one with "a" stays.
	/// </summary>
	public void FilterDbUserIds<T>(List<T> dbEntries, List<string> dbUserIds) where T : DbEntry
	{
		// An empty id list means no filtering, not the removal of every user-defined entry.
		if (IsNullOrEmpty(dbEntries) || IsNullOrEmpty(dbUserIds))
		{
			return;
		}
		dbEntries.RemoveAll((T x) => x.IsUserDefined() && !dbUserIds.Contains(x.DbUserId));
	}

	/// <summary>
	/// Keeps only entries whose Id is in ids. Contains scans the list, so the cost grows with
	/// entries times ids.
	/// </summary>
	public void FilterIds<T>(List<T> dbEntries, List<Guid> ids) where T : DbEntry
	{
		if (!IsNullOrEmpty(dbEntries) && !IsNullOrEmpty(ids))
		{
			dbEntries.RemoveAll((T x) => !ids.Contains(x.Id));
		}
	}

	public void FilterCompanyId<T>(List<T> dbEntries, List<Guid> companyIds) where T : DbEntry
	{
		if (IsNullOrEmpty(dbEntries) || IsNullOrEmpty(companyIds))
		{
			return;
		}
		// The cast matches only the exact list type, so a List<DbEntry> holding tariffs falls
		// through every branch to the exception.
		var list = dbEntries as List<NetMeteringTariff>;
		if (list != null)
		{
			FilterTariffsCompanyId(list, companyIds);
			return;
		}
		var list2 = dbEntries as List<ProductionTariff>;
		if (list2 != null)
		{
			FilterTariffsCompanyId(list2, companyIds);
			return;
		}
		var list3 = dbEntries as List<DemandTariff>;
		if (list3 != null)
		{
			FilterTariffsCompanyId(list3, companyIds);
			return;
		}
		var list4 = dbEntries as List<ProductsPVModule>;
		if (list4 != null)
		{
			FilterProductsCompanyId(list4, companyIds);
			return;
		}
		var list5 = dbEntries as List<ProductsPVInverter>;
		if (list5 != null)
		{
			FilterProductsCompanyId(list5, companyIds);
			return;
		}
		var list6 = dbEntries as List<ProductsGenerator>;
		if (list6 != null)
		{
			FilterProductsCompanyId(list6, companyIds);
			return;
		}
		var list7 = dbEntries as List<ProductsCarAndStation>;
		if (list7 != null)
		{
			FilterProductsCompanyId(list7, companyIds);
			return;
		}
		var list8 = dbEntries as List<ProductsPowerOptimizer>;
		if (list8 != null)
		{
			FilterProductsCompanyId(list8, companyIds);
			return;
		}
		var list9 = dbEntries as List<ProductsBatterySystemOngrid>;
		if (list9 != null)
		{
			FilterProductsCompanyId(list9, companyIds);
			return;
		}
		var list10 = dbEntries as List<ProductsBatteryInverterOffgrid>;
		if (list10 != null)
		{
			FilterProductsCompanyId(list10, companyIds);
			return;
		}
		var list11 = dbEntries as List<ProductsBattery>;
		if (list11 != null)
		{
			FilterProductsCompanyId(list11, companyIds);
			return;
		}
		// Company lists are matched by their own Id against the company ids.
		var list12 = dbEntries as List<Company>;
		if (list12 != null)
		{
			FilterIds(list12, companyIds);
			return;
		}
		// Any list type not handled above throws, so a new entry type needs its own branch before
		// this method is called with it.
		throw new ArgumentOutOfRangeException();
	}

	public void ExcludeEntries<T>(List<T> dbEntries, DatabaseAccessFlags.ExcludeFlags excludeFlags) where T : DbEntry
	{
		// Zero flags or an empty list leave the list unchanged; unlike FilterCompanyId, an
		// unhandled list type is left as is without an exception.
		if (excludeFlags != 0 && !IsNullOrEmpty(dbEntries))
		{
			var list = dbEntries as List<NetMeteringTariff>;
			if (list != null)
			{
				ExcludeTariffs(list, excludeFlags);
				return;
			}
			var list2 = dbEntries as List<ProductionTariff>;
			if (list2 != null)
			{
				ExcludeTariffs(list2, excludeFlags);
				return;
			}
			var list3 = dbEntries as List<DemandTariff>;
			if (list3 != null)
			{
				ExcludeTariffs(list3, excludeFlags);
				return;
			}
			var list4 = dbEntries as List<ProductsPVModule>;
			if (list4 != null)
			{
				ExcludeProducts(list4, excludeFlags);
				return;
			}
			var list5 = dbEntries as List<ProductsPVInverter>;
			if (list5 != null)
			{
				ExcludeProducts(list5, excludeFlags);
				return;
			}
			var list6 = dbEntries as List<ProductsGenerator>;
			if (list6 != null)
			{
				ExcludeProducts(list6, excludeFlags);
				return;
			}
			var list7 = dbEntries as List<ProductsCarAndStation>;
			if (list7 != null)
			{
				ExcludeProducts(list7, excludeFlags);
				return;
			}
			var list8 = dbEntries as List<ProductsBatterySystemOngrid>;
			if (list8 != null)
			{
				ExcludeProducts(list8, excludeFlags);
				return;
			}
			var list9 = dbEntries as List<ProductsBatteryInverterOffgrid>;
			if (list9 != null)
			{
				ExcludeProducts(list9, excludeFlags);
				return;
			}
			var list10 = dbEntries as List<ProductsBattery>;
			if (list10 != null)
			{
				ExcludeProducts(list10, excludeFlags);
				return;
			}
			// Power optimizers get the shared availability exclusion plus the two integration
			// checks; setting both integration flags removes every optimizer.
			var list11 = dbEntries as List<ProductsPowerOptimizer>;
			if (list11 != null)
			{
				ExcludeProducts(list11, excludeFlags);
				if (excludeFlags.HasFlag(DatabaseAccessFlags.ExcludeFlags.ModuleIntegratedPowerOptimizers))
				{
					list11.RemoveAll((ProductsPowerOptimizer x) => x.ModuleIntegrated);
				}
				if (excludeFlags.HasFlag(DatabaseAccessFlags.ExcludeFlags.NoneModuleIntegratedPowerOptimizers))
				{
					list11.RemoveAll((ProductsPowerOptimizer x) => !x.ModuleIntegrated);
				}
			}
		}
	}

	/// <summary>
	/// Returns a new sorted list when a flag matches the list type, otherwise the same instance.
	/// Branches are tried in order and the first match returns, so at most one ordering applies.
	/// OrderBy is stable, so equal values keep their input order.
	/// </summary>
	public List<T> OrderDbEntries<T>(List<T> dbEntries, DatabaseAccessFlags.OrderFlags orderFlags) where T : DbEntry
	{
		if (orderFlags == DatabaseAccessFlags.OrderFlags.None)
		{
			return dbEntries;
		}
		if (orderFlags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderByACPowerRating) && dbEntries is List<ProductsPVInverter> list)
		{
			return list.OrderBy((ProductsPVInverter x) => x.AC_PowerRating).ToList() as List<T>;
		}
		if (orderFlags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderByNominalPower) && dbEntries is List<ProductsBatterySystemOngrid> list2)
		{
			return list2.OrderBy((ProductsBatterySystemOngrid x) => x.NominalPower).ToList() as List<T>;
		}
		if (orderFlags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderBySpecifiedOutputPower) && dbEntries is List<ProductsPVModule> list3)
		{
			return list3.OrderBy((ProductsPVModule x) => x.SpecifiedOutputPower).ToList() as List<T>;
		}
		return dbEntries;
	}

	/// <summary>
	/// UnavailableEntries is the only flag acted on here; other flags are ignored.
	/// </summary>
	private void ExcludeProducts<T>(List<T> dbEntries, DatabaseAccessFlags.ExcludeFlags excludeFlags) where T : ProductsBase
	{
		if (excludeFlags.HasFlag(DatabaseAccessFlags.ExcludeFlags.UnavailableEntries))
		{
			dbEntries.RemoveAll((T x) => !x.IsAvailable);
		}
	}

	private void ExcludeTariffs<T>(List<T> dbEntries, DatabaseAccessFlags.ExcludeFlags excludeFlags) where T : Tariff
	{
		if (excludeFlags.HasFlag(DatabaseAccessFlags.ExcludeFlags.UnavailableEntries))
		{
			dbEntries.RemoveAll((T x) => !x.IsAvailable);
		}
	}

	private void FilterProductsCompanyId<T>(List<T> dbEntries, List<Guid> companyIds) where T : ProductsBase
	{
		dbEntries.RemoveAll((T x) => !companyIds.Contains(x.CompanyId));
	}

	private void FilterTariffsCompanyId<T>(List<T> dbEntries, List<Guid> companyIds) where T : Tariff
	{
		dbEntries.RemoveAll((T x) => !companyIds.Contains(x.CompanyId));
	}

	/// <summary>
	/// Treats null the same as a list with no items, so callers skip filtering in both cases.
	/// </summary>
	private bool IsNullOrEmpty<T>(List<T> a)
	{
		return a == null || !a.Any();
	}
}

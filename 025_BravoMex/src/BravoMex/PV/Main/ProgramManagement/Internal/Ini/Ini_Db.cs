/*
 * Reads and writes favorites, online-database and update-check settings as XML under a parent
 * element supplied by the caller. DbFavoritesPerProductType keeps one DbFavoritesOfProductType for
 * each ProductType value. Each holds favorite company ids, a map from product id to company id,
 * and a fast-selection flag. Load replaces these from the favorites group, Save writes every
 * product type back, and FilterFavorites rebuilds each product map from the database's
 * latest-version entries. OnlineDbConfig and Internet_Update each load and save their own element
 * on their own.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
	internal class DbFavoritesPerProductType : Dictionary<ProductType, IDbFavoritesOfProductType>, IDbFavoritesPerProductType
	{
		/// <summary>
		/// Every enum value gets an entry here, so the indexer lookups in Load, FilterFavorites and
		/// Save always find a key.
		/// </summary>
		public DbFavoritesPerProductType()
		{
			foreach (var prodType in Enum.GetValues(typeof (ProductType)).Cast<ProductType>())
			{
				Add(prodType, new DbFavoritesOfProductType(prodType));
			}
		}

		public void Load(XElement parent)
		{
			var elmgroup = parent.Element(Extensions._("Favorites"));
			// The reset happens only when the group exists and has child elements; otherwise the
			// current favorites stay. Inside the group, every product type is cleared, even one
			// whose sub-element is missing.
			if (elmgroup != null && elmgroup.Elements().Any())
			{
				foreach (var productType in Enum.GetValues(typeof (ProductType)).Cast<ProductType>())
				{
					this[productType].Companies.Clear();
					this[productType].Products.Clear();
					this[productType].FastSelectionOnlyFromFavorites = false;
					var prodTypeString = GetProductTypeString(productType);
					var elmProducttype = elmgroup.Elements(prodTypeString).FirstOrDefault();
					if (elmProducttype != null)
					{
						//Companies
						foreach (var elm in elmProducttype.Elements(Extensions._("Company")))
						{
							Guid id;
							// Ids that do not parse are skipped. Companies is a list, so duplicate
							// ids are kept.
							if (Guid.TryParse(elm.Value, out id))
							{
								this[productType].Companies.Add(id);
							}
						}
						//Products
						foreach (var elmProduct in elmProducttype.Elements(Extensions._("Product")))
						{
							var elmProductId = elmProduct.Elements(Extensions._("Id")).FirstOrDefault();
							if (elmProductId != null)
							{
								// A product id that does not parse becomes Guid.Empty rather than
								// being skipped. The product is added only when it also has a
								// CompanyId element.
								var productId = Guid.Empty;
								Guid id;
								if (Guid.TryParse(elmProductId.Value, out id))
								{
									productId = id;
								}
								var elmProductCompanyId = elmProduct.Elements(Extensions._("CompanyId")).FirstOrDefault();
								if (elmProductCompanyId != null)
								{
									var productCompanyId = Guid.Empty;
									Guid companyId;
									if (Guid.TryParse(elmProductCompanyId.Value, out companyId))
									{
										productCompanyId = companyId;
									}
									// Dictionary.Add throws ArgumentException on a repeated key,
									// for example two Product elements with the same Id, or two
									// unparsable ids that both become Guid.Empty.
									this[productType].Products.Add(productId, productCompanyId);
								}
							}
						}

						//FastSelection
						var elmFastSelection = elmProducttype.Elements(Extensions._("FastSelection")).FirstOrDefault();
						if (elmFastSelection != null)
						{
							var tempBool = false;

							// bool.TryParse accepts "True" or "false" in any case. On failure the
							// flag keeps the false set during the reset above.
							if (bool.TryParse(elmFastSelection.Value, out tempBool))
							{
								this[productType].FastSelectionOnlyFromFavorites = tempBool;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Filters all products with their latest version; deletes all products
		/// from the list of favorites which no longer exist in the database (e.g. replaced by updates).
		/// </summary>
		public void FilterFavorites()
		{
			// For each type with product favorites, the map is replaced by what the database
			// returns for these user ids. Products it does not return are dropped. Companies and
			// the fast-selection flag are not touched, and a repeated Id in the results would make
			// Add throw.
			var users = ProgramManagement.Ini.Db.Users.Ids;
			foreach (var productType in Enum.GetValues(typeof (ProductType)).Cast<ProductType>())
			{
				if (this[productType].Products.Count > 0)
				{
					var dbProducts = Main.Controller.Database.Controller.GetDbEntriesInLatestVersionForEnumTypes(users, this[productType].Products, productType);

					this[productType].Products.Clear();
					//add filtered products
					foreach (var dbProduct in dbProducts)
					{
						//built-in products or products which are from users included in the users.xml
						this[productType].Products.Add(dbProduct.Id, dbProduct.CompanyId);
					}
				}
			}
		}

		/// <summary>
		/// get ProductTypeString
		/// </summary>
		/// <param name="productType">Product Type</param>
		/// <returns>String</returns>
		private string GetProductTypeString(ProductType productType)
		{
			// Load and Save both use this map to find each type's element name. Any ProductType
			// value without a case throws, and both methods visit every enum value, so a new enum
			// member needs a case here.
			switch (productType)
			{
				case ProductType.PvModules:
					return Extensions._("Module");

				case ProductType.BatterySystemsGridConnected:
					return Extensions._("ModuleScaling");

				case ProductType.Inverter:
					return Extensions._("Inverter");

				case ProductType.BatteryInverterStandAlone:
					return Extensions._("InverterConfiguration");

				case ProductType.Batteries:
					return Extensions._("Battery");

				case ProductType.PowerOptimizer:
					return Extensions._("DCOptimizer");

				case ProductType.ElectricVehicles:
					return Extensions._("Washer");

				case ProductType.Generators:
					return Extensions._("WasherScaling");

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public void Save(XElement parent)
		{
			// Every product type is written, even an empty one, and FastSelection is always
			// included. The new group is appended to the parent.
			var elmgroup = new XElement(Extensions._("Favorites"));
			foreach (var productType in Enum.GetValues(typeof(ProductType)).Cast<ProductType>())
			{
				var elmgroupsub = new XElement(GetProductTypeString(productType));
				//Companies
				foreach (var id in this[productType].Companies)
				{
					var elm = new XElement(Extensions._("Company"), id.ToString());
					elmgroupsub.Add(elm);
				}
				//Products
				foreach (var favorit in this[productType].Products)
				{
					var elm = new XElement(Extensions._("Product"));
					elm.Add(new XElement(Extensions._("Id"), favorit.Key));
					elm.Add(new XElement(Extensions._("CompanyId"), favorit.Value));
					elmgroupsub.Add(elm);
				}
				//FastSelection
				var elmFastSelection = new XElement(Extensions._("FastSelection"), this[productType].FastSelectionOnlyFromFavorites.ToString(CultureInfo.InvariantCulture));
				elmgroupsub.Add(elmFastSelection);

				elmgroup.Add(elmgroupsub);
			}
			parent.Add(elmgroup);
		}
	}

	internal class DbFavoritesOfProductType : IDbFavoritesOfProductType, IAny
	{
		public List<Guid> Companies { get; set; }
		/// <summary>
		/// Keys are product ids and values are their company ids. Callers can edit the contents but
		/// cannot replace the dictionary.
		/// </summary>
		public Dictionary<Guid, Guid> Products { get; private set; }
		public bool FastSelectionOnlyFromFavorites { get; set; }

		private ProductType ProductType { get; set; }

		public DbFavoritesOfProductType(ProductType productType)
		{
			ProductType = productType;
			Companies = new List<Guid>();
			Products = new Dictionary<Guid, Guid>();
			FastSelectionOnlyFromFavorites = false;
		}

		/// <summary>
		/// Only companies and products count; the fast-selection flag is ignored.
		/// </summary>
		public bool Any()
		{
			return Companies.Any() || Products.Any();
		}
	}

	internal class OnlineDbConfig : IOnlineDb
	{
		public OnlineDbConfig()
		{
			// A fixed UTC timestamp is set once here; the property is getter-only.
			InitialDatabaseUpdate = new DateTime(2019, 12, 4, 12, 16, 0, DateTimeKind.Utc);
		}

		public DateTime? LastUpdated { get; set; }

		public DateTime InitialDatabaseUpdate { get; }

		public void Load(XElement parent)
		{
			var elmgroup = parent.Element(Extensions._("OnlineDb"));
			// If the group or its attribute is missing, LastUpdated becomes null.
			LastUpdated = elmgroup?.Attributes().FirstOrDefault(x => x.Name == Extensions._("LastUpdated"))?.Value.ToInvDateTime();
			// ToUniversalTime treats local and unspecified-kind values as local time and leaves
			// UTC values unchanged.
			LastUpdated = LastUpdated?.ToUniversalTime();
		}

		public void Save(XElement parent)
		{
			// Nothing is written while LastUpdated is null, so loading that output gives null
			// again.
			if (LastUpdated == null) return;

			var xattr = new XAttribute(Extensions._("LastUpdated"), LastUpdated.ToInvariantDate());
			var elmgroup = new XElement(Extensions._("OnlineDb"), xattr);
			parent.Add(elmgroup);
		}
	}

	internal class Internet_Update : IUpdateConfig
	{
		public Internet_Update()
		{
			IsOnceADay = true;
			ProgrammVersion = string.Empty;
		}

		public bool IsOnceADay { get; set; }
		public DateTime LastUpdate { get; set; }
		public string ProgrammVersion { get; set; }

		public void Load(XElement parent)
		{
			var elmgroup = parent.Element(Extensions._("Internet_Update"));
			if (elmgroup != null)
			{
				// The current value goes in as the third argument, so before any file value this
				// is the constructor default: true for the flag and an empty string for the
				// version.
				IsOnceADay = AlsavexXmlReader.ReadAttribute(elmgroup, Extensions._("IsOnceADay"), IsOnceADay);
				//LastUpdate
				foreach (var attr in elmgroup.Attributes().Where(attr => attr.Name == Extensions._("Date")))
				{
					LastUpdate = attr.Value.ToInvDateTime();
				}

				ProgrammVersion = AlsavexXmlReader.ReadAttribute(elmgroup, Extensions._("ProgrammVersion"), ProgrammVersion);
			}
		}

		public void Save(XElement parent)
		{
			// Unlike OnlineDbConfig, this element is always written. IsOnceADay is written as
			// "True" or "False".
			var elmgroup = new XElement(Extensions._("Internet_Update"),
				new XAttribute(Extensions._("IsOnceADay"), IsOnceADay.ToString()),
				new XAttribute(Extensions._("Date"), LastUpdate.ToInvString()),
				new XAttribute(Extensions._("ProgrammVersion"), ProgrammVersion));
			parent.Add(elmgroup);
		}
	}
}

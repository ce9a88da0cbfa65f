using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.DB
{
	/// <summary>
	/// DataBank collection entry used for DropDowns.
	/// </summary>
	public class DdItem : DbEntryMinimal
	{
		#region Fields

		/// <summary>
		/// The separator must never occur in an Id or a version text, or SeparateIdPlusVersion
		/// would split in the wrong place.
		/// </summary>
		private static char IdAndVersionSeparator = '|';

		#endregion

		public string FilterText { get; set; }

		/// <summary>
		/// Round-trips through SeparateIdPlusVersion, so it can serve as a single drop-down key
		/// carrying both parts.
		/// </summary>
		public string IdPlusVersion => MakeIdPlusVersion(Id, Version);

		/// <summary>
		/// Get the <see cref="Id"/> plus <see cref="Version"/> separated by <see cref="IdAndVersionSeparator"/>
		/// </summary>
		public static string MakeIdPlusVersion(Guid Id, int Version)
		{
			// Guid.ToString() gives the "D" format without braces, e.g. an Id with version 3
			// becomes "{guid}|3" minus the braces.
			return Id.ToString() + IdAndVersionSeparator.ToString() + Version.ToString();
		}

		/// <summary>
		/// Splits a string by <see cref="IdAndVersionSeparator"/>
		/// </summary>
		/// <param name="idPlusVersion"></param>
		/// <returns></returns>
		public static (Guid id, int version) SeparateIdPlusVersion(string idPlusVersion)
		{
			// Anything after a second separator is ignored; a missing or bad Guid part makes the
			// Guid constructor throw.
			var splitted = idPlusVersion.Split(IdAndVersionSeparator);
			var idPart = splitted[0];
			Guid id = new Guid(idPart);
			// A string with no separator, or with nothing after it, yields version -1, so a bare
			// Guid is accepted.
			var versionPart = (splitted.Length == 1) ? "-1" : splitted[1];
			if (versionPart.IsEmpty()) { versionPart = "-1"; }
			int Version = versionPart.ToInt();
			return (id, Version);
		}

		/// <summary>
		/// Get the <see cref="Id"/> from a string in format {<see cref="Id"/>}|{<see cref="Version"/>}
		/// </summary>
		/// <param name="idPlusVersion"></param>
		/// <returns></returns>
		public static Guid SeparateId(string idPlusVersion)
		{
			var (id, _) = SeparateIdPlusVersion(idPlusVersion);
			return id;
		}

		/// <summary>
		/// Get the <see cref="Version"/> from a string in format {<see cref="Id"/>}|{<see cref="Version"/>}
		/// </summary>
		/// <param name="idPlusVersion"></param>
		/// <returns></returns>
		public static int SeparateVersion(string idPlusVersion)
		{
			var (_, version) = SeparateIdPlusVersion(idPlusVersion);
			return version;
		}

		public static DdItem ConvertFromDbEntryMinimal(DbEntryMinimal dbEntryMinimal)
		{
			var newItem = new DdItem();
			newItem.Version = dbEntryMinimal.Version;
			newItem.DbUserId = dbEntryMinimal.DbUserId;
			newItem.Id = dbEntryMinimal.Id;
			newItem.Name = dbEntryMinimal.Name;
			return newItem;
		}

		public static List<DdItem> ConvertFromDbEntryMinimal(List<DbEntryMinimal> dbEntryMinimals)
		{
			var ddItems = new List<DdItem>();
			foreach (var item in dbEntryMinimals)
			{
				ddItems.Add(ConvertFromDbEntryMinimal(item));
			}
			return ddItems;
		}
	}
}

/*
 * Wraps a list of database user ID entries; nothing sets the list, so it starts null.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
	public class DbUserIdConfigIdListModel
	{
		public List<DbUserIdEntry> DbUserIds { get; set; }
	}
}

/*
 * Carries the data for editing one database user ID: the create-or-enter mode given at
 * construction, which stays settable, plus ID and name strings.
 */
namespace BravoMex.PV.Main.MVVM.Models
{
	public enum DbUserIdConfigEditIdViewMode
	{
		CreateNew,
		EnterExisting
	}

	public class DbUserIdConfigEditIdModel
	{
		public DbUserIdConfigEditIdModel(DbUserIdConfigEditIdViewMode viewMode)
		{
			this.ViewMode = viewMode;
		}

		public DbUserIdConfigEditIdViewMode ViewMode { get; set; }

		public string DbUserId { get; set; }

		public string Name { get; set; }
	}
}

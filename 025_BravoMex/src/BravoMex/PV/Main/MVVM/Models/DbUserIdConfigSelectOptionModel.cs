/*
 * Holds which of four user ID options was chosen, and two flags for showing the import and create
 * choices.
 */
namespace BravoMex.PV.Main.MVVM.Models
{
	public enum SelectedOption
	{
		CreateNewUserId,
		EnterExistingUserId,
		ImportUserIdFromFile,
		ImportUserIdFromPrevPvsol
	}

	public class DbUserIdConfigSelectOptionModel
	{
		public bool ShowImportFromPvsol { get; set; }

		public bool ShowCreateNewId { get; set; }

		/// <summary>
		/// Until set, this reads CreateNewUserId, the enum's first member and so its default value.
		/// </summary>
		public SelectedOption SelectedOption { get; set; }
	}
}

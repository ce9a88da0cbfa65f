/*
 * Lists the four child controls a user IDs configuration window can switch between.
 */
namespace BravoMex.PV.Main.MVVM.ViewModels
{
	public enum DbUserIdsConfigWindowChildControlType
	{
		SelectOption,
		CreateNewId,
		EnterExistingId,
		IdsList
	}
}

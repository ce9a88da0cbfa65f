/*
 * Checks whether a dropdown value-list item matches the currently selected presentation language.
 */
using System.Windows.Forms;
using Infragistics.Win;


namespace BravoMex.PV.GUI
{		
	public partial class FormParameter : Form
	{
		/// <summary>
		/// Compares the item's DataValue text by exact, case-sensitive string equality.
		/// </summary>
		private bool IsSelectedLanguageItem(ValueListItem c) => c.DataValue.ToString() == _presentationLanguage.SelectedLanguage;
	}


}

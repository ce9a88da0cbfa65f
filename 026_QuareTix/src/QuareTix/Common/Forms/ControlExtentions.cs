using QuareTix.Common.Logger;
using System;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
	/// <summary>
	/// Extension methods for Windows Forms controls.
	/// </summary>
	public static class ControlExtentions
	{
		/// <summary>
		/// Pushes every binding's value to its data source, for this control and all children,
		/// recursively.
		/// </summary>
		public static void WriteDataBindings(this Control control)
		{
			// Any exception stops the walk without notice, so later bindings may be left
			// unwritten.
			try
			{
				foreach (object obj in control.DataBindings)
				{
					Binding binding = (Binding)obj;
					binding.WriteValue();
				}
				foreach (object obj2 in control.Controls)
				{
					Control control2 = (Control)obj2;
					control2.WriteDataBindings();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}

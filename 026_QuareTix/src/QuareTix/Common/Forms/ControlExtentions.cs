using QuareTix.Common.Logger;
using System;
using System.Diagnostics;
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
			// A binding that fails to write is traced and skipped, so later bindings are
			// still written.
			try
			{
				foreach (object obj in control.DataBindings)
				{
					Binding binding = (Binding)obj;
					try
					{
						binding.WriteValue();
					}
					catch (Exception ex)
					{
						Trace.TraceError("WriteDataBindings: " + binding.PropertyName + ": " + ex);
					}
				}
				foreach (object obj2 in control.Controls)
				{
					Control control2 = (Control)obj2;
					control2.WriteDataBindings();
				}
			}
			catch (Exception ex)
			{
				Trace.TraceError("WriteDataBindings: " + ex);
			}
		}
	}
}

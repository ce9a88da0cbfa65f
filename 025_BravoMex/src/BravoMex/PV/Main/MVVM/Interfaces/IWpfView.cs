/*
 * Abstracts a window for callers: its native handles, closing and closed notifications, a close
 * call, and settable stored view settings.
 */
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.MVVM.Interfaces
{
	public interface IWpfView
	{
		event System.ComponentModel.CancelEventHandler Closing;
		event System.EventHandler Closed;

		System.IntPtr Handle { get; }
		System.IntPtr OwnerHandle { get; }

		void Close();
		IDbViewSettings IniViewSettings { get; set; }
	}
}

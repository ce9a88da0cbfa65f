/*
 * Keeps a window and its stored view settings in step in both directions. Assigning
 * IniViewSettings moves and sizes the window at once, and its stored state is applied when the
 * window loads. After load, each move, resize or state change is copied as whole pixels into the
 * saved fields and written back to the settings. Closing is forwarded to subscribers, and Closed
 * unhooks every window handler before it is forwarded.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Interfaces;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace BravoMex.PV.WpfGUI.Helper;

/// <summary>
/// Adapts a WPF window to IWpfView and mirrors its position, size and state into the
/// attached view settings.
/// </summary>
public class WpfView : IWpfView
{
	private readonly Window ThisWindow;

	/// <summary>
	/// System.Drawing.Point and Size are structs, so the handlers change these fields in place, and
	/// assigning them to the settings hands over a copy.
	/// </summary>
	private Point SavedLocation;

	private Size SavedSize;

	private readonly WindowInteropHelper InteropHelper;

	private IDbViewSettings viewSettings;

	public IDbViewSettings IniViewSettings
	{
		get
		{
            return viewSettings;
        }
		// Settings can be assigned before the window is shown, and the location and size changes
		// this causes are ignored by the IsLoaded guards.
		set
		{
            viewSettings = value;
            if (viewSettings != null)
			{
				SavedLocation.X = viewSettings.Location.X;
				SavedLocation.Y = viewSettings.Location.Y;
				ThisWindow.Left = viewSettings.Location.X;
				ThisWindow.Top = viewSettings.Location.Y;
				SavedSize.Height = viewSettings.Size.Height;
				SavedSize.Width = viewSettings.Size.Width;
				ThisWindow.Height = viewSettings.Size.Height;
				ThisWindow.Width = viewSettings.Size.Width;
			}
		}
	}

	public event System.ComponentModel.CancelEventHandler Closing;

	public event EventHandler Closed;

	public WpfView(Window window)
	{
            ThisWindow = window;
            // The casts truncate, so a Left of 100.7 is saved as 100.
            SavedLocation = new Point((int)window.Left, (int)window.Top);
            SavedSize = new Size((int)window.Width, (int)window.Height);
            InteropHelper = new WindowInteropHelper(window);
            window.LocationChanged += OnLocationChanged;
            window.SizeChanged += OnSizeChanged;
            window.StateChanged += OnStateChanged;
            window.Loaded += OnWindowLoaded;
            window.Closing += OnWindowClosing;
            window.Closed += OnWindowClosed;
    }

	private void OnWindowLoaded(object sender, RoutedEventArgs e)
	{
		// The window state is applied here, not in the setter, so it is set on a window that is
		// already laid out.
		if (viewSettings != null)
		{
			ThisWindow.WindowState = WindowStateConverter.GetWindowState(viewSettings.WindowState);
		}
	}

	private void OnWindowClosed(object sender, EventArgs e)
	{
		// Removing all six handlers means the window no longer holds this adapter and stops
		// writing into settings after close.
		ThisWindow.LocationChanged -= OnLocationChanged;
		ThisWindow.SizeChanged -= OnSizeChanged;
		ThisWindow.StateChanged -= OnStateChanged;
		ThisWindow.Loaded -= OnWindowLoaded;
		ThisWindow.Closing -= OnWindowClosing;
		ThisWindow.Closed -= OnWindowClosed;
		EventHandler closed = this.Closed;
		if (closed != null)
		{
			closed(sender, e);
		}
	}

	private void OnLocationChanged(object sender, EventArgs e)
	{
		// Events raised before load, including those caused by the IniViewSettings setter, are
		// skipped so they cannot overwrite the stored values.
		if (ThisWindow.IsLoaded)
		{
			SavedLocation.X = (int)ThisWindow.Left;
			SavedLocation.Y = (int)ThisWindow.Top;
			if (viewSettings != null)
			{
				viewSettings.Location = SavedLocation;
			}
		}
	}

	private void OnSizeChanged(object sender, SizeChangedEventArgs e)
	{
		if (ThisWindow.IsLoaded)
		{
			SavedSize.Height = (int)ThisWindow.Height;
			SavedSize.Width = (int)ThisWindow.Width;
			if (viewSettings != null)
			{
				viewSettings.Size = SavedSize;
			}
		}
	}

	private void OnStateChanged(object sender, EventArgs e)
	{
		if (!ThisWindow.IsLoaded)
		{
			return;
		}
		// While maximized or minimized, RestoreBounds holds the normal-state bounds, so those
		// bounds are saved instead of the full-screen or minimized ones. In the Normal state, the
		// saved fields keep the values from the last move or resize.
		if (ThisWindow.WindowState == WindowState.Maximized || ThisWindow.WindowState == WindowState.Minimized)
		{
			SavedLocation.X = (int)ThisWindow.RestoreBounds.Left;
			SavedLocation.Y = (int)ThisWindow.RestoreBounds.Top;
			SavedSize.Height = (int)ThisWindow.RestoreBounds.Height;
			SavedSize.Width = (int)ThisWindow.RestoreBounds.Width;
		}
		if (viewSettings != null)
		{
			// The state, size and location are written together so the settings always describe
			// one consistent restore position.
			viewSettings.WindowState = WindowStateConverter.GetFormWindowState(ThisWindow.WindowState);
			viewSettings.Size = SavedSize;
			viewSettings.Location = SavedLocation;
		}
	}

	private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Subscribers receive the window's own CancelEventArgs, so setting Cancel there keeps the
		// window open.
		System.ComponentModel.CancelEventHandler closing = this.Closing;
		if (closing != null)
		{
			closing(sender, e);
		}
	}

	public void Close()
	{
		ThisWindow.Close();
	}

	public IntPtr Handle
	{
		get
		{
			// This is IntPtr.Zero until the window's native handle has been created.
			return InteropHelper.Handle;
		}
	}

	public IntPtr OwnerHandle
	{
		get
		{
			return InteropHelper.Owner;
		}
	}
}

/*
 * Computes a display scaling factor for a window. It finds the window's monitor and reads that
 * monitor's DPI through Win32 calls, and returns 1 when a call fails.
 */
using System;
using System.Runtime.InteropServices;

namespace BravoMex.Infrastructure.Common.Helper;

public static class ScalingDetection
{
		[DllImport("shcore.dll")]
		private static extern int GetDpiForMonitor(nint hmonitor, int dpiType, ref uint dpiX, ref uint dpiY);

		[DllImport("user32.dll")]
		private static extern nint MonitorFromWindow(nint hwnd, int dwFlags);

		public static float ScalingFactor
		{
			get;
			private set;
		}

		public static float GetDpiForHwnd(nint handle)
		{
			try
			{
				// Flag 2 selects the nearest monitor, so a window lying off every screen still
				// gets one.
				nint monitor = MonitorFromWindow(handle, 2);
				uint dpiX = 96u;
				uint dpiY = 96u;
				// Any non-zero HRESULT means the query failed, and the method then reports no
				// scaling.
				if (GetDpiForMonitor(monitor, 0, ref dpiX, ref dpiY) != 0)
				{
					return 1f;
				}
				// The factor is the dpi over the 96 dpi of 100 %, e.g. 144 dpi gives 1.5 and 240 dpi 2.5.
				float result = dpiX / 96f;
				Console.WriteLine("handle" + monitor);
				Console.WriteLine("scalingFactor" + result);
				return result;
			}
			catch (DllNotFoundException)
			{
				// Returned when shcore.dll cannot be loaded, so callers still get a usable factor
				// of 1.
				return 1f;
			}
		}
	}

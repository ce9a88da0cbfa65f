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
				// Flag 2 returns the nearest monitor when the window is not on any monitor.
				nint monitor = MonitorFromWindow(handle, 2);
				uint dpiX = 96u;
				uint dpiY = 96u;
				// A nonzero HRESULT means failure, which maps to a factor of 1.
				if (GetDpiForMonitor(monitor, 0, ref dpiX, ref dpiY) != 0)
				{
					return 1f;
				}
				// Only 192, 168, 144 and 120 dpi map to 2, 1.75, 1.5 and 1.25; every other value,
				// including intermediate ones, gives 1.
				float result = ((dpiX == 192) ? 2f : ((dpiX == 168) ? 1.75f : ((dpiX == 144) ? 1.5f : ((dpiX == 120) ? 1.25f : 1f))));
				Console.WriteLine("handle" + monitor);
				Console.WriteLine("scalingFactor" + result);
				return result;
			}
			catch (DllNotFoundException)
			{
				return 1f;
			}
		}
	}

/*
 * Reads the main window handle of a process and that window's screen position and size through
 * GetWindowRect. A process id of 0 leaves every property at its default. If there is no main
 * window or the call fails, Location and Size stay empty.
 */
namespace BravoMex.PV.Desktop.WinForms.ViewLoader
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handle, position and size of the 3D view's main window, read from its process.
    /// </summary>
    internal class Visual3DWindowInfo
    {
        /// <summary>
        /// Sequential layout keeps the fields in the order Win32 writes them: left, top, right,
        /// bottom.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        public Visual3DWindowInfo(int processId)
        {
            if (processId == 0)
            {
                return;
            }

            // GetProcessById throws if no process with this id is running.
            Handle = Process.GetProcessById(processId).MainWindowHandle;
            if (Handle != IntPtr.Zero && GetWindowRect(Handle, out var rect))
            {
                Location = new Point(rect.Left, rect.Top);
                // Size is taken from the edges, e.g. left 100 and right 900 give a width of 800.
                Size = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
            }
        }

        public IntPtr Handle { get; }

        public Point Location { get; }

        public Size Size { get; }
    }
}

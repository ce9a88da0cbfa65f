/*
 * Picks the application's wait cursor once at start-up. Init uses an animated cursor loaded
 * through the user32 LoadCursorFromFile call when the given file exists, and otherwise the
 * standard Windows Forms wait cursor. The choice is then published through the static WaitCursor
 * property.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BravoMex.Infrastructure.Common.GUI.AlsavexCursors
{
    public static class GardazoCursors
    {
        private static Cursor _waitCursor;

        #region Public Members

        /// <summary>
        /// Initialisiert die ALSAVEX-Cursors.
        /// </summary>
        /// <param name="animatedWaitCursorPath">Wenn diese Datei existiert, wird der Wait-Cursor mit dem Animated Cursor (*.ani) geladen (sonst WaitCursor)</param>
        public static void Init(string animatedWaitCursorPath)
        {
            // Animierter WaitCursor wird mit einer ANI-Datei geladen
            Cursor waitCursor;
            // File.Exists returns false for a null or empty path, so those fall back to
            // Cursors.WaitCursor.
            if (System.IO.File.Exists(animatedWaitCursorPath))
            {
                waitCursor = Native.AnimatedCursor(animatedWaitCursorPath);
            }
            else
            {
                waitCursor = Cursors.WaitCursor;
            }
            WaitCursor = waitCursor;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until Init has run.
        /// </summary>
        public static Cursor WaitCursor { get { return _waitCursor; } private set { _waitCursor = value; } }

        #endregion
    }

    internal class Native
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LoadCursorFromFile")]
        private static extern System.IntPtr LoadCursorFromFile(string fileName);

        internal static Cursor AnimatedCursor(string fileName)
        {
            var intPtr = LoadCursorFromFile(fileName);
            // A zero handle means the file could not be loaded as a cursor; Init lets the
            // resulting exception propagate to its caller.
            if (!IntPtr.Zero.Equals(intPtr))
                return new Cursor(intPtr);
            throw new ApplicationException("anicursor could not be created, file " + fileName);
        }
    }
}

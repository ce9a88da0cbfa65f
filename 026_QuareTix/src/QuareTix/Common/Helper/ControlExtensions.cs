/*
 * Pauses and resumes a WinForms control's painting via WM_SETREDRAW, so changes made between
 * SuspendDrawing and ResumeDrawing appear in one repaint.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuareTix.Common.Helper
{
    public static class ControlExtensions
    {
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        public static void SuspendDrawing(this Control ctrl)
        {
            SendMessage(ctrl.Handle, WM_SETREDRAW, false, 0);
        }
        
        public static void ResumeDrawing(this Control ctrl)
        {
            SendMessage(ctrl.Handle, WM_SETREDRAW, true, 0);
            // Invalidating with children, then Update, paints the skipped changes right away.
            ctrl.Invalidate(true);
            ctrl.Update();
        }
    }
}

/*
 * Translates window states between Windows Forms and WPF in both directions, mapping Normal,
 * Minimized and Maximized to their same-named counterparts.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace BravoMex.PV.Main.MVVM.Helper
{
    public static class WindowStateConverter
    {
        public static WindowState GetWindowState(FormWindowState formWindowState)
        {
            switch (formWindowState)
            {
                case FormWindowState.Normal:
                    return WindowState.Normal;
                case FormWindowState.Minimized:
                    return WindowState.Minimized;
                case FormWindowState.Maximized:
                    return WindowState.Maximized;
                // Any other value, such as an out-of-range cast integer, throws
                // ArgumentOutOfRangeException carrying the parameter name and value.
                default:
                    throw new ArgumentOutOfRangeException(nameof(formWindowState), formWindowState, null);
            }
        }
        public static FormWindowState GetFormWindowState(WindowState windowState)
        {
            switch (windowState)
            {
                case WindowState.Normal:
                    return FormWindowState.Normal;
                case WindowState.Minimized:
                    return FormWindowState.Minimized;
                case WindowState.Maximized:
                    return FormWindowState.Maximized;
                default:
                    // Same rule as the other direction: only the three named states convert, so a
                    // round trip returns the starting value.
                    throw new ArgumentOutOfRangeException(nameof(windowState), windowState, null);
            }
        }
    }
}

/*
 * Declares the Win32 user32 and gdi32 entry points, constants and structures that SplashForm uses
 * to paint a per-pixel-alpha bitmap onto a layered window. A caller gets a screen DC, creates a
 * compatible memory DC and selects a GDI bitmap into it, then passes both DCs to
 * UpdateLayeredWindow. Afterwards it restores the previous selection and frees the bitmap and both
 * DCs.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareTix.Common.Forms
{
    internal class NativeMethods
    {
        /// <summary>
        /// Extended window style that must be set when the window is created, or
        /// UpdateLayeredWindow has no effect on it.
        /// </summary>
        public const int WS_EX_LAYERED = 0x00080000;
        public const int ULW_ALPHA = 0x00000002;
        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;

        /// <summary>
        /// Stands for the native 32-bit BOOL result. Compare results against False, because a
        /// nonzero success value need not equal True.
        /// </summary>
        public enum Bool
        {
            False = 0,
            True
        }

        public struct POINT
        {
            public int X;

            public int Y;

            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        public struct SIZE
        {
            public int cx;

            public int cy;

            public SIZE(int cx, int cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        [DllImport("user32.dll", ExactSpelling = true, EntryPoint = "UpdateLayeredWindow", SetLastError = true)]
        public static extern Bool UpdateLayeredWindow(IntPtr p, IntPtr context, ref POINT position, ref SIZE size, IntPtr bitmap, ref POINT src, int key, ref BLENDFUNCTION blend, int ex);

        [DllImport("user32.dll", ExactSpelling = true, EntryPoint = "GetDC", SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr p);

        [DllImport("user32.dll", ExactSpelling = true, EntryPoint = "ReleaseDC")]
        public static extern int ReleaseDC(IntPtr p, IntPtr p2);

        [DllImport("gdi32.dll", ExactSpelling = true, EntryPoint = "CreateCompatibleDC", SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr p);

        [DllImport("gdi32.dll", ExactSpelling = true, EntryPoint = "DeleteDC", SetLastError = true)]
        public static extern Bool DeleteDC(IntPtr p);

        [DllImport("gdi32.dll", ExactSpelling = true, EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr p, IntPtr p2);

        /// <summary>
        /// Pack = 1 keeps the four byte fields back to back, matching the native four-byte blend
        /// descriptor that is passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;

            public byte BlendFlags;

            public byte SourceConstantAlpha;

            public byte AlphaFormat;
        }

        [DllImport("gdi32.dll", ExactSpelling = true, EntryPoint = "DeleteObject", SetLastError = true)]
        public static extern Bool DeleteObject(IntPtr p);
    }
}

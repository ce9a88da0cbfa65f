/*
 * Wraps each Windows Forms screen in a snapshot that holds two sets of bounds: the logical
 * (scaled) bounds reported by Screen, and the physical pixel bounds read from the current display
 * mode through EnumDisplaySettings. The constructor computes everything once, so all fields are
 * read-only afterwards. It derives a scaling factor from the ratio of physical to scaled height
 * and builds a physical working area from that factor. AllScreens builds a fresh array of
 * snapshots on every read. FitRectIntoScreen and ApplyCompaction shift and shrink a window
 * rectangle to lie inside the scaled working area, and Contains tests points or rectangles against
 * either working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BravoMex.Infrastructure.Common.GUI
{
    /// <summary>
    /// screen with addition properties
    /// <see cref="http://stackoverflow.com/questions/719731"/>
    /// </summary>
    public class AlsavexScreen
    {
        #region Konstanten

        /// <summary>
        /// Selects which working area Contains tests against: Scaled uses the logical rectangle
        /// from Screen, and Physical uses the pixel rectangle derived in the constructor.
        /// </summary>
        public enum ResolutionType { Scaled, Physical }

        /// <summary>
        /// Passed as the mode index to EnumDisplaySettings to request the mode currently in use
        /// rather than a stored one.
        /// </summary>
        private const int ENUM_CURRENT_SETTINGS = -1;

        #endregion // Konstanten

        #region Variablen

        private readonly bool m_isPrimary;
        private readonly bool m_isScaled;
        private readonly float m_scalingFactor;
        private readonly Rectangle m_scaledBounds;
        private readonly Rectangle m_physicalBounds;
        private readonly Rectangle m_scaledWorkingArea;
        private readonly Rectangle m_physicalWorkingArea;

        #endregion // Variablen

        #region Objektgebundene Methoden

        #region Konstruktoren und Destruktoren

        /// <summary>
        /// constructor
        /// </summary>
        private AlsavexScreen(Screen screen)
        {
            m_isPrimary = screen.Primary;
            m_scaledBounds = screen.Bounds;

            // dmSize must hold the managed struct size before the call, so the native side knows
            // how large the structure it fills is.
            var dm = new DEVMODE { dmSize = (short)Marshal.SizeOf(typeof(DEVMODE)) };
            EnumDisplaySettings(screen.DeviceName, ENUM_CURRENT_SETTINGS, ref dm);
            // The position and pixel size of the active mode form the physical bounds.
            m_physicalBounds = new Rectangle(dm.dmPositionX, dm.dmPositionY, dm.dmPelsWidth, dm.dmPelsHeight);

            // Only heights are compared, so one factor serves both axes; for example, a physical
            // height of 2160 over a scaled height of 1440 gives 1.5.
            m_scalingFactor = (float)PhysicalBounds.Height / ScaledBounds.Height;
            // Compared with a tolerance because the factor is a float quotient; any value within
            // 0.00001 of 1 counts as unscaled.
            m_isScaled = Math.Abs(ScalingFactor - 1) > 0.00001;
            // A working area with zero width or height falls back to the full scaled bounds, so
            // containment and compaction have a usable rectangle.
            m_scaledWorkingArea = screen.WorkingArea.Width == 0 || screen.WorkingArea.Height == 0
                               ? screen.Bounds
                               : screen.WorkingArea;

            // Only width and height are multiplied, so left and top stay in scaled coordinates;
            // with factor 1.5, a 1920x1040 area at (0,0) becomes 2880x1560 at (0,0).
            if (IsScaled)
                m_physicalWorkingArea = new Rectangle(ScaledWorkingArea.Left,
                                                      ScaledWorkingArea.Top,
                                                      (int)(ScaledWorkingArea.Width * ScalingFactor),
                                                      (int)(ScaledWorkingArea.Height * ScalingFactor));
            else
                m_physicalWorkingArea = new Rectangle(ScaledWorkingArea.Left,
                                                      ScaledWorkingArea.Top,
                                                      ScaledWorkingArea.Width,
                                                      ScaledWorkingArea.Height);
        }

        #endregion // Konstruktoren und Destruktoren

        #region Handler-Methoden

        /// <summary>
        /// compact screen into working area if required
        /// </summary>
        public void FitRectIntoScreen(ref Point location, ref Size size)
        {
            // Unscaled screens skip the position clamp and go straight to compaction.
            if (!IsScaled)
            {
                ApplyCompaction(ref location, ref size);
                return;
            }

            // calculate position for the form
            var rightBorder = ScaledWorkingArea.Left
                              + (int)(ScaledWorkingArea.Width - size.Width / 2d) - 1;
            // As with rightBorder, the top-left may sit up to half the window size short of the
            // far edge; for example, with Top 0, Height 1000 and window height 300, the result is
            // 0 + (int)(1000 - 150) - 1 = 849.
            var lowerBorder = ScaledWorkingArea.Top
                              + (int)(ScaledWorkingArea.Height - size.Height / 2d) - 1;
            var newX = Math.Min(location.X, rightBorder);
            var newY = Math.Min(location.Y, lowerBorder);
            // Clamping to left and top after the Min means a window too large for the area ends up
            // at the area's left or top edge.
            newX = Math.Max(ScaledWorkingArea.Left, newX);
            newY = Math.Max(ScaledWorkingArea.Top, newY);
            location = new Point(newX, newY);

            // Compaction then pulls any still overhanging right or bottom edge back inside,
            // shrinking the size if needed.
            ApplyCompaction(ref location, ref size);
        }

        /// <summary>
        /// routine used by the above one
        /// </summary>
        private void ApplyCompaction(ref Point topleft, ref Size size)
        {
            // Works on the four edges rather than on location and size, so right and bottom can be
            // pinned first and left and top derived from them.
            var logicalConfineArea = new Rectangle(topleft, size);
            int left = logicalConfineArea.Left,
                top = logicalConfineArea.Top,
                right = logicalConfineArea.Right,
                bottom = logicalConfineArea.Bottom;

            // A rectangle already inside the scaled working area leaves topleft and size
            // untouched.
            if (!ScaledWorkingArea.Contains(logicalConfineArea))
            {
                // start with right border
                if (right > ScaledWorkingArea.Right)
                {
                    // The whole rectangle moves left by the overhang, keeping its width; for
                    // example, with area right at 1920, a rectangle from 1700 to 2100 overhangs by
                    // 180 and becomes 1520 to 1920.
                    int SillyCharlyDelta = right - ScaledWorkingArea.Right;
                    right = ScaledWorkingArea.Right;
                    left = left - SillyCharlyDelta;
                }
                // If the left edge ends up beyond the area's left, it is clamped there, which
                // narrows the rectangle; a window wider than the area ends exactly as wide as the
                // area.
                left = Math.Max(left, ScaledWorkingArea.Left);

                // continue with bottom border
                if (bottom > ScaledWorkingArea.Bottom)
                {
                    int SillyCharlyDelta = bottom - ScaledWorkingArea.Bottom;
                    bottom = ScaledWorkingArea.Bottom;
                    top = top - SillyCharlyDelta;
                }
                // Same clamp vertically: a window taller than the area ends exactly as tall as it.
                top = Math.Max(top, ScaledWorkingArea.Top);


                topleft = new Point(left, top);
                // Size is rebuilt from the clamped edges, so width and height can only stay equal
                // or shrink here.
                size = new Size(right - left, bottom - top);
            }
        }

        /// <summary>
        /// Win32 import the constructor uses to read a device's current display mode into DEVMODE.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        #region Structures

        /// <summary>
        /// Field order and sizes must stay as declared, because the native call writes into this
        /// layout by position; the two ByValTStr strings are fixed 32-character buffers, and only
        /// position and pixel width and height are read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEVMODE
        {
            private const int CCHDEVICENAME = 0x20;
            private const int CCHFORMNAME = 0x20;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        #endregion // Structures

        #region Methoden

        /// <summary>
        /// Picks the working area by type; any value outside the two enum members throws.
        /// </summary>
        public bool Contains(Rectangle rect, ResolutionType type)
        {
            switch (type)
            {
                case ResolutionType.Scaled: return ScaledWorkingArea.Contains(rect);
                case ResolutionType.Physical: return PhysicalWorkingArea.Contains(rect);
                default: throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// Same selection as the rectangle overload, testing a single point.
        /// </summary>
        public bool Contains(Point point, ResolutionType type)
        {
            switch (type)
            {
                case ResolutionType.Scaled: return ScaledWorkingArea.Contains(point);
                case ResolutionType.Physical: return PhysicalWorkingArea.Contains(point);
                default: throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        #endregion // Methoden

        #endregion // Handler-Methoden

        #endregion // Objektgebundene Methoden

        #region Objektgebundene Eigenschaften

        #region Lesen

        #region Statisch

        /// <summary>
        /// Creates new snapshots, one per Screen.AllScreens entry and in that order, on every
        /// access, so changed display settings are reflected only in instances created after the
        /// change.
        /// </summary>
        public static AlsavexScreen[] AllScreens
        {
            get
            {
                var result = new List<AlsavexScreen>();
                foreach (var screen in Screen.AllScreens)
                {
                    var enhancedScreen = new AlsavexScreen(screen);
                    result.Add(enhancedScreen);
                }
                return result.ToArray();
            }
        }

        #endregion // Statisch

        #region Aggregation

        public bool IsPrimary
        {
            get { return m_isPrimary; }
        }

        /// <summary>
        /// define, if resolution is to high in general
        /// </summary>
        public bool IsScaled
        {
            get { return m_isScaled; }
        }

        /// <summary>
        /// gets the windows set scaling factor
        /// </summary>
        public float ScalingFactor
        {
            get { return m_scalingFactor; }
        }

        /// <summary>
        /// bounds caluclated with scaling factor
        /// </summary>
        public Rectangle ScaledBounds
        {
            get { return m_scaledBounds; }
        }

        /// <summary>
        /// true physical bounds, if scaling factor is not 100
        /// </summary>
        public Rectangle PhysicalBounds
        {
            get { return m_physicalBounds; }
        }

        /// <summary>
        /// calculated with scaling factor
        /// </summary>
        public Rectangle ScaledWorkingArea
        {
            get { return m_scaledWorkingArea; }
        }

        public Rectangle PhysicalWorkingArea
        {
            get { return m_physicalWorkingArea; }
        }

        #endregion // Aggregation

        #endregion // Lesen

        #endregion // Objektgebundene Eigenschaften
    }
}

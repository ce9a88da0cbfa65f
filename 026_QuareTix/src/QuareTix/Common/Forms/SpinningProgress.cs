/*
 * A ring of twelve line segments is painted as a busy indicator. A timer advances the active
 * segment one step per tick and invalidates the control, so each tick repaints. OnPaint colours
 * each segment by how many steps it trails the active one. The timer runs only while the control
 * is visible and is disposed with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
    /// <summary>
    /// A busy indicator: a ring of segments in which the active one and the transition segments
    /// behind it move on every AutoIncrementFrequency milliseconds while the control is visible.
    /// </summary>
    public class SpinningProgress : Control
    {
        /// <summary>
        /// Used both as the modulus that wraps the active segment and as the divisor that spaces
        /// the segments 30 degrees apart.
        /// </summary>
        private const int SegmentCount = 12;
        private readonly Timer _timer = new Timer();
        private int _activeSegment;

        public SpinningProgress()
        {
            // SupportsTransparentBackColor must be set before the next line, because WinForms
            // throws ArgumentException when a control without that style is given a transparent
            // BackColor.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            _timer.Interval = 100;
            _timer.Tick += (s, e) =>
            {
                // Wraps from 11 back to 0, so the active segment always stays within
                // 0..SegmentCount-1.
                _activeSegment = (_activeSegment + 1) % SegmentCount;
                Invalidate();
            };
        }

        [DefaultValue(100D)]
        public double AutoIncrementFrequency
        {
            get { return _timer.Interval; }
            // The value is truncated to whole milliseconds and raised to at least 1, because
            // Timer.Interval rejects values below 1; for example, 0.5 becomes 1.
            set { _timer.Interval = Math.Max(1, (int)value); }
        }

        /// <summary>Number of segments behind the active one drawn in the transition colour.</summary>
        public int TransistionSegment { get; set; } = 3;

        public Color ActiveSegmentColour { get; set; } = Color.FromArgb(35, 146, 33);

        public Color TransistionSegmentColour { get; set; } = Color.FromArgb(129, 242, 121);

        public Color InactiveSegmentColour { get; set; } = Color.FromArgb(218, 218, 218);

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // This handler and OnHandleCreated both derive Enabled from Visible, so the ring spins
            // only while shown.
            _timer.Enabled = Visible;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var size = Math.Min(ClientSize.Width, ClientSize.Height);
            var center = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            // The radius leaves a one-pixel margin, and the inner end sits halfway in. For
            // example, a 40x30 client gives size 30, outer 14 and inner 7.
            var outer = size / 2f - 1;
            var inner = outer * 0.5f;
            for (var i = 0; i < SegmentCount; i++)
            {
                // Gives how many steps segment i trails the active one. With the active segment at
                // 1 and i = 11, (1 - 11 + 12) % 12 = 2, so the segment gets the transition colour
                // when TransistionSegment is at least 2.
                var behind = (_activeSegment - i + SegmentCount) % SegmentCount;
                var colour = behind == 0 ? ActiveSegmentColour : behind <= TransistionSegment ? TransistionSegmentColour : InactiveSegmentColour;
                // Angle 0 points right. Because screen y grows downward, increasing i runs
                // clockwise.
                var angle = i * 2 * Math.PI / SegmentCount;
                var cos = (float)Math.Cos(angle);
                var sin = (float)Math.Sin(angle);
                // The stroke is a tenth of the smaller side but never thinner than one pixel. The
                // pen is disposed after each segment.
                using (var pen = new Pen(colour, Math.Max(1f, size / 10f)) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                {
                    e.Graphics.DrawLine(pen, center.X + inner * cos, center.Y + inner * sin, center.X + outer * cos, center.Y + outer * sin);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

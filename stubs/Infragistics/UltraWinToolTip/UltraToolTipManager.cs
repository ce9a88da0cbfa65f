// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// tooltips with text and an optional picture, on Windows Forms' ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public string ToolTipText { get; set; }
        /// <summary>
        /// Only the picture of this Appearance is used; its colors and font are ignored here,
        /// unlike the Infragistics control, which draws the tooltip with them.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip toolTip = new ToolTip { OwnerDraw = true };
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager() { toolTip.Popup += OnPopup; toolTip.Draw += OnDraw; }
        public UltraToolTipManager(IContainer container) : this() { container?.Add(this); }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            toolTip.SetToolTip(control, info?.ToolTipText ?? string.Empty);
        }

        /// <summary>Hides a tooltip the manager shows.</summary>
        public void HideToolTip()
        {
            foreach (var control in infos.Keys) toolTip.Hide(control);
        }

        private UltraToolTipInfo InfoOf(Control c) => c != null && infos.TryGetValue(c, out var info) ? info : null;

        /// <summary>Makes room for the picture above the text.</summary>
        private void OnPopup(object sender, PopupEventArgs e)
        {
            var info = InfoOf(e.AssociatedControl);
            var text = TextRenderer.MeasureText(info?.ToolTipText ?? string.Empty, SystemFonts.DefaultFont);
            var image = info?.Appearance.ImageValue;
            e.ToolTipSize = image == null ? new Size(text.Width + 8, text.Height + 6)
                : new Size(Math.Max(text.Width, image.Width) + 8, text.Height + image.Height + 10);
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            var info = InfoOf(e.AssociatedControl);
            int y = 3;
            var image = info?.Appearance.ImageValue;
            if (image != null) { e.Graphics.DrawImage(image, 4, y, image.Width, image.Height); y += image.Height + 4; }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, SystemFonts.DefaultFont, new Point(4, y), SystemColors.InfoText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

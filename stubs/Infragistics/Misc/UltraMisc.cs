// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// label, button and panel on the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label, ISupportInitialize
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        /// <summary>
        /// Only kept; Label wraps by its own rules whatever this is set to.
        /// </summary>
        public bool WrapText { get; set; } = true;

        /// <summary>Space between border and text: Width left and right, Height above and below.</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A button showing Appearance, HotTrackAppearance while the mouse is over it and PressedAppearance while pressed.</summary>
    public class UltraButtonBase : Button, ISupportInitialize
    {
        private Appearance appearance;
        private UIElementButtonStyle buttonStyle;

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public DefaultableBoolean UseHotTracking { get; set; }
        /// <summary>
        /// UseOsThemes and the three below are only kept and change nothing on screen.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public Size ImageSize { get; set; }

        public UIElementButtonStyle ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                bool borderless = value == UIElementButtonStyle.Borderless || value == UIElementButtonStyle.FlatBorderless;
                FlatStyle = borderless || value == UIElementButtonStyle.Flat ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = borderless ? 0 : 1;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { if (UseHotTracking != DefaultableBoolean.False) Show(HotTrackAppearance); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { Show(appearance); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { Show(PressedAppearance); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { Show(ClientRectangle.Contains(e.Location) && UseHotTracking != DefaultableBoolean.False ? HotTrackAppearance : appearance); base.OnMouseUp(e); }

        private void Show(Appearance a)
        {
            // Only the appearance's image is swapped in; the other settings of HotTrackAppearance
            // and PressedAppearance are not applied, unlike in Infragistics.
            var image = a?.ImageValue ?? appearance?.ImageValue;
            if (image != null) Image = image;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraButton : UltraButtonBase { }

    /// <summary>A panel whose child controls go into ClientArea.</summary>
    public class UltraPanel : Panel, ISupportInitialize
    {
        private Appearance appearance;

        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        public new UIElementBorderStyle BorderStyle
        {
            // Any style but None gives a single-line border and reads back as Solid.
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public override bool AutoScroll { get => ClientArea?.AutoScroll ?? false; set { if (ClientArea != null) ClientArea.AutoScroll = value; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

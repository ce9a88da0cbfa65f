// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// the element under the mouse, reported by MouseEnterElement.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public class UIElement
    {
        public UIElement(Rectangle rect) { Rect = rect; }
        public Rectangle Rect { get; }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>How radio button glyphs are drawn; kept as a plain value.</summary>
    public class GlyphInfoBase { }

    public static class UIElementDrawParams
    {
        public static readonly GlyphInfoBase Office2007RadioButtonGlyphInfo = new GlyphInfoBase();
    }
}

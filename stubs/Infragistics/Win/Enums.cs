// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// style values of the controls, kept as plain values. Where the decompiled callers give a style as a
// number, the number is the one another copy of the same form names.
namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle
    {
        Default = 0, None = 1, Solid = 2, Dotted = 3, Flat = 4, Etched = 5, Rounded1 = 6, Rounded1Etched = 7,
        Rounded4 = 8, Rounded4Thick = 9, SolidAlternate = 10, ThemedNonClientArea = 11, Rounded3 = 12, WindowsVista = 16
    }

    public enum UIElementButtonStyle
    {
        Default, Borderless, Button3DOldStyle, ButtonSoftExtended, Flat, FlatBorderless, WindowsVistaButton,
        WindowsXPCommandButton, WindowsXPToolbarButton
    }

    public enum HeaderStyle { Default = 0, WindowsXPCommand = 2, WindowsVista = 4 }
    public enum SpinButtonDisplayStyle { None, OnRight }
    public enum EmbeddableElementDisplayStyle { Default = 0, Standard = 1, WindowsVista = 2, ScenicRibbon = 3, VisualStudio2005 = 5 }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum ShowInkButton { Default, Never }
    public enum DropDownListAlignment { Default, Left }
}

namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving { Default = 0, None = 1 }
    public enum GridBagLayoutAllowSpanSizing { Default = 0, None = 1 }
}

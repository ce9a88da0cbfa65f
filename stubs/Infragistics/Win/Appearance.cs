// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// the look of an element (colours, font, image, alignment), applied where Windows Forms has the same property.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance
    {
        /// <summary>
        /// BackColor2, the three border colours and the gradient, alpha and trimming settings below
        /// are only stored; ApplyTo never draws them, unlike Infragistics, which paints gradients
        /// from BackColor to BackColor2 and draws borders.
        /// </summary>
        private Color backColor, backColor2, foreColor, borderColor, borderColor2, borderColor3DBase;
        private object image;
        private bool imageSet;
        private Cursor cursor;
        private string textHAlign, textVAlign;
        private Image imageBackground;

        public Appearance() { FontData = new FontData(this); }

        /// <summary>Raised whenever a property changes, so the element showing it can update.</summary>
        public event EventHandler PropertyChanged;

        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Color BorderColor2 { get => borderColor2; set { borderColor2 = value; OnChanged(); } }
        public Color BorderColor3DBase { get => borderColor3DBase; set { borderColor3DBase = value; OnChanged(); } }
        public object Image { get => image; set { image = value; imageSet = true; OnChanged(); } }
        public Cursor Cursor { get => cursor; set { cursor = value; OnChanged(); } }
        public string TextHAlignAsString { get => textHAlign; set { textHAlign = value; OnChanged(); } }
        public string TextVAlignAsString { get => textVAlign; set { textVAlign = value; OnChanged(); } }
        public HAlign TextHAlign { get => (HAlign)Enum.Parse(typeof(HAlign), textHAlign ?? "Default"); set => TextHAlignAsString = value == HAlign.Default ? null : value.ToString(); }
        public FontData FontData { get; }
        public Image ImageBackground { get => imageBackground; set { imageBackground = value; OnChanged(); } }
        public Image ImageBackgroundDisabled { get; set; }
        public object Tag { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }

        internal void OnChanged() => PropertyChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The image as a picture (the callers give bitmaps).</summary>
        internal Image ImageValue => image as Image;

        internal Color BackColorOrEmpty => BackColorAlpha == Alpha.Transparent ? Color.Transparent : backColor;

        internal ContentAlignment? TextAlign
        {
            get
            {
                if (textHAlign == null && textVAlign == null) return null;
                int h = textHAlign == "Center" ? 1 : textHAlign == "Right" ? 2 : 0;
                int v = textVAlign == "Middle" ? 1 : textVAlign == "Bottom" ? 2 : 0;
                return (ContentAlignment)(1 << (v * 4 + h));
            }
        }

        /// <summary>Applies what Windows Forms can show of this appearance to a control.</summary>
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            var back = BackColorOrEmpty;
            if (!back.IsEmpty) { try { c.BackColor = back; } catch (ArgumentException) { } }
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (cursor != null) c.Cursor = cursor;
            var font = FontData.ToFont(c.Font);
            if (font != null) c.Font = font;
            var align = TextAlign;
            if (imageBackground != null)
            {
                c.BackgroundImage = imageBackground;
                c.BackgroundImageLayout = ImageBackgroundStyle == ImageBackgroundStyle.Centered ? ImageLayout.Center : ImageLayout.Stretch;
            }
            switch (c)
            {
                case Label l:
                    if (imageSet) l.Image = ImageValue;
                    if (align != null) l.TextAlign = align.Value;
                    break;
                case ButtonBase b:
                    if (imageSet) b.Image = ImageValue;
                    if (align != null) b.TextAlign = align.Value;
                    break;
                case Panel p:
                    if (ImageValue != null)
                    {
                        p.BackgroundImage = ImageValue;
                        p.BackgroundImageLayout = ImageBackgroundStyle == ImageBackgroundStyle.Stretched ? ImageLayout.Stretch : ImageLayout.Center;
                    }
                    break;
            }
        }

        /// <summary>Shows <paramref name="value"/> on <paramref name="owner"/> now and whenever it changes.</summary>
        internal static Appearance Attach(Control owner, Appearance old, Appearance value)
        {
            if (old != null) old.PropertyChanged -= Handler(owner);
            if (value != null)
            {
                value.PropertyChanged += Handler(owner);
                value.ApplyTo(owner);
            }
            return value;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, EventHandler> handlers =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Control, EventHandler>();

        private static EventHandler Handler(Control owner) =>
            handlers.GetValue(owner, c => (s, e) => ((Appearance)s).ApplyTo(c));
    }

    /// <summary>Font settings of an appearance; unset parts keep the control's font.</summary>
    public class FontData
    {
        private readonly Appearance owner;
        private string name, bold, italic, underline, strikeout;
        private float size;

        internal FontData(Appearance owner) { this.owner = owner; }

        public string Name { get => name; set { name = value; owner.OnChanged(); } }
        public float SizeInPoints { get => size; set { size = value; owner.OnChanged(); } }
        public string BoldAsString { get => bold; set { bold = value; owner.OnChanged(); } }
        public string ItalicAsString { get => italic; set { italic = value; owner.OnChanged(); } }
        public string UnderlineAsString { get => underline; set { underline = value; owner.OnChanged(); } }
        public string StrikeoutAsString { get => strikeout; set { strikeout = value; owner.OnChanged(); } }

        internal Font ToFont(Font current)
        {
            if (name == null && size <= 0 && bold == null && italic == null && underline == null && strikeout == null) return null;
            var style = current.Style;
            style = Set(style, FontStyle.Bold, bold);
            style = Set(style, FontStyle.Italic, italic);
            style = Set(style, FontStyle.Underline, underline);
            style = Set(style, FontStyle.Strikeout, strikeout);
            return new Font(name ?? current.FontFamily.Name, size > 0 ? size : current.SizeInPoints, style);
        }

        private static FontStyle Set(FontStyle style, FontStyle flag, string value) =>
            value == "True" ? style | flag : value == "False" ? style & ~flag : style;
    }

    public enum Alpha { Default, UseAlphaLevel, Transparent }
    public enum GradientStyle { Default, None, Vertical, Horizontal, Elliptical, GlassTopHalf }
    public enum GradientAlignment { Default, Element }
    public enum ImageBackgroundStyle { Default, Centered, Stretched }
    public enum HAlign { Default, Left, Center, Right }
    public enum TextTrimming { Default, None, Word, EllipsisCharacter, EllipsisWord }
}

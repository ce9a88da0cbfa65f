// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// formatted text (a small HTML-like markup: <a href="...">link</a>, <br/>, <b>, entities) shown as
// plain text with its links, on Windows Forms' LinkLabel and TextBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum UnderlineLink { Default, Always, Never, WhenHovered, WhenHotTracked }
    public enum TreatValueAs { Auto, FormattedText, Text }

    public class LinkClickedEventArgs : EventArgs { }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    /// <summary>Turns the markup into plain text and the positions of its links.</summary>
    internal static class Markup
    {
        private static readonly Regex Tag = new Regex(@"<\s*(/?)\s*(\w+)([^>]*)>", RegexOptions.Compiled);
        private static readonly Regex Href = new Regex(@"href\s*=\s*[""']?([^""'\s>]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        internal static string ToText(string markup, List<(int start, int length, string href)> links)
        {
            var text = new StringBuilder();
            int pos = 0, linkStart = -1;
            string href = null;
            foreach (Match m in Tag.Matches(markup ?? string.Empty))
            {
                text.Append(WebUtility.HtmlDecode(markup.Substring(pos, m.Index - pos)));
                pos = m.Index + m.Length;
                var name = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                if (name == "br" || (name == "p" && closing)) text.Append(Environment.NewLine);
                else if (name == "a" && !closing) { linkStart = text.Length; href = Href.Match(m.Groups[3].Value).Groups[1].Value; }
                else if (name == "a" && closing && linkStart >= 0) { links?.Add((linkStart, text.Length - linkStart, href)); linkStart = -1; }
            }
            if (markup != null) text.Append(WebUtility.HtmlDecode(markup.Substring(pos)));
            return text.ToString();
        }
    }

    public class UltraFormattedLinkLabel : LinkLabel, ISupportInitialize
    {
        private string value;
        private Appearance appearance;

        public UltraFormattedLinkLabel() { LinkBehavior = LinkBehavior.HoverUnderline; }

        public new event LinkClickedEventHandler LinkClicked;

        /// <summary>The markup shown; its &lt;a&gt; elements become the label's links.</summary>
        [Bindable(true)]
        public object Value
        {
            get => value;
            set
            {
                this.value = value?.ToString();
                var links = new List<(int start, int length, string href)>();
                Text = Markup.ToText(this.value, links);
                // An empty text keeps the label's own empty link: Mono's LinkLabel fails on hover with no text and no link.
                if (Text.Length > 0) Links.Clear();
                foreach (var (start, length, href) in links) Links.Add(start, length, href);
            }
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        /// <summary>
        /// These four appearances are only kept, and links are drawn in LinkLabel's own colours,
        /// while Infragistics styles links with them.
        /// </summary>
        public Appearance LinkAppearance { get; set; } = new Appearance();
        public Appearance ActiveLinkAppearance { get; set; } = new Appearance();
        public Appearance HotTrackLinkAppearance { get; set; } = new Appearance();
        public Appearance VisitedLinkAppearance { get; set; } = new Appearance();
        /// <summary>
        /// Default, WhenHotTracked and WhenHovered all set hover underlining and read back as
        /// WhenHovered, unlike Infragistics, which keeps the value that was set.
        /// </summary>
        public UnderlineLink UnderlineLinks { get => LinkBehavior == LinkBehavior.NeverUnderline ? UnderlineLink.Never : LinkBehavior == LinkBehavior.AlwaysUnderline ? UnderlineLink.Always : UnderlineLink.WhenHovered; set => LinkBehavior = value == UnderlineLink.Never ? LinkBehavior.NeverUnderline : value == UnderlineLink.Always ? LinkBehavior.AlwaysUnderline : LinkBehavior.HoverUnderline; }
        /// <summary>
        /// Only kept, with no effect on the drawn label, unlike in Infragistics.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, new LinkClickedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A multi-line editor of formatted text on Windows Forms' TextBox; the markup is shown as plain text.</summary>
    public class UltraFormattedTextEditorBase : TextBox, ISupportInitialize
    {
        private string value;
        private Appearance appearance;
        private ScrollBarDisplayStyle scrollBarDisplayStyle;

        public UltraFormattedTextEditorBase() { Multiline = true; WordWrap = true; }

        /// <summary>The markup set, or the text as typed once the user has changed it.</summary>
        [Bindable(true)]
        public object Value
        {
            get => value != null && Text == Markup.ToText(value, null) ? value : Text;
            set { this.value = value?.ToString(); Text = TreatValueAs == TreatValueAs.Text ? this.value ?? string.Empty : Markup.ToText(this.value, null); }
        }

        public TreatValueAs TreatValueAs { get; set; }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        public new UIElementBorderStyle BorderStyle
        {
            // Any style but None gives a single-line border and reads back as Solid, whatever was
            // set.
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public ScrollBarDisplayStyle ScrollBarDisplayStyle
        {
            get => scrollBarDisplayStyle;
            // Every style but Never shows a vertical bar at all times, Automatic and WhenNeeded
            // included, whereas Infragistics shows one only when the text overflows.
            set { scrollBarDisplayStyle = value; ScrollBars = value == ScrollBarDisplayStyle.Never ? ScrollBars.None : ScrollBars.Vertical; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraFormattedTextEditor : UltraFormattedTextEditorBase { }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle { Default, Always, Automatic, Never, WhenNeeded }
}

/*
 * Builds and lays out a row of image buttons, one per BtnDictItem, each carrying an image path, a
 * tag and a tooltip resource expression. GenerateButtons must run first, because each item's
 * Button stays null until it does. Items 0 and 1 become the back and next buttons at fixed places,
 * and Rearrange spreads the remaining visible buttons to their right. UpdateVisibility shows or
 * hides buttons by tag, and Retranslate reapplies the tooltips.
 */
using QuareTix.GlobalResources;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuareTix.PV.Main.WorkflowManager
{
    public class BtnListe : List<BtnDictItem>
    {
        /// <summary>
        /// Indexes 0 and 1 throw if the list has fewer than two items.
        /// </summary>
        public UltraButton BackBtn => this[0].Button;
        public UltraButton NextBtn => this[1].Button;
        public List<UltraButton> Buttons => this.Select(btn => btn.Button).ToList();
        /// <summary>
        /// In WinForms a control's Visible reads false while any parent is hidden, so buttons on a
        /// hidden container drop out here.
        /// </summary>
        public List<UltraButton> VisibleButtons => this.Select(btn => btn.Button).Where(btn => btn.Visible).ToList();

        /// <summary>
        /// Tooltip is read again from its resource expression on every access, so this applies the
        /// current strings to each button.
        /// </summary>
        public void Retranslate(ToolTip toolTip1)
        {
            foreach (var btn in this)
            {
                toolTip1.SetToolTip(btn.Button, btn.Tooltip);
            }
        }

        /// <summary>
        /// Only visible buttons from the third on are moved; back and next keep their fixed places.
        /// All of them are spaced as if they were as wide as the third.
        /// </summary>
        public void Rearrange(int widthAvailable)
        {
            var btnVisible = VisibleButtons;
            if (btnVisible.Count == 0)
            {
                return;
            }

            if (btnVisible.Count > 2)
            {
                var w = btnVisible[2].Width;
                var n = btnVisible.Count - 2;
                var widthTaken = w * n;
                // Example: widthAvailable 500, w 43, n 5 gives widthTaken 215 and widthLeft 500 -
                // 120 - 215 = 165.
                var widthLeft = widthAvailable - 120 - widthTaken;
                // Integer division: 165 / 4 = 41, which is then clamped to 20. With a single
                // button there is no gap to divide, so 20 is used.
                var widthPerSpace = n > 1 ? widthLeft / (n - 1) : 20;
                if (widthPerSpace < 7)
                {
                    widthPerSpace = 7;
                }
                else if (widthPerSpace > 20)
                {
                    widthPerSpace = 20;
                }
                var width = w + widthPerSpace;
                for (int i = 2; i < btnVisible.Count; i++)
                {
                    // Continuing the example, the step is 63, so the x positions are 120, 183,
                    // 246, 309 and 372, on the same row (y 14) as back and next.
                    btnVisible[i].Location = new Point(125 - 5 + (i - 2) * width, 14);
                }
            }
        }

        /// <summary>
        /// Keys are matched against item tags. The loop returns at the first key with no matching
        /// item, so the entries after it are not applied. Buttons must already be generated.
        /// </summary>
        public void UpdateVisibility(Dictionary<string, bool> btnVisibility)
        {
            foreach (var kvp in btnVisibility)
            {
                var btn = this.FirstOrDefault(b => b.Tag == kvp.Key);
                if (btn == null)
                {
                    return;
                }
                btn.Button.Visible = kvp.Value;
            }
        }

        /// <summary>
        /// Each call creates new buttons and replaces the ones held by the items. Every button
        /// shares btnClickHandler, and its Tag tells them apart.
        /// </summary>
        public void GenerateButtons(ToolTip toolTip1, EventHandler btnClickHandler)
        {
            foreach (var btn in this)
            {
                var b = new UltraButton();
                b.Name = "btn_" + btn.Tag;
                // Loads the normal image and the hover, pressed and alternate variants from files
                // next to pfad.
                resource2Button(b, btn.Pfad);
                b.Tag = btn.Tag;
                b.Height = 50;
                b.Width = 43;
                // All states are transparent and borderless, so only the stretched image shows.
                b.Appearance.BackColor = Color.Transparent;
                b.Appearance.BackColor2 = Color.Transparent;
                b.Appearance.BackColorAlpha = Alpha.Transparent;
                b.HotTrackAppearance.BackColor = Color.Transparent;
                b.HotTrackAppearance.BorderColor = Color.Transparent;
                b.PressedAppearance.BackColor = Color.Transparent;
                b.PressedAppearance.BorderColor = Color.Transparent;
                b.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                b.ButtonStyle = UIElementButtonStyle.Borderless;
                b.Cursor = Cursors.Hand;
                b.Visible = true;
                b.ImageSize = new Size(41, 41);
                b.UseOsThemes = DefaultableBoolean.False; //große Default-Buttons mit Rand

                toolTip1.SetToolTip(b, btn.Tooltip);
                b.ShowFocusRect = false;
                b.ShowOutline = false;
                b.Click += btnClickHandler;

                btn.Button = b;
            }

            //Standardbreite der Back und Nextbtn auf alte Breite setze
            BackBtn.Width = NextBtn.Width = 26;
            // Back and next are narrowed to 26 pixels with 23-pixel images and set at fixed
            // positions 15 and 50.
            var bb = BackBtn;
            var nb = NextBtn;
            bb.ImageSize = nb.ImageSize = new Size(23, 23);
            BackBtn.Location = new Point(15, 14);
            NextBtn.Location = new Point(50, 14);

            // Each change of Enabled swaps the shown image with the one kept in
            // PressedAppearance.Tag, so toggling twice restores the first image.
            NextBtn.EnabledChanged += swapBigImgNextBtn;
            BackBtn.EnabledChanged += swapBigImgNextBtn;
        }

        private void swapBigImgNextBtn(object sender, EventArgs e)
        {
            var b = (UltraButton)sender;
            // Only buttons whose "_H_A" file existed hold an alternate image.
            if (b.PressedAppearance.Tag != null)
            {
                var tmp = b.PressedAppearance.Tag;
                var tmp2 = b.Appearance.Image;
                b.Appearance.Image = tmp;
                b.PressedAppearance.Tag = tmp2;
            }
        }

        /// <summary>
        /// Variant names insert a suffix before the extension: "next.png" yields "next_Hot.png"
        /// (hover), "next_H.png" (pressed) and "next_H_A.png" (alternate). A missing file leaves
        /// that image unset. pfad needs an extension, because string.Replace throws on an empty
        /// search value.
        /// </summary>
        private void resource2Button(UltraButtonBase button, string pfad)
        {
            var f = new FileInfo(pfad);
            var ext = f.Extension;

            if (File.Exists(pfad)) { button.Appearance.Image = new Bitmap(pfad); }
            var hotPath = pfad.Replace(ext, "_Hot" + ext);
            if (File.Exists(hotPath)) { button.HotTrackAppearance.Image = new Bitmap(hotPath); }

            var pressedPath = pfad.Replace(ext, "_H" + ext);
            if (File.Exists(pressedPath)) { button.PressedAppearance.Image = new Bitmap(pressedPath); }

            var tag = pfad.Replace(ext, "_H_A" + ext);
            // The alternate bitmap is stored in Tag rather than shown, and swapBigImgNextBtn puts
            // it into view.
            if (File.Exists(tag)) { button.PressedAppearance.Tag = new Bitmap(tag); }
        }
    }

    /// <summary>
    /// Element des BtnDictionary für den Workflow
    /// </summary>
    public class BtnDictItem
    {
        #region Ctor und private Felder

        /// <summary>
        /// Konstruktor für Element eines BtnDictionaries
        /// </summary>
        /// <param name="pfad">Pfad zum Bild des Buttons</param>
        /// <param name="tag">Tag des Buttons</param>
        /// <param name="tooltip">Tooltip des Buttons</param>
        public BtnDictItem(string pfad, string tag, System.Linq.Expressions.Expression<Func<BravoMex.Infrastructure.Resources.Properties.Resources, object>> tooltip)
        {
            Tag = tag;
            Pfad = pfad;
            _tooltipRes = tooltip;
        }

        /// <summary>
        /// TooltipResourceExpression
        /// </summary>
        private System.Linq.Expressions.Expression<Func<BravoMex.Infrastructure.Resources.Properties.Resources, object>> _tooltipRes;

        /// <summary>
        /// Tag des Buttons
        /// </summary>
        private string _tag;

        /// <summary>
        /// Pfad des Bildes für den Button
        /// </summary>
        private string _pfad;

        /// <summary>
        /// Null until BtnListe.GenerateButtons assigns it.
        /// </summary>
        private UltraButton _button;

        #endregion Ctor und private Felder

        /// <summary>
        /// Tooltip des Buttons
        /// </summary>
        public string Tooltip { get { return ResourceHelper.GetString(_tooltipRes); } }

        /// <summary>
        /// Tag des Buttons
        /// </summary>
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Pfad des Bildes für den Button
        /// </summary>
        public string Pfad
        {
            get { return _pfad; }
            set { _pfad = value; }
        }

        public UltraButton Button
        {
            get { return _button; }
            set { _button = value; }
        }
    }
}

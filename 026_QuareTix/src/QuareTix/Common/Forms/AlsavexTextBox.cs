/*
 * Provides a bordered text input built as a panel around a borderless RichTextBox, plus helpers
 * that keep forms on screen and adjust colors. The panel paints its own frame when Windows sends
 * message 133. It picks the focused, hover or normal color from flags that the mouse and focus
 * handlers set before they force a frame repaint. Edits in the inner box pass through three
 * handlers that share a pending caret position, and any length change larger than one character
 * strips rich formatting by reloading the plain text. FormExtension keeps one state object per
 * shown form in a static dictionary; its LocationChanged handler moves the form back onto a screen
 * unless the form is resizing, the Windows key is held, or a move is already in progress.
 * ColorExtensions scale or average RGB channels and return opaque colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.Common.Forms
{
    public class AlsavexTextBox : Panel
    {
        /// <summary>
        /// Flags for RedrawWindow: invalidate, repaint at once, and include the non-client frame,
        /// so the border drawn in WndProc is refreshed right away.
        /// </summary>
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_UPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;

        /// <summary>
        /// Marks context menu items that are enabled only while text is selected;
        /// TextBoxSelectionChanged compares each item's tag with it as a string.
        /// </summary>
        private const string SelectionRequiredTag = "SelectionRequired";

        private Color _borderColor;
        private bool isMouseOver;
        /// <summary>
        /// isFocused mirrors the inner box's focus, because the panel's own Focused stays false
        /// while its child holds focus.
        /// </summary>
        private bool isFocused;
        /// <summary>
        /// Text length seen at the previous TextChanged, used to tell single-character edits from
        /// larger ones.
        /// </summary>
        private int lastTextLength;
        /// <summary>
        /// Set while RemoveRtfFormatting reloads the text, so the TextChanged events that the
        /// reload raises do not start another reload.
        /// </summary>
        private bool isRemovingRtfFormatting;
        private RichTextBox _textBox;
        private Color _borderColorFocused;
        private Color _borderColorHover;
        private int _borderRadius;
        private IContainer components;

        /// <summary>
        /// Subscriptions made through this type go to the inner box, so they fire on every edit of
        /// it, including the reloads done by RemoveRtfFormatting.
        /// </summary>
        public event EventHandler TextChanged
        {
            add
            {
                _textBox.TextChanged += value;
            }
            remove
            {
                _textBox.TextChanged -= value;
            }
        }

        /// <summary>
        /// Reads and writes the inner box; assigning a value raises the inner TextChanged and, if
        /// the length changes by more than one, the formatting reset.
        /// </summary>
        public override string Text
        {
            get
            {
                return _textBox.Text;
            }
            set
            {
                _textBox.Text = value;
            }
        }

        public bool Multiline
        {
            get
            {
                return _textBox.Multiline;
            }
            set
            {
                _textBox.Multiline = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return _textBox.MaxLength;
            }
            set
            {
                _textBox.MaxLength = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                this._borderColor = value;
                // Repaints the frame at once so the new color shows without waiting for another
                // frame paint.
                RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
            }
        }

        public Color BorderColorFocused
        {
            get
            {
                return _borderColorFocused;
            }
            set
            {
                this._borderColorFocused = value;
                RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
            }
        }

        public Color BorderColorHover
        {
            get
            {
                return _borderColorHover;
            }
            set
            {
                this._borderColorHover = value;
                RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
            }
        }

        public int BorderRadius
        {
            get
            {
                return _borderRadius;
            }
            set
            {
                // Only stored; the rounded outline appears at the next frame repaint, such as
                // after a resize, hover or focus change.
                _borderRadius = value;
            }
        }

        public AlsavexTextBox()
        {
            _borderColor = Color.FromArgb(156, 194, 215);
            _borderColorHover = Color.FromArgb(150, 170, 200);
            _borderColorFocused = Color.FromArgb(120, 170, 200);

            // WICHTIG: RichTextBox statt TextBox
            _textBox = new RichTextBox();
            // Filling the panel inside its 5-pixel Padding insets the box and leaves room around
            // it for the painted border; the box draws no border of its own.
            _textBox.Dock = DockStyle.Fill;
            _textBox.BorderStyle = BorderStyle.None;
            // Forwarded so that hovering over the inner box, which covers most of the panel, still
            // switches to the hover color.
            _textBox.MouseEnter += OnTextBoxMouseEnter;
            _textBox.MouseLeave += OnTextBoxMouseLeave;
            _textBox.GotFocus += OnTextBoxGotFocus;
            _textBox.LostFocus += OnTextBoxLostFocus;

            // Caret position saved when Back or Delete is pressed with a selection or with Ctrl;
            // -1 means none is pending. The three handlers below share it, and whichever one
            // applies a pending value resets it to -1.
            int lastSelectionStart = -1;

            _textBox.PreviewKeyDown += (sender, args) =>
            {
                // Example: with "hello world" and "lo w" selected from index 3, Delete saves 3.
                // Any other key clears the value, so a stale position is never applied.
                if ((args.KeyCode == Keys.Back || args.KeyCode == Keys.Delete) &&
                    (_textBox.SelectedText != "" || args.Modifiers == Keys.Control))
                {
                    lastSelectionStart = _textBox.SelectionStart;
                }
                else
                {
                    lastSelectionStart = -1;
                }
            };

            _textBox.TextChanged += (sender, args) =>
            {
                int textLength = _textBox.Text.Length;
                // A length change of more than one triggers the reset, such as pasting "abc" into
                // 5 characters (5 to 8) or deleting a two-character selection; typing one
                // character (5 to 6) does not.
                if (!isRemovingRtfFormatting && Math.Abs(textLength - lastTextLength) > 1)
                {
                    RemoveRtfFormatting();
                }
                // Updated after the check so that the next edit is compared with this one.
                lastTextLength = textLength;

                if (lastSelectionStart > -1)
                {
                    // Clamped because the saved start can exceed the new length; a saved 9 with
                    // text now 7 long puts the caret at 7.
                    _textBox.SelectionStart = Math.Min(textLength, lastSelectionStart);
                    lastSelectionStart = -1;
                }
            };

            _textBox.KeyPress += (sender, args) =>
            {
                // For a printable character, the selection is removed first and the caret is kept
                // where it began, and the box then inserts the character there; control characters
                // such as Back skip this step.
                if (!char.IsControl(args.KeyChar))
                {
                    int selectionStart = _textBox.SelectionStart;
                    _textBox.SelectedText = "";
                    _textBox.SelectionStart = selectionStart;
                }

                if (lastSelectionStart > -1)
                {
                    _textBox.SelectionStart = lastSelectionStart;
                    lastSelectionStart = -1;
                }
            };

            _textBox.SelectionChanged += TextBoxSelectionChanged;

            // The menu does clipboard work itself. Items tagged SelectionRequiredTag start
            // disabled and TextBoxSelectionChanged switches them, while Paste stays enabled.
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.MenuItems.Clear();
            contextMenu.MenuItems.Add(new MenuItem(Resources.RS_Ausschneiden, new EventHandler(OnClickCut))
            {
                ShowShortcut = true,
                Shortcut = Shortcut.CtrlX,
                Enabled = false,
                Tag = SelectionRequiredTag
            });
            contextMenu.MenuItems.Add(new MenuItem(Resources.RS_Kopieren, new EventHandler(OnClickCopy))
            {
                ShowShortcut = true,
                Shortcut = Shortcut.CtrlC,
                Enabled = false,
                Tag = SelectionRequiredTag
            });
            contextMenu.MenuItems.Add(new MenuItem(Resources.RS_Einfuegen, new EventHandler(OnClickPaste))
            {
                ShowShortcut = true,
                Shortcut = Shortcut.CtrlV,
            });
            contextMenu.MenuItems.Add(new MenuItem(Resources.RS_Loeschen, new EventHandler(OnClickDelete))
            {
                ShowShortcut = true,
                Shortcut = Shortcut.Del,
                Enabled = false,
                Tag = SelectionRequiredTag
            });

            _textBox.ContextMenu = contextMenu;

            BorderRadius = 0;

            this.Controls.Add(this._textBox);

            Padding = new Padding(5);

            // Reading Handle creates the window handle if needed, and the frame is painted once
            // during construction.
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }

        /// <summary>
        /// Copies the selection to the clipboard, deletes it and puts the caret back at the
        /// selection start. Any exception, such as from clipboard access, is swallowed, and the
        /// remaining steps are skipped.
        /// </summary>
        private void OnClickCut(object sender, EventArgs e)
        {
            // Wir löschen den ausgewählten Text.
            try
            {
                int lastSelectionStart = _textBox.SelectionStart;
                Clipboard.SetText(_textBox.SelectedText);
                _textBox.SelectedText = "";
                _textBox.SelectionStart = lastSelectionStart;
            }
            catch { };
        }

        private void OnClickCopy(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(_textBox.SelectedText);
            }
            catch { };
        }

        /// <summary>
        /// Inserts clipboard text at the caret after removing any selection. Example: "abcdef" with
        /// "cd" selected becomes "abef" with the caret at 2; pasting "XY" then gives "abXYef" with
        /// the caret at 4. Only the plain-text clipboard format is read.
        /// </summary>
        private void OnClickPaste(object sender, EventArgs e)
        {
            try
            {
                string clip = Clipboard.GetText();
                int lastSelectionStart = _textBox.SelectionStart;
                _textBox.SelectedText = "";
                // Rebuilding Text as prefix, clip and suffix raises TextChanged, so a clip longer
                // than one character also triggers the formatting reset.
                _textBox.Text = _textBox.Text.Substring(0, lastSelectionStart) +
                                clip +
                                _textBox.Text.Substring(lastSelectionStart, _textBox.Text.Length - lastSelectionStart);
                _textBox.SelectionStart = lastSelectionStart + clip.Length;
            }
            catch { };
        }

        /// <summary>
        /// Removes the selection without touching the clipboard; with no selection, nothing
        /// changes.
        /// </summary>
        private void OnClickDelete(object sender, EventArgs e)
        {
            // Wir löschen den ausgewählten Text.
            try
            {
                _textBox.SelectedText = "";
            }
            catch { };
        }

        private void RemoveRtfFormatting()
        {
            // Clear followed by assigning Text drops all character formatting. This raises
            // TextChanged again, but isRemovingRtfFormatting is set meanwhile, so it does not recurse.
            string text = _textBox.Text;
            isRemovingRtfFormatting = true;
            try
            {
                _textBox.Clear();
                _textBox.Text = text;
            }
            finally
            {
                isRemovingRtfFormatting = false;
            }
        }

        /// <summary>
        /// GetWindowDC returns a device context for the whole window, including the non-client area
        /// where the border is drawn; each context must be returned with ReleaseDC.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr DC);

        [DllImport("user32.dll")]
        static extern bool RedrawWindow(IntPtr hWnd, IntPtr rect, IntPtr region, uint flags);

        /// <summary>
        /// Lets the base class handle the message first, then draws the border over the frame for
        /// message 133. Color rule: if the panel or the inner box has focus, BorderColorFocused;
        /// otherwise BorderColorHover while the mouse is over the control; otherwise BorderColor.
        /// Color.Transparent skips drawing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            Color color = (!Focused && !isFocused) ? (isMouseOver ? _borderColorHover : BorderColor) : BorderColorFocused;

            if (m.Msg == 133 && color != Color.Transparent)
            {
                IntPtr DC = GetWindowDC(Handle);
                // The Graphics object is disposed before ReleaseDC, so the context is released
                // only after drawing ends.
                using (Graphics graphics = Graphics.FromHdcInternal(DC))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if (BorderRadius > 0)
                    {
                        // A 2-pixel white rectangle first covers the square corners, then the
                        // rounded outline is drawn on top.
                        using (Pen penBorder = new Pen(Color.White, 2))
                        {
                            graphics.DrawRectangle(penBorder, new Rectangle(0, 0, Width - 1, Height - 1));
                        }
                        DrawBorder(graphics, color, BorderRadius);
                    }
                    else
                    {
                        using (Pen penBorder = new Pen(color))
                        {
                            // Width - 1 and Height - 1 keep the right and bottom edges on the last
                            // pixel; a 100-pixel-wide panel draws from x 0 to 99.
                            graphics.DrawRectangle(penBorder, new Rectangle(0, 0, Width - 1, Height - 1));
                        }
                    }
                }
                ReleaseDC(Handle, DC);
            }
        }
        /// <summary>
        /// Draws four straight edges, each shortened by half of Curve at both ends, and joins them
        /// with quarter arcs in Curve-by-Curve boxes, so Curve acts as the corner diameter.
        /// Example: Curve 10 on a 101 by 31 panel gives a 100 by 30 rectangle, a left edge from y 5
        /// to 25, a top edge from x 5 to 95, and a top-left arc in the box (0, 0, 10, 10).
        /// </summary>
        private void DrawBorder(Graphics graphics, Color color, int Curve)
        {
            using (SolidBrush colorBrush = new SolidBrush(color))
            using (Pen colorPen = new Pen(colorBrush))
            {
                int CurveSize = Curve / 2;
                Rectangle BorderRectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Linker Rand
                graphics.DrawLine(colorPen,
                    new Point(BorderRectangle.X, BorderRectangle.Y + CurveSize),
                    new Point(BorderRectangle.X, BorderRectangle.Y + BorderRectangle.Height - CurveSize));

                // Rechter Rand
                graphics.DrawLine(colorPen,
                    new Point((BorderRectangle.X + BorderRectangle.Width), BorderRectangle.Y + CurveSize),
                    new Point((BorderRectangle.X + BorderRectangle.Width), (BorderRectangle.Y + BorderRectangle.Height - CurveSize)));

                // Unterer Rand
                graphics.DrawLine(colorPen,
                    new Point(BorderRectangle.X + CurveSize, BorderRectangle.Y + BorderRectangle.Height),
                    new Point(BorderRectangle.X + BorderRectangle.Width - CurveSize, BorderRectangle.Y + BorderRectangle.Height));

                // Oberer Rand
                graphics.DrawLine(colorPen,
                    new Point(BorderRectangle.X + CurveSize, BorderRectangle.Y),
                    new Point(BorderRectangle.X + BorderRectangle.Width - CurveSize, BorderRectangle.Y));

                // Arc angles run clockwise from the positive x axis, so a start of 180 with a
                // sweep of 90 traces the top-left quarter; negative sweeps go counterclockwise.
                if (Curve > 0)
                {
                    // Ecke oben links
                    graphics.DrawArc(colorPen,
                        new Rectangle(BorderRectangle.X, BorderRectangle.Y, Curve, Curve),
                        180, 90);

                    // Ecke unten links
                    graphics.DrawArc(colorPen,
                        new Rectangle(BorderRectangle.X, BorderRectangle.Y + BorderRectangle.Height - Curve, Curve, Curve),
                        180, -90);

                    // Ecke unten rechts
                    graphics.DrawArc(colorPen,
                        new Rectangle(BorderRectangle.X + BorderRectangle.Width - Curve, BorderRectangle.Y + BorderRectangle.Height - Curve, Curve, Curve),
                        0, 90);

                    // Ecke oben rechts
                    graphics.DrawArc(colorPen,
                        new Rectangle(BorderRectangle.X + BorderRectangle.Width - Curve, BorderRectangle.Y, Curve, Curve),
                        0, -90);
                }
            }
        }

        /// <summary>
        /// Repaints the frame so the border follows the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }
        /// <summary>
        /// The inner box's MouseEnter and MouseLeave also arrive here through the forwarding
        /// handlers.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseOver = true;
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseOver = false;
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        private void OnTextBoxMouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }
        private void OnTextBoxMouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void OnTextBoxGotFocus(object sender, EventArgs e)
        {
            isFocused = true;
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }
        private void OnTextBoxLostFocus(object sender, EventArgs e)
        {
            isFocused = false;
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW);
        }
        /// <summary>
        /// Runs on every selection change and enables tagged items only when at least one character
        /// is selected; untagged items such as Paste are left alone.
        /// </summary>
        private void TextBoxSelectionChanged(object sender, EventArgs e)
        {
            foreach (MenuItem item in _textBox.ContextMenu.MenuItems)
            {
                if (item.Tag != null && item.Tag.ToString() == SelectionRequiredTag)
                {
                    item.Enabled = (_textBox.SelectionLength > 0);
                }
            }
        }
    }

    /// <summary>
    /// Each form's state lives in _states from Shown until Closed; handlers for a form without an
    /// entry do nothing.
    /// </summary>
    public static class FormExtension
    {
        // Eine statische Dictionary zum Zwischenspeichern von Zustand und Informationen pro Fenster
        private static readonly Dictionary<Form, FormState> _states = new Dictionary<Form, FormState>();

        // Diese Methode wird als Extension auf ein Form-Instanz aufgerufen
        public static void EnsureFormRemainsVisibleOnAnyScreen(this Form fm)
        {
            // Falls die Methode mehrfach aufgerufen wird, ziehen wir die verwalteten Events ab
            fm.Shown += OnFormShown;
            fm.Closed += OnFormClosed;
            fm.KeyDown -= OnFormKeyDown;
            fm.KeyDown += OnFormKeyDown;
            fm.KeyUp -= OnFormKeyUp;
            fm.KeyUp += OnFormKeyUp;
            fm.ResizeBegin -= OnFormResizeBegin;
            fm.ResizeBegin += OnFormResizeBegin;
            fm.ResizeEnd -= OnFormResizeEnd;
            fm.ResizeEnd += OnFormResizeEnd;
            fm.LocationChanged -= OnFormLocationChanged;
            fm.LocationChanged += OnFormLocationChanged;
        }

        #region Ereignishandler
        /// <summary>
        /// Records the window state at display time; if the form is shown again, a fresh state
        /// object replaces the old one.
        /// </summary>
        internal static void OnFormShown(object sender, EventArgs e) 
        {
            if (sender is Form form)
            {
                FormState state = new FormState { previousState = form.WindowState };
                if (_states.ContainsKey(form))
                {
                    _states[form] = state;
                }
                else
                {
                    _states.Add(form, state);
                }
            }
        }
        /// <summary>
        /// Removing the entry stops the static dictionary from holding a reference to the closed
        /// form.
        /// </summary>
        internal static void OnFormClosed(object sender, EventArgs e)
        {
            if (sender is Form form)
            {
                _states.Remove(form);
            }
        }
        /// <summary>
        /// Between ResizeBegin and ResizeEnd, location changes are ignored.
        /// </summary>
        internal static void OnFormResizeBegin(object sender, EventArgs e) 
        {
            if ((sender is Form form) && _states.ContainsKey(form))
            {
                 _states[form].isResizing = true;
            }
        }
        internal static void OnFormResizeEnd(object sender, EventArgs e)
        {
            if ((sender is Form form) && _states.ContainsKey(form))
            {
                 _states[form].isResizing = false;
            }
        }
        /// <summary>
        /// Tracks only the left and right Windows keys; other keys leave the flag unchanged.
        /// </summary>
        internal static void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if ((sender is Form form) && _states.ContainsKey(form))
            {
                if (e.KeyCode == Keys.LWin || e.KeyCode == Keys.RWin)
                {
                    _states[form].winKeyDown = true;
                }
            }
        }
        internal static void OnFormKeyUp(object sender, KeyEventArgs e)
        {
            if ((sender is Form form) && _states.ContainsKey(form))
            {
                if (e.KeyCode == Keys.LWin || e.KeyCode == Keys.RWin)
                {
                    _states[form].winKeyDown = false;
                }
            }
        }
        internal static void OnFormLocationChanged(object sender, EventArgs e)
        {
            if ((sender is Form form) && _states.ContainsKey(form))
            {
                var state = _states[form];
                // Falls das Fenster gerade in Groesse geaendert wird soll keine Anpassung stattfinden
                // und auch nicht wenn die Windowstaste (zum Anzeigen des Startmenues) gedrueckt wird
                if (!state.isResizing && !state.pauseForm && !state.winKeyDown)
                {
                    // ensureFormIsVisible sets DesktopLocation and Size, which can raise
                    // LocationChanged again for this form; pauseForm makes that nested call return
                    // without adjusting.
                    state.pauseForm = true;
                    if (form.WindowState == state.previousState)
                    {
                        ensureFormIsVisible(form);
                    }
                    else
                    {
                        // When the window state has changed, for example from Normal to Maximized,
                        // the new state is recorded before the adjustment.
                        state.previousState = form.WindowState;
                        ensureFormIsVisible(form);
                    }
                    state.pauseForm = false;
                }
                
            }
        }
        #endregion

        #region private Hilfsklassen
        /// <summary>
        /// Must stay a class: the handlers write fields through _states[form] and through a local
        /// variable, and these writes reach the stored object only for a reference type.
        /// </summary>
        private class FormState
        {
            public bool winKeyDown ; // Steht auf true wenn die WinTaste aktuell gedrueckt ist
            public bool isResizing ; // Sync Lock damit ein Fenster welches gerade in der Größe bearbeitet wird nicht unnötigerweise umpositioniert wird
            public bool pauseForm ; // Sync Lock damit die Form nicht in Schleife gezogen wird
            public FormWindowState previousState; // letzter WindowState
        }
        #endregion private Hilfsklassen

        /// <summary>
        /// ensure forms bounds are inside any visible screen 
        /// </summary>
        /// <param name="f">current form</param>
        internal static void ensureFormIsVisible(Form f)
        {
            // RestoreBounds gives the normal-state bounds, so a maximized or minimized form is
            // checked by the place it returns to.
            var p = f.RestoreBounds.Location;
            var size = f.RestoreBounds.Size;
            var screens = BravoMex.Infrastructure.Common.GUI.AlsavexScreen.AllScreens;
            // Fenster darf immer nur innerhalb eines bestimmten Monitors verschoben werden ! 
            var screen = screens.FirstOrDefault(s => s.Contains(f.RestoreBounds, BravoMex.Infrastructure.Common.GUI.AlsavexScreen.ResolutionType.Scaled));
            // Fallback order: the first screen holding the whole rectangle, then the first screen
            // holding its center, then the primary screen with the location reset to (50, 50).
            // Example: left 1800 and width 400 give a center x of 2000, which selects the screen
            // containing that point.
            if (screen == null)
            {
                // Fenster liegt in keinem Monitor vollständig,
                // versuche den Monitor zu finden wo der Mittelpunkt des Fensters drauf liegt
                var center = new Point(f.RestoreBounds.Left + f.RestoreBounds.Width / 2,
                                          f.RestoreBounds.Top+ f.RestoreBounds.Height / 2);
                screen = screens.FirstOrDefault(s => s.Contains(center, BravoMex.Infrastructure.Common.GUI.AlsavexScreen.ResolutionType.Scaled));
                if (screen == null)
                {
                    // Ausserhalb der Monitore 
                    screen = screens.First(s => s.IsPrimary);
                    p = new Point(50, 50);// ganz nach oben links
                }
            }
            // jetzt das Fenster halt passend verschieben
            screen.FitRectIntoScreen(ref p, ref size);
            // FitRectIntoScreen receives the location and size by reference, and the adjusted
            // values are applied here; these assignments can raise LocationChanged, which the
            // caller's pauseForm absorbs.
            f.DesktopLocation = p;
            f.Size = size;
        }
    }
    public static class ColorExtensions
    {
        /// <summary>
        /// Scales each RGB channel by factor and truncates; alpha is not carried over, so the
        /// result is opaque. Example: (200, 100, 50) with 0.5 gives (100, 50, 25).
        /// </summary>
        public static Color AdjustBrightness(this Color c, float factor)
        {
            byte r = (byte)(c.R * factor);
            byte g = (byte)(c.G * factor);
            byte b = (byte)(c.B * factor);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Averages each channel with integer division, rounding down, so red 255 and 0 gives 127;
        /// the result is opaque whatever the alpha of either input.
        /// </summary>
        public static Color MixWith(this Color c, Color mixColor)
        {
            byte r = (byte)((c.R + mixColor.R) / 2);
            byte g = (byte)((c.G + mixColor.G) / 2);
            byte b = (byte)((c.B + mixColor.B) / 2);
            return Color.FromArgb(r, g, b);
        }
    }
}

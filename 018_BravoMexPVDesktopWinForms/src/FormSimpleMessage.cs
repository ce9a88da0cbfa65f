/*
 * Shows a small centred dialog that renders a caller-supplied message as HTML above a bottom panel
 * holding an OK button. The constructor builds the controls, applies the shared GUI configuration
 * and its background colour, then sets the button caption from resources. Callers pass text
 * through SetMessages, which wraps it in a page using the same background colour. Clicking OK
 * closes the form.
 */
using QuareTix.Common.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormSimpleMessage : Form
    {
        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormSimpleMessage()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            // Set after ConfigureControls so this background colour is the one that stays on the
            // form.
            BackColor = GuiConfig.Instance.BackGround;
            // This must run after InitializeComponent because it needs the button to exist. It
            // replaces the designer's fixed "OK" caption with the resource text.
            InitTexts();
        }
        #endregion

        #region Private methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitTexts()
        {
            _okButton.Text = Resources.RS_OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _okButton_Click(object sender, System.EventArgs e)
        {
            // If the form was opened with ShowDialog, closing it returns control to that caller.
            Close();
        }

        /// <summary>
        /// The browser sits at (12,12) and is 355 by 106 with its scrollbars turned off, so longer
        /// messages are cut off. The 36-pixel panel docked at the bottom holds the OK button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            _okButton = new Button();
            _webBrowser = new WebBrowser();
            panel1 = new Panel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // _okButton
            // 
            _okButton.Location = new Point(293, 6);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 1;
            _okButton.Text = "OK";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += new System.EventHandler(_okButton_Click);
            // 
            // _webBrowser
            // 
            _webBrowser.AllowWebBrowserDrop = false;
            _webBrowser.IsWebBrowserContextMenuEnabled = false;
            _webBrowser.Location = new Point(12, 12);
            _webBrowser.MinimumSize = new Size(20, 20);
            _webBrowser.Name = "_webBrowser";
            _webBrowser.ScriptErrorsSuppressed = true;
            _webBrowser.ScrollBarsEnabled = false;
            _webBrowser.Size = new Size(355, 106);
            _webBrowser.TabIndex = 3;
            _webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(_okButton);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 118);
            panel1.Name = "panel1";
            panel1.Size = new Size(379, 36);
            panel1.TabIndex = 4;
            // 
            // FormSimpleMessage
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(379, 154);
            Controls.Add(panel1);
            Controls.Add(_webBrowser);
            Name = "FormSimpleMessage";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FormSimpleMessage";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessages(string message)
        {
            // The colour is read again so the page matches the form. For example, R=240, G=240,
            // B=240 gives "rgb(240,240,240)".
            Color backColor = GuiConfig.Instance.BackGround;
            // The message is added as raw markup, so any tags in it are rendered rather than shown
            // as text.
            string sHtml = "<body style='background-color: " + string.Format("rgb({0},{1},{2})", backColor.R, backColor.G, backColor.B) + "; padding-left: 10px; padding- right: 10px; padding-top: 5px; padding-bottom: 15px;'><font face='Arial' size='2'>" + message;
            // Setting DocumentText replaces any earlier page, so only the latest message shows.
            _webBrowser.DocumentText = sHtml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Here components is never assigned, so it stays null and only the base dispose does
            // any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Fields

        private IContainer components;
        private Button _okButton;
        private WebBrowser _webBrowser;
        private Panel panel1;
        #endregion
    }
}

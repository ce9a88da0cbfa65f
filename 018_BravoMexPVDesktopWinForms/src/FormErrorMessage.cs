/*
 * Shows a message in a read-only, scrollable, always-on-top window with a localized OK button that
 * closes it; the constructor builds the controls, localizes and configures them, then sets the
 * title and message.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormErrorMessage : Form
    {
        private IContainer components;

        private Button buttonOk;

        private TextBox textMessage;

        public FormErrorMessage(string message, string title)
        {

            InitializeComponent();
            // Runs after InitializeComponent, replacing the designer's literal "OK" with the
            // localized text.
            ConfigureTheme();
            // Called once every control exists and is themed, so the shared configuration sees the
            // final control set.
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            // The title replaces the designer default "Error".
            this.Text = title;
            textMessage.Text = message;
            // Focus is set last so the OK button takes it after all controls exist and are themed;
            // the text box still comes first in tab order, being TabIndex 0.
            buttonOk.Focus();
        }

        /// <summary>
        /// With AutoScaleMode.None the pixel sizes stay fixed; the anchors make the text box grow
        /// with the form while OK stays bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOk = new Button();
            textMessage = new TextBox();

            SuspendLayout();

            buttonOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            buttonOk.ImeMode = ImeMode.NoControl;
            buttonOk.Location = new Point(682, 339);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(80, 25);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += OnClickButtonOk;

            textMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textMessage.BackColor = Color.White;
            textMessage.BorderStyle = BorderStyle.FixedSingle;
            textMessage.Location = new Point(17, 12);
            textMessage.Multiline = true;
            textMessage.Name = "textMessage";
            textMessage.ReadOnly = true;
            textMessage.ScrollBars = ScrollBars.Vertical;
            textMessage.Size = new Size(761, 321);
            textMessage.TabIndex = 0;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(799, 374);
            Controls.Add(textMessage);
            Controls.Add(buttonOk);
            Name = "FormErrorMessage";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Error";
            TopMost = true;

            ResumeLayout(false);
            PerformLayout();
        }

        private void OnClickButtonOk(object sender, EventArgs e)
        {
            // Closing is the only action; no DialogResult is set.
            Close();
        }

        private void ConfigureTheme()
        {
            buttonOk.Text = Resources.RS_OK;
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the container when it has been created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

/*
 * A small dialog form that shows a title, a headline text, a clickable link that opens a stored
 * URL, and either one button or two. The buttons mode fixed in the constructor decides the button
 * labels and how the click handlers map clicks to DialogResult.OK or Cancel. InitializeComponent
 * builds the layout from the form's resources, and the constructor then overwrites title, texts
 * and icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.Common.Forms
{
    public class AlsavexCustomMessageBox : Form
    {
        private string message;
        /// <summary>
        /// Fixed at construction; SetButtonsBehavior, btn1_Click and btn2_Click all branch on it.
        /// </summary>
        private readonly AlsavexMessageBoxButtons _buttons;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn2;
        private Button btn1;
        private Label lblMessageHeadline;
        private LinkLabel lblLink;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlsavexCustomMessageBox(string title, string messageText, string linkText, string url, AlsavexMessageBoxButtons buttons, AlsavexMessageBoxIcon icon)
        {
            // Must run first because the following lines write to controls it creates; texts set
            // afterwards replace those loaded from resources.
            InitializeComponent();
            _buttons = buttons;

            // With None, the form keeps the icon loaded from resources.
            switch (icon)
            {
                case AlsavexMessageBoxIcon.Error:
                    Icon = SystemIcons.Error;
                    break;
                case AlsavexMessageBoxIcon.Question:
                    Icon = SystemIcons.Question;
                    break;
                case AlsavexMessageBoxIcon.Exclamation:
                    Icon = SystemIcons.Exclamation;
                    break;
                case AlsavexMessageBoxIcon.Warning:
                    Icon = SystemIcons.Warning;
                    break;
                case AlsavexMessageBoxIcon.Information:
                    Icon = SystemIcons.Information;
                    break;
                case AlsavexMessageBoxIcon.None:
                    break;
            }

            Text = title;
            lblMessageHeadline.Text = messageText;
            lblLink.Text = linkText;
            // The field named message holds the URL that the link opens, not the displayed text.
            message = url;
            lblLink.Click += lblLink_Click;
            SetButtonsBehavior();
        }

        public enum AlsavexMessageBoxButtons
        {
            OK,
            OKCancel
        }

        public enum AlsavexMessageBoxIcon
        {
            None,
            Error,
            Question,
            Exclamation,
            Warning,
            Information
        }

        /// <summary>
        /// In OK mode only btn1 is visible and it is labeled OK; in OKCancel mode btn1 is Cancel
        /// and btn2 is OK. Any other value, such as an out-of-range cast, throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetButtonsBehavior()
        {
            switch (_buttons)
            {
                case AlsavexMessageBoxButtons.OK:
                    btn2.Visible = false;
                    btn1.Text = Resources.RS_OK;
                    break;
                case AlsavexMessageBoxButtons.OKCancel:
                    btn1.Text = Resources.RS_Abbrechen;
                    btn2.Text = Resources.RS_OK;
                    break;
                default:
                    throw new NotImplementedException(string.Format("Not implemented: {0}", _buttons));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblLink_Click(object c, EventArgs e)
        {
            WebFunctions.OpenUrl(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn2_Click(object c, EventArgs e)
        {
            // In OK mode btn2 is hidden, so the first branch runs only if it is made visible
            // elsewhere.
            switch (_buttons)
            {
                case AlsavexMessageBoxButtons.OK:
                    OnOkButtonClick();
                    break;
                // In OKCancel mode btn2 is labeled OK, so this branch closes the dialog with
                // OK.
                case AlsavexMessageBoxButtons.OKCancel:
                    OnOkButtonClick();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn1_Click(object c, EventArgs e)
        {
            // In OK mode this does nothing, but because btn1.DialogResult is Cancel, clicking it
            // still closes a modal dialog with DialogResult.Cancel.
            if (_buttons == AlsavexMessageBoxButtons.OKCancel)
            {
                OnCancelButtonClick();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOkButtonClick()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelButtonClick()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are added and resumed at the end. btn1 is both
        /// the form's CancelButton and set to DialogResult.Cancel, so Escape closes the dialog with
        /// Cancel. The two buttons sit in row 4, and both labels span four columns starting at
        /// column 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlsavexCustomMessageBox));
            tableLayoutPanel1 = new TableLayoutPanel();
            btn2 = new Button();
            btn1 = new Button();
            lblMessageHeadline = new Label();
            lblLink = new LinkLabel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(btn2, 3, 4);
            tableLayoutPanel1.Controls.Add(btn1, 4, 4);
            tableLayoutPanel1.Controls.Add(lblMessageHeadline, 1, 1);
            tableLayoutPanel1.Controls.Add(lblLink, 1, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(btn2, "btn2");
            btn2.Name = "btn2";
            btn2.UseVisualStyleBackColor = true;
            btn2.Click += btn2_Click;

            resources.ApplyResources(btn1, "btn1");
            btn1.DialogResult = DialogResult.Cancel;
            btn1.Name = "btn1";
            btn1.UseVisualStyleBackColor = true;
            btn1.Click += btn1_Click;

            resources.ApplyResources(lblMessageHeadline, "lblMessageHeadline");
            tableLayoutPanel1.SetColumnSpan(lblMessageHeadline, 4);
            lblMessageHeadline.Name = "lblMessageHeadline";

            resources.ApplyResources(lblLink, "lblLink");
            tableLayoutPanel1.SetColumnSpan(lblLink, 4);
            lblLink.Name = "lblLink";
            lblLink.TabStop = true;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn1;
            Controls.Add(tableLayoutPanel1);
            Name = "AlsavexCustomMessageBox";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}

/*
 * Message dialog that shows formatted text, an optional link and a checkbox letting the user
 * suppress the message in future. The constructor builds the controls, fills in the message and
 * picks an error or notice caption from resources. It hides the hint label for notices and hides
 * the link when no link text is given, then applies localized texts. Clicking OK copies the
 * checkbox state into DoNotShowAgain before closing, for the caller to read afterwards.
 */
using System;
using System.Windows.Forms;

using QuareTix.Common.Forms;

namespace BravoMex.Infrastructure.Common.GUI
{
    #region MessageBoxDoNotShowAgain

    public class MessageBoxDoNotShowAgain : Form
    {
        #region Variablen

        /// <summary>
        /// Stays false unless OK is clicked with the box ticked; closing the form any other way
        /// leaves it false.
        /// </summary>
        private bool doNotShowAgain = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelMain;
        private System.Windows.Forms.Panel m_panelButtons;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Panel m_panelContent;
        private System.Windows.Forms.CheckBox m_checkBoxDontShowAgain;
        private System.Windows.Forms.Label m_labelWhereFound;
        private System.Windows.Forms.Panel m_panelLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelMessage;
        private System.Windows.Forms.Panel m_panelRight;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor m_editorMessage;
        private System.Windows.Forms.LinkLabel m_linkLabel;

        #endregion // Variablen

        #region Objektgebundene Methoden

        #region Konstruktoren und Destruktoren

        /// <summary>
        /// isError defaults to true, so callers must pass false to get the notice caption; an empty
        /// linkText hides the link even when link is set.
        /// </summary>
        public MessageBoxDoNotShowAgain(string productName, string text, bool isError = true, string link = "", string linkText = "")
        {
            //
            // Windows Form-Designer Unterstützung.
            //
            InitializeComponent();

            ((Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditorBase)this.m_editorMessage).Value = text;
            ((Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditorBase)this.m_editorMessage).BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            // The background comes from the shared GUI configuration instead of the designer
            // value.
            tableLayoutPanel1.BackColor = GuiConfig.Instance.BackGround;

            this.StartPosition = FormStartPosition.CenterParent;

            // Only error messages keep the hint label about where the message can also be found.
            if (isError)
                this.Text = string.Format("{0} {1}", productName, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler);
            else
            {
                this.Text = string.Format("{0} {1}", productName, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Meldung);
                m_labelWhereFound.Visible = false;
            }

            // linkText must not be null, since Equals is called on it.
            if (!linkText.Equals(string.Empty))
            {
                m_linkLabel.Text = linkText;
                // The whole text becomes one link, whose data is the link string opened by the
                // click handler.
                m_linkLabel.Links.Add(0, linkText.Length, link);
                m_linkLabel.LinkColor = System.Drawing.Color.Blue;
            }

            else
            {
                m_linkLabel.Visible = false;
            }

            // Runs after InitializeComponent because the designer sets the button, checkbox and
            // label texts to empty strings.
            SetLanguage();
        }

        #endregion // Konstruktoren und Destruktoren

        #region Initialisierung/Freigabe

        #region Initialisierung

        /// <summary>
        /// Sprache einstellen
        /// </summary>
        private void SetLanguage()
        {
            m_buttonOK.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            m_checkBoxDontShowAgain.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DieseMeldungNichtMehrAnzeigen;
            m_labelWhereFound.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DieseFehlermeldungFindenSieAuchImBereichMeldungenUntenImProgramm;
        }

        /// <summary>
        /// Windows Form-Designer Unterstützung
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.m_tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.m_panelButtons = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_panelContent = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tableLayoutPanelMessage = new System.Windows.Forms.TableLayoutPanel();
            this.m_panelRight = new System.Windows.Forms.Panel();
            this.m_panelLeft = new System.Windows.Forms.Panel();
            this.m_editorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.m_labelWhereFound = new System.Windows.Forms.Label();
            this.m_checkBoxDontShowAgain = new System.Windows.Forms.CheckBox();
            this.m_linkLabel = new System.Windows.Forms.LinkLabel();
            this.m_tableLayoutPanelMain.SuspendLayout();
            this.m_panelButtons.SuspendLayout();
            this.m_panelContent.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_tableLayoutPanelMessage.SuspendLayout();
            this.SuspendLayout();
            //
            // m_tableLayoutPanelMain
            //
            this.m_tableLayoutPanelMain.ColumnCount = 1;
            this.m_tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanelMain.Controls.Add(this.m_panelButtons, 0, 1);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_panelContent, 0, 0);
            this.m_tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanelMain.Name = "m_tableLayoutPanelMain";
            this.m_tableLayoutPanelMain.RowCount = 2;
            this.m_tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tableLayoutPanelMain.Size = new System.Drawing.Size(410, 261);
            this.m_tableLayoutPanelMain.TabIndex = 0;
            //
            // m_panelButtons
            //
            this.m_panelButtons.Controls.Add(this.m_buttonOK);
            this.m_panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelButtons.Location = new System.Drawing.Point(3, 224);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(404, 34);
            this.m_panelButtons.TabIndex = 1;
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_buttonOK.Location = new System.Drawing.Point(163, 6);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(80, 25);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            //
            // m_panelContent
            //
            this.m_panelContent.BackColor = System.Drawing.Color.FromArgb(240, 246, 254);
            this.m_panelContent.Controls.Add(this.tableLayoutPanel1);
            this.m_panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelContent.Location = new System.Drawing.Point(3, 3);
            this.m_panelContent.Name = "m_panelContent";
            this.m_panelContent.Size = new System.Drawing.Size(404, 215);
            this.m_panelContent.TabIndex = 0;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.m_tableLayoutPanelMessage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_labelWhereFound, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_checkBoxDontShowAgain, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_linkLabel, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 215);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // m_tableLayoutPanelMessage
            //
            this.m_tableLayoutPanelMessage.ColumnCount = 3;
            this.m_tableLayoutPanelMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_tableLayoutPanelMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_tableLayoutPanelMessage.Controls.Add(this.m_panelRight, 2, 0);
            this.m_tableLayoutPanelMessage.Controls.Add(this.m_panelLeft, 0, 0);
            this.m_tableLayoutPanelMessage.Controls.Add(this.m_editorMessage, 1, 0);
            this.m_tableLayoutPanelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanelMessage.Location = new System.Drawing.Point(23, 23);
            this.m_tableLayoutPanelMessage.Name = "m_tableLayoutPanelMessage";
            this.m_tableLayoutPanelMessage.RowCount = 1;
            this.m_tableLayoutPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.m_tableLayoutPanelMessage.Size = new System.Drawing.Size(358, 89);
            this.m_tableLayoutPanelMessage.TabIndex = 9;
            //
            // m_panelRight
            //
            this.m_panelRight.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.m_panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelRight.Location = new System.Drawing.Point(351, 3);
            this.m_panelRight.Name = "m_panelRight";
            this.m_panelRight.Size = new System.Drawing.Size(4, 83);
            this.m_panelRight.TabIndex = 8;
            //
            // m_panelLeft
            //
            this.m_panelLeft.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.m_panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelLeft.Location = new System.Drawing.Point(3, 3);
            this.m_panelLeft.Name = "m_panelLeft";
            this.m_panelLeft.Size = new System.Drawing.Size(4, 83);
            this.m_panelLeft.TabIndex = 7;
            //
            // m_editorMessage
            //
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.FontData.SizeInPoints = 8F;
            this.m_editorMessage.Appearance = appearance1;
            this.m_editorMessage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.m_editorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_editorMessage.Location = new System.Drawing.Point(13, 3);
            this.m_editorMessage.Name = "m_editorMessage";
            this.m_editorMessage.ReadOnly = true;
            this.m_editorMessage.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.m_editorMessage.Size = new System.Drawing.Size(332, 83);
            this.m_editorMessage.TabIndex = 10;
            this.m_editorMessage.Value = "";
            //
            // m_labelWhereFound
            //
            this.m_labelWhereFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_labelWhereFound.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_labelWhereFound.Location = new System.Drawing.Point(23, 178);
            this.m_labelWhereFound.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelWhereFound.Name = "m_labelWhereFound";
            this.m_labelWhereFound.Size = new System.Drawing.Size(358, 34);
            this.m_labelWhereFound.TabIndex = 6;
            this.m_labelWhereFound.Text = "";
            this.m_labelWhereFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_checkBoxDontShowAgain
            //
            this.m_checkBoxDontShowAgain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_checkBoxDontShowAgain.Location = new System.Drawing.Point(23, 151);
            this.m_checkBoxDontShowAgain.Name = "m_checkBoxDontShowAgain";
            this.m_checkBoxDontShowAgain.Size = new System.Drawing.Size(198, 17);
            this.m_checkBoxDontShowAgain.TabIndex = 3;
            this.m_checkBoxDontShowAgain.Text = "";
            this.m_checkBoxDontShowAgain.UseVisualStyleBackColor = true;
            //
            // m_linkLabel
            //
            this.m_linkLabel.AutoSize = true;
            this.m_linkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_linkLabel.Location = new System.Drawing.Point(23, 115);
            this.m_linkLabel.Name = "m_linkLabel";
            this.m_linkLabel.Size = new System.Drawing.Size(358, 30);
            this.m_linkLabel.TabIndex = 10;
            this.m_linkLabel.TabStop = true;
            this.m_linkLabel.Text = "";
            this.m_linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelShowReport_LinkClicked);
            //
            // MessageBoxDoNotShowAgain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(410, 261);
            this.Controls.Add(this.m_tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxDoNotShowAgain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.m_tableLayoutPanelMain.ResumeLayout(false);
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelContent.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.m_tableLayoutPanelMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion // Initialisierung

        #region Freigabe

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Freigabe

        #endregion // Initialisierung/Freigabe

        #region Handler-Methoden

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            // The checkbox is read only here; the private setter keeps code outside this form from
            // changing the result.
            this.DoNotShowAgain = m_checkBoxDontShowAgain.Checked;

            this.Close();
        }

        private void _linkLabelShowReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link data, the link string given to the constructor, to the shell to open.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        #endregion // Handler-Methoden

        #endregion // Objektgebundene Methoden

        #region Objektgebundene Eigenschaften

        #region Lesen/Schreiben

        /// <summary>
        /// not show message again
        /// </summary>
        public bool DoNotShowAgain
        {
            get { return doNotShowAgain; }
            private set { doNotShowAgain = value; }
        }

        #endregion // Lesen/Schreiben

        #endregion // Objektgebundene Eigenschaften
    }

    #endregion // MessageBoxDoNotShowAgain
}

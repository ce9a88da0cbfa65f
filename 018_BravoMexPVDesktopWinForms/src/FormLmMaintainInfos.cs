/*
 * Shows a maintenance information dialog: formatted info text beside a stretched banner image,
 * with an optional web shop button, an optional "more information" link and an optional "do not
 * show again" checkbox. The constructor builds the designer layout, loads resource texts, applies
 * the shared GUI configuration and then sets colors and visibility from its arguments. Clicking OK
 * copies the checkbox state into DoNotShowAgain before closing, so the caller reads that property
 * after the dialog has closed. The shop button and the link open the URLs stored at construction,
 * and each resize re-centers the OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormLmMaintainInfos : Form
    {
        public FormLmMaintainInfos(string infoText,
                                 string shopUrl,
                                 string progInfoUrl,
                                 bool checkBoxDoNotShowAgainVisble,
                                 bool showProgInfos,
                                 bool isButtonWebShopVisible = true)
        {
            // Must run first, because every later line, InitializeTexts included, uses controls
            // that InitializeComponent creates.
            InitializeComponent();
            InitializeTexts();
            // The color assignments below run after this call, so they replace whatever it set on
            // the same properties.
            GuiConfig.Instance.ConfigureControls(this);
            Icon = ProgramManagement.AppInfo.ApplicationIcon;
            ShowInTaskbar = true;
            ShowIcon = true;

            btnWebshop.Visible = isButtonWebShopVisible;
            pnlHeader.BackColor = GuiConfig.Instance.BackGround;
            tlpWartung.BackColor = GuiConfig.Instance.BackGround;

            textInfoMessage.BorderStyle = UIElementBorderStyle.None;
            textInfoMessage.Appearance.ForeColor = Color.FromArgb(55, 55, 55);
            btnOk.ForeColor = btnWebshop.ForeColor = Color.FromArgb(55, 55, 55);
            chkDoNotShowAgain.ForeColor = Color.FromArgb(55, 55, 55);
            lblDieseneueProgramversion.ForeColor = Color.FromArgb(55, 55, 55);
            MaximizeBox = false;
            textInfoMessage.Value = infoText;
            m_shopUrl = shopUrl;
            textInfoMessage.BackColor = Color.White;

            // Sets the label's location.
            SetLabelLocation();

            // Sets the 'chkDoNotShowAgain' visibilty.
            chkDoNotShowAgain.Visible = checkBoxDoNotShowAgainVisble;

            m_progInfoUrl = progInfoUrl;

            lblMoreInfos.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_WeitereInformationen;

            // progInfoUrl must not be null, since Equals is called on it; an empty string hides
            // the link panel.
            var showProgInfosLink = !progInfoUrl.Equals(string.Empty);

            pnlWeitereInformationen.Visible = showProgInfosLink;
            // The panel's row gets height 32 when the link is shown and 0 when it is hidden, so
            // the webshop button and checkbox rows move up instead of leaving a gap.
            int row = pnlHeader.GetRow(pnlWeitereInformationen);
            pnlHeader.RowStyles[row].Height = showProgInfosLink ? 32 : 0;

            // The label auto-sizes to its resource text, so the link is placed right after its
            // right edge whatever that text's length.
            lblMoreInfos.Left = lblDieseneueProgramversion.Right;
            lblDieseneueProgramversion.Visible = showProgInfos;
            lblMoreInfos.Visible = showProgInfos;
        }

        /// <summary>
        /// Loads all text of controls which was created with designer.
        /// </summary>
        private void InitializeTexts()
        {
            Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Wartungsinformationen;
            btnOk.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            btnWebshop.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ZumOnlineShop;
            chkDoNotShowAgain.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DieseMeldungNichtMehrAnzeigen;
            lblDieseneueProgramversion.Text =
                BravoMex.Infrastructure.Resources.Properties.Resources.RS_DamitStehtIhnenDieNeueProgrammversionZurVerfuegung;
        }

        /// <Summary>Gets or sets a value indicating whether the user wishes to see the message again.</Summary>
        public bool DoNotShowAgain
        {
            get { return m_doNotShowAgain; }
            set { m_doNotShowAgain = value; }
        }

        /// <summary>
        /// Button 'Webshop' was clicked.
        /// </summary>
        private void btnWebshop_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(m_shopUrl);
        }

        /// <summary>
        /// Button 'OK' was clicked.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checkbox is read only here; closing the dialog any other way leaves
            // DoNotShowAgain at its previous value, false by default.
            DoNotShowAgain = chkDoNotShowAgain.Checked;
            Close();
        }

        /// <summary>
        /// Show the more infos about program release.
        /// </summary>
        private void lblMoreInfos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(m_progInfoUrl);
        }

        /// <summary>
        /// Size of dialog was changed.
        /// </summary>
        private void FormLmMaintainInfos_Resize(object sender, EventArgs e)
        {
            // Keeps the OK button centered as pnlButtons changes size with the form.
            SetLabelLocation();
        }

        /// <summary>
        /// Sets the label location.
        /// </summary>
        private void SetLabelLocation()
        {
            // For the designer sizes (panel 463x36, button 80x25) this gives Left = 231 - 40 = 191
            // and Top = 18 - 12 = 6, using integer division.
            btnOk.Left = pnlButtons.Width / 2 - btnOk.Width / 2;
            btnOk.Top = pnlButtons.Height / 2 - btnOk.Height / 2;
        }

        /// <Summary>Is called when help is requested.</Summary>
        private void FormLmMaintainInfos_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null because InitializeComponent never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tlpWartung = new TableLayoutPanel();
            pnlHeader = new TableLayoutPanel();
            textInfoMessage = new UltraFormattedTextEditor();
            chkDoNotShowAgain = new CheckBox();
            btnWebshop = new Button();
            pnlWeitereInformationen = new Panel();
            lblDieseneueProgramversion = new Label();
            lblMoreInfos = new LinkLabel();
            pnlBanner = new Panel();
            pnlButtons = new Panel();
            btnOk = new Button();
            tlpWartung.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlWeitereInformationen.SuspendLayout();
            pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            //tlpWartung
            //
            tlpWartung.ColumnCount = 2;
            tlpWartung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.74051f));
            tlpWartung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.25949f));
            tlpWartung.Controls.Add(pnlHeader, 1, 0);
            tlpWartung.Controls.Add(pnlBanner, 0, 0);
            tlpWartung.Controls.Add(pnlButtons, 1, 1);
            tlpWartung.Dock = DockStyle.Fill;
            tlpWartung.Location = new System.Drawing.Point(0, 0);
            tlpWartung.Name = "tlpWartung";
            tlpWartung.RowCount = 1;
            tlpWartung.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpWartung.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tlpWartung.Size = new System.Drawing.Size(632, 317);
            tlpWartung.TabIndex = 0;
            //
            //tlpBody
            //
            pnlHeader.ColumnCount = 3;
            pnlHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            pnlHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            pnlHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            pnlHeader.Controls.Add(textInfoMessage, 1, 1);
            pnlHeader.Controls.Add(chkDoNotShowAgain, 1, 5);
            pnlHeader.Controls.Add(btnWebshop, 1, 3);
            pnlHeader.Controls.Add(pnlWeitereInformationen, 1, 2);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new System.Drawing.Point(172, 3);
            pnlHeader.Name = "tlpBody";
            pnlHeader.RowCount = 6;
            pnlHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            pnlHeader.RowStyles.Add(new RowStyle());
            pnlHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            pnlHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            pnlHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            pnlHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            pnlHeader.Size = new System.Drawing.Size(457, 275);
            pnlHeader.TabIndex = 2;
            //
            //textInfoMessage
            //
            var appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.Color.White;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.FontData.BoldAsString = "False";
            appearance19.FontData.ItalicAsString = "False";
            appearance19.FontData.Name = "Arial";
            appearance19.FontData.SizeInPoints = 8f;
            appearance19.FontData.StrikeoutAsString = "False";
            appearance19.FontData.UnderlineAsString = "False";
            appearance19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            textInfoMessage.Appearance = appearance19;
            textInfoMessage.AutoSize = true;
            textInfoMessage.BorderStyle = UIElementBorderStyle.None;
            textInfoMessage.Dock = DockStyle.Fill;
            textInfoMessage.Location = new System.Drawing.Point(23, 23);
            textInfoMessage.Name = "textInfoMessage";
            textInfoMessage.ReadOnly = true;
            textInfoMessage.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.WhenNeeded;
            textInfoMessage.Size = new System.Drawing.Size(411, 15);
            textInfoMessage.TabIndex = 10;
            textInfoMessage.TreatValueAs = TreatValueAs.FormattedText;
            textInfoMessage.Value = "InfoText";
            //
            //chkDoNotShowAgain
            //
            chkDoNotShowAgain.Anchor = AnchorStyles.Left;
            chkDoNotShowAgain.ImeMode = ImeMode.NoControl;
            chkDoNotShowAgain.Location = new System.Drawing.Point(23, 249);
            chkDoNotShowAgain.Name = "chkDoNotShowAgain";
            chkDoNotShowAgain.Size = new System.Drawing.Size(198, 17);
            chkDoNotShowAgain.TabIndex = 3;
            chkDoNotShowAgain.Text = "chkDoNotShowAgain";
            chkDoNotShowAgain.UseVisualStyleBackColor = true;
            //
            //btnWebshop
            //
            btnWebshop.Anchor = AnchorStyles.Left;
            btnWebshop.Location = new System.Drawing.Point(25, 78);
            btnWebshop.Margin = new Padding(5, 3, 3, 3);
            btnWebshop.Name = "btnWebshop";
            btnWebshop.Size = new System.Drawing.Size(196, 25);
            btnWebshop.TabIndex = 10;
            btnWebshop.Text = "btnWebshop";
            btnWebshop.UseVisualStyleBackColor = true;
            btnWebshop.Click += new EventHandler(btnWebshop_Click);
            //
            //pnlWeitereInformationen
            //
            pnlWeitereInformationen.Controls.Add(lblDieseneueProgramversion);
            pnlWeitereInformationen.Controls.Add(lblMoreInfos);
            pnlWeitereInformationen.Location = new System.Drawing.Point(23, 44);
            pnlWeitereInformationen.Name = "pnlWeitereInformationen";
            pnlWeitereInformationen.Size = new System.Drawing.Size(411, 26);
            pnlWeitereInformationen.TabIndex = 13;
            //
            //lblDieseneueProgramversion
            //
            lblDieseneueProgramversion.AutoSize = true;
            lblDieseneueProgramversion.Location = new System.Drawing.Point(-1, -2);
            lblDieseneueProgramversion.Margin = new Padding(0, 0, 3, 0);
            lblDieseneueProgramversion.Name = "lblDieseneueProgramversion";
            lblDieseneueProgramversion.Size = new System.Drawing.Size(290, 13);
            lblDieseneueProgramversion.TabIndex = 12;
            lblDieseneueProgramversion.Text = "lblDieseneueProgramversion";
            //
            //lblMoreInfos
            //
            lblMoreInfos.Anchor = AnchorStyles.None;
            lblMoreInfos.AutoSize = true;
            lblMoreInfos.Location = new System.Drawing.Point(293, -2);
            lblMoreInfos.Name = "lblMoreInfos";
            lblMoreInfos.Size = new System.Drawing.Size(89, 13);
            lblMoreInfos.TabIndex = 11;
            lblMoreInfos.TabStop = true;
            lblMoreInfos.Text = "lblMoreInfos";
            lblMoreInfos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMoreInfos.LinkClicked += new LinkLabelLinkClickedEventHandler(lblMoreInfos_LinkClicked);
            //
            //pnlBanner
            //
            pnlBanner.BackgroundImage = Images.RegistrierungPVSOLpremium;
            pnlBanner.BackgroundImageLayout = ImageLayout.Stretch;
            pnlBanner.Dock = DockStyle.Fill;
            pnlBanner.Location = new System.Drawing.Point(1, 1);
            pnlBanner.Margin = new Padding(1);
            pnlBanner.Name = "pnlBanner";
            tlpWartung.SetRowSpan(pnlBanner, 2);
            pnlBanner.Size = new System.Drawing.Size(167, 315);
            pnlBanner.TabIndex = 1;
            //
            //pnlButtons
            //
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.Location = new System.Drawing.Point(169, 281);
            pnlButtons.Margin = new Padding(0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(463, 36);
            pnlButtons.TabIndex = 3;
            //
            //btnOk
            //
            btnOk.Anchor = AnchorStyles.None;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.FlatStyle = FlatStyle.System;
            btnOk.ImeMode = ImeMode.NoControl;
            btnOk.Location = new System.Drawing.Point(177, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 25);
            btnOk.TabIndex = 4;
            btnOk.Text = "btnOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            //
            //FormLmMaintainInfos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 317);
            this.Controls.Add(tlpWartung);
            this.MaximizeBox = false;
            this.Name = "FormLmMaintainInfos";
            this.Text = "FormLmMaintainInfos";
            this.HelpRequested += new HelpEventHandler(FormLmMaintainInfos_HelpRequested);
            this.Resize += new EventHandler(FormLmMaintainInfos_Resize);
            tlpWartung.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlWeitereInformationen.ResumeLayout(false);
            pnlWeitereInformationen.PerformLayout();
            pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set from the constructor argument and opened by the webshop button.
        /// </summary>
        private string m_shopUrl;
        /// <summary>
        /// Opened by the "more information" link; an empty value also hides that link's panel.
        /// </summary>
        private string m_progInfoUrl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tlpWartung;
        private TableLayoutPanel pnlHeader;
        private UltraFormattedTextEditor textInfoMessage;
        private CheckBox chkDoNotShowAgain;
        private Button btnWebshop;
        private Button btnOk;
        private LinkLabel lblMoreInfos;
        private Panel pnlButtons;
        private Panel pnlBanner;
        private Panel pnlWeitereInformationen;
        private Label lblDieseneueProgramversion;

        /// <summary>
        /// Result for the caller, written only by the OK button from the checkbox state.
        /// </summary>
        private bool m_doNotShowAgain = false;

        #endregion
    }
}

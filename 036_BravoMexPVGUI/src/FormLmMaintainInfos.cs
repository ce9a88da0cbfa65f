/*
 * A maintenance-information dialog that shows read-only formatted text with an optional shop
 * button, an optional program-info link row and an optional "do not show again" checkbox. The
 * constructor creates the controls, loads their captions from resources, applies colours, and then
 * sets visibility from its arguments. The checkbox state is copied to DoNotShowAgain only when OK
 * is clicked, so callers read it after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinScrollBar;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.GUI
{
    public class FormLmMaintainInfos : Form
    {
        #region ok

        /// <summary>
        /// Matches the 32-pixel absolute height of the program-info row in pnlBody, so the row can
        /// be restored to this size after being collapsed to 0.
        /// </summary>
        private const int ProgInfosHeigt = 32;

        private string _shopUrl;
        private string _progInfoUrl;

        /// <summary>
        /// Stays at its current value if the dialog is closed any way other than the OK button.
        /// </summary>
        private bool _doNotShowAgain = false;
        public bool DoNotShowAgain
        {
            get { return _doNotShowAgain; }
            set { _doNotShowAgain = value; }
        }

        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel pnlBody;
        private UltraFormattedTextEditor edtInfoText;
        private CheckBox chkOk;
        private Button btnShop;
        private Button btnok;
        private LinkLabel lblProgInfos;
        private Panel panelok;
        private Panel pnlImage;
        private Panel pnlProgInfos;
        private Label lblInfo2;

        private void btnShop_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(_shopUrl);
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            DoNotShowAgain = chkOk.Checked;
            Close();
        }

        private void FrmLmErgInfos_Resize(object sender, EventArgs e)
        {
            CenterOkButton();
        }

        /// <summary>
        /// Integer centring inside panelok, e.g. width 463 and button 80 give 231 - 40 = 191, and
        /// height 36 and button 25 give 18 - 12 = 6.
        /// </summary>
        private void CenterOkButton()
        {
            btnok.Left = panelok.Width / 2 - btnok.Width / 2;
            btnok.Top = panelok.Height / 2 - btnok.Height / 2;
        }

        private void lblProgInfos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(_progInfoUrl);
        }

        private void FormLmMaintainInfos_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        #endregion

        public FormLmMaintainInfos(string infoText, string shopUrl, string progInfoUrl, bool checkBoxDoNotShowAgainVisble, bool showProgInfos, bool isButtonWebShopVisible = true)
        {

            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls and leaves their texts
            // empty.
            ResourceEinlesen();

            // The explicit colour assignments below run after this call, so they take effect for
            // the properties they set.
            GuiConfig.Instance.ConfigureControls(this);
            Icon = ProgramManagement.AppInfo.ApplicationIcon;
            this.ShowInTaskbar = true;
            this.ShowIcon = true;
            this.btnShop.Visible = isButtonWebShopVisible;

            pnlBody.BackColor = GuiConfig.Instance.BackGround;
            tlpMain.BackColor = GuiConfig.Instance.BackGround;

            edtInfoText.BorderStyle = UIElementBorderStyle.None;
            edtInfoText.Appearance.ForeColor = Color.FromArgb(55, 55, 55);

            btnok.ForeColor = btnShop.ForeColor = Color.FromArgb(55, 55, 55);
            chkOk.ForeColor = Color.FromArgb(55, 55, 55);
            lblInfo2.ForeColor = Color.FromArgb(55, 55, 55);
            this.MaximizeBox = false;


            edtInfoText.Value = infoText;
            _shopUrl = shopUrl;
            edtInfoText.BackColor = Color.White;
            // Sets the initial position; later size changes are handled by the Resize handler.
            CenterOkButton();
            chkOk.Visible = checkBoxDoNotShowAgainVisble;
            _progInfoUrl = progInfoUrl;

            lblProgInfos.Text = Resources.RS_WeitereInformationen;

            // progInfoUrl must not be null, because Equals is called on it; an empty string hides
            // the panel and collapses its row.
            var panelWithProgInfosVisible = !progInfoUrl.Equals(string.Empty);
            pnlProgInfos.Visible = panelWithProgInfosVisible;
            int progInfoRowIndex = pnlBody.GetRow(pnlProgInfos);
            // The row index is read from the layout (row 2), and the height is set to 0 rather
            // than only hiding the panel, so the row leaves no gap.
            pnlBody.RowStyles[progInfoRowIndex].Height = panelWithProgInfosVisible ? ProgInfosHeigt : 0;
            // Runs after ResourceEinlesen has set lblInfo2's text, so the link follows directly
            // after that label.
            lblProgInfos.Left = lblInfo2.Right;
            // Independent of the panel: these labels can be hidden even when a URL is given.
            lblInfo2.Visible = showProgInfos;
            lblProgInfos.Visible = showProgInfos;
        }

        private void ResourceEinlesen()
        {
            this.Text = Resources.RS_Wartungsinformationen;
            btnok.Text = Resources.RS_OK;
            btnShop.Text = Resources.RS_SoftwareWartungJetztOnlineVerlaengern;
            chkOk.Text = Resources.RS_DieseMeldungNichtMehrAnzeigen;
            lblInfo2.Text = Resources.RS_DamitStehtIhnenDieNeueProgrammversionZurVerfuegung;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tlpMain puts the image in the left column across both rows, the body top right and the
        /// OK panel in a fixed 36-pixel bottom row; pnlBody stacks text, program info, shop button,
        /// filler and checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceInfoText = new Infragistics.Win.Appearance();
            this.tlpMain = new TableLayoutPanel();
            this.pnlBody = new TableLayoutPanel();
            this.edtInfoText = new UltraFormattedTextEditor();
            this.chkOk = new CheckBox();
            this.btnShop = new Button();
            this.pnlProgInfos = new Panel();
            this.lblInfo2 = new Label();
            this.lblProgInfos = new LinkLabel();
            this.pnlImage = new Panel();
            this.panelok = new Panel();
            this.btnok = new Button();
            this.tlpMain.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlProgInfos.SuspendLayout();
            this.panelok.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.74051f));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.25949f));
            this.tlpMain.Controls.Add(this.pnlBody, 1, 0);
            this.tlpMain.Controls.Add(this.pnlImage, 0, 0);
            this.tlpMain.Controls.Add(this.panelok, 1, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            this.tlpMain.Size = new Size(632, 317);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.ColumnCount = 3;
            this.pnlBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.pnlBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.pnlBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.pnlBody.Controls.Add(this.edtInfoText, 1, 1);
            this.pnlBody.Controls.Add(this.chkOk, 1, 5);
            this.pnlBody.Controls.Add(this.btnShop, 1, 3);
            this.pnlBody.Controls.Add(this.pnlProgInfos, 1, 2);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(172, 3);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.RowCount = 6;
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.pnlBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            this.pnlBody.Size = new Size(457, 275);
            this.pnlBody.TabIndex = 2;
            // 
            // edtInfoText
            // 
            appearanceInfoText.BackColor = Color.White;
            appearanceInfoText.BackColor2 = Color.White;
            appearanceInfoText.BorderColor = Color.Transparent;
            appearanceInfoText.FontData.BoldAsString = "False";
            appearanceInfoText.FontData.ItalicAsString = "False";
            appearanceInfoText.FontData.SizeInPoints = 8f;
            appearanceInfoText.FontData.StrikeoutAsString = "False";
            appearanceInfoText.FontData.UnderlineAsString = "False";
            appearanceInfoText.ForeColor = SystemColors.ControlDarkDark;
            this.edtInfoText.Appearance = appearanceInfoText;
            this.edtInfoText.BorderStyle = UIElementBorderStyle.None;
            this.edtInfoText.Dock = DockStyle.Fill;
            this.edtInfoText.Location = new Point(23, 23);
            this.edtInfoText.Name = "edtInfoText";
            this.edtInfoText.ReadOnly = true;
            this.edtInfoText.ScrollBarDisplayStyle = ScrollBarDisplayStyle.Automatic;
            this.edtInfoText.Size = new Size(411, 64);
            this.edtInfoText.TabIndex = 10;
            this.edtInfoText.TreatValueAs = TreatValueAs.FormattedText;
            this.edtInfoText.Value = string.Empty;
            // 
            // chkOk
            // 
            this.chkOk.Anchor = AnchorStyles.Left;
            this.chkOk.ImeMode = ImeMode.NoControl;
            this.chkOk.Location = new Point(23, 249);
            this.chkOk.Name = "chkOk";
            this.chkOk.Size = new Size(198, 17);
            this.chkOk.TabIndex = 3;
            this.chkOk.Text = string.Empty;
            this.chkOk.UseVisualStyleBackColor = true;
            // 
            // btnShop
            // 
            this.btnShop.Anchor = AnchorStyles.Left;
            this.btnShop.Location = new Point(25, 127);
            this.btnShop.Margin = new Padding(5, 3, 3, 3);
            this.btnShop.Name = "btnShop";
            this.btnShop.Size = new Size(240, 25);
            this.btnShop.TabIndex = 10;
            this.btnShop.Text = string.Empty;
            this.btnShop.UseVisualStyleBackColor = true;
            this.btnShop.Click += new EventHandler(this.btnShop_Click);
            // 
            // pnlProgInfos
            // 
            this.pnlProgInfos.Controls.Add(this.lblInfo2);
            this.pnlProgInfos.Controls.Add(this.lblProgInfos);
            this.pnlProgInfos.Location = new Point(23, 93);
            this.pnlProgInfos.Name = "pnlProgInfos";
            this.pnlProgInfos.Size = new Size(411, 26);
            this.pnlProgInfos.TabIndex = 13;
            // 
            // lblInfo2
            // 
            this.lblInfo2.AutoSize = true;
            this.lblInfo2.Location = new Point(-1, -2);
            this.lblInfo2.Margin = new Padding(0, 0, 3, 0);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new Size(290, 13);
            this.lblInfo2.TabIndex = 12;
            this.lblInfo2.Text = string.Empty;
            // 
            // lblProgInfos
            // 
            this.lblProgInfos.Anchor = AnchorStyles.None;
            this.lblProgInfos.AutoSize = true;
            this.lblProgInfos.Location = new Point(293, -2);
            this.lblProgInfos.Name = "lblProgInfos";
            this.lblProgInfos.Size = new Size(89, 13);
            this.lblProgInfos.TabIndex = 11;
            this.lblProgInfos.TabStop = true;
            this.lblProgInfos.Text = "lblProgInfos";
            this.lblProgInfos.TextAlign = ContentAlignment.MiddleCenter;
            this.lblProgInfos.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblProgInfos_LinkClicked);
            // 
            // pnlImage
            // 
            this.pnlImage.BackgroundImage = Images.WizModernImage_IS;
            this.pnlImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlImage.Dock = DockStyle.Fill;
            this.pnlImage.Location = new Point(1, 1);
            this.pnlImage.Margin = new Padding(1);
            this.pnlImage.Name = "pnlImage";
            this.tlpMain.SetRowSpan(this.pnlImage, 2);
            this.pnlImage.Size = new Size(167, 315);
            this.pnlImage.TabIndex = 1;
            // 
            // panelok
            // 
            this.panelok.Controls.Add(this.btnok);
            this.panelok.Dock = DockStyle.Fill;
            this.panelok.Location = new Point(169, 281);
            this.panelok.Margin = new Padding(0);
            this.panelok.Name = "panelok";
            this.panelok.Size = new Size(463, 36);
            this.panelok.TabIndex = 3;
            // 
            // btnok
            // 
            this.btnok.Anchor = AnchorStyles.None;
            this.btnok.DialogResult = DialogResult.OK;
            this.btnok.FlatStyle = FlatStyle.System;
            this.btnok.ImeMode = ImeMode.NoControl;
            this.btnok.Location = new Point(177, 6);
            this.btnok.Name = "btnok";
            this.btnok.Size = new Size(80, 25);
            this.btnok.TabIndex = 4;
            this.btnok.Text = string.Empty;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new EventHandler(this.btnok_Click);
            // 
            // FormLmMaintainInfos
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 317);
            this.Controls.Add(this.tlpMain);
            this.MaximizeBox = false;
            this.Name = "FormLmMaintainInfos";
            this.Text = string.Empty;
            this.HelpRequested += new HelpEventHandler(this.FormLmMaintainInfos_HelpRequested);
            this.Resize += new EventHandler(this.FrmLmErgInfos_Resize);
            this.tlpMain.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlProgInfos.ResumeLayout(false);
            this.pnlProgInfos.PerformLayout();
            this.panelok.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

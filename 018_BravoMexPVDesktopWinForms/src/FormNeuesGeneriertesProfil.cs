/*
 * Dialog for defining a generated load profile. The caller sets Data, then calls LoadValues, which
 * places a GeneriertesProfil control bound to that data in the curve panel. When OK is clicked,
 * each of the curve lists named in Normalize is scaled in place so its values sum to 100, and the
 * dialog then closes with DialogResult.OK. Help opens from the help button or from F1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.HelpController;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormNeuesGeneriertesProfil : Form
    {
        #region Attributes
        /// <summary>
        /// Backing field for Data. It stays null until the caller assigns it, and Normalize and
        /// LoadValues both depend on it.
        /// </summary>
        private ConsumptionGeneratedViewModelItem _data;
        #endregion

        #region Constructors
        public FormNeuesGeneriertesProfil()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            this.BackColor = GuiConfig.Instance.BackGround;

            // Runs after InitializeComponent, because it writes to the buttons and label that
            // InitializeComponent creates.
            InitRessources();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initialize dialog with ressources
        /// </summary>
        private void InitRessources()
        {
            this._okButton.Text = Resources.RS_OK;
            this._cancelButton.Text = Resources.RS_Abbrechen;
            this.Text = Resources.RS_LastprofilDefinieren;
            this.label1.Text = Resources.RS_BeimKlickAufOkWerdenDieSummenAufJeweils100ProzentNormiert;
        }

        /// <summary>
        /// Initialize Componentes and set values
        /// </summary>
        public void LoadValues()
        {
            // Data must be assigned before this call, because the control loads its profile from
            // it. Each call adds another control to the panel.
            GeneriertesProfil curve = new GeneriertesProfil();
            curve.SetOkButton(this._okButton);
            curve.SetDisabled(false);
            curve.LoadProfil(this.Data);
            curve.Dock = DockStyle.Fill;
            this._curvePanel.Controls.Add(curve);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets time dependent demand Data
        /// </summary>
        public ConsumptionGeneratedViewModelItem Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        #endregion

        #region Events
        void _okButton_Click(object sender, EventArgs e)
        {
            // This handler runs on the click before the dialog closes with the OK result the
            // button carries, so the caller reads normalized data.
            Normalize();
        }

        /// <summary>
        /// Normalize curve
        /// </summary>
        public void Normalize()
        {
            // Data must not be null here. Each list is changed in place, so the caller sees the
            // scaled values through its own reference.
            Normalize(Data.Tagesverlauf);
            Normalize(Data.Jahresverlauf);
            Normalize(Data.Werktagsverlauf);
            Normalize(Data.Samstagsverlauf);
            Normalize(Data.Sonntagsverlauf);
            Normalize(Data.Wintertagverlauf);
            Normalize(Data.Uebergangstagverlauf);
            Normalize(Data.Sommertagverlauf);
            Normalize(Data.WinterWerktag);
            Normalize(Data.WinterSamstag);
            Normalize(Data.WinterSonntag);
            Normalize(Data.UebergangSamstag);
            Normalize(Data.UebergangWerktag);
            Normalize(Data.UebergangSonntag);
            Normalize(Data.SommerWerktag);
            Normalize(Data.SommerSamstag);
            Normalize(Data.SommerSonntag);
            Normalize(Data.Wochenverlauf);
            Normalize(Data.Urlaubstag);
        }

        private void Normalize(List<double> list)
        {
            // For example, the values {10, 30} have a sum of 40, which gives a factor of 2.5 and
            // the result {25, 75}. A list that sums to zero, including an empty list, gets a
            // factor of 1 and stays unchanged, which avoids a division by zero.
            double normFaktor = list.Sum() == 0 ? 1 : 100.0 / list.Sum();

            for (int index = 0; index < list.Count; index++)
            {
                list[index] = list[index] * normFaktor;
            }
        }

        void _btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Show help file
        /// </summary>
        private void ShowHelp()
        {
            HelpController helpController = new HelpController();
            helpController.ShowHelp(HelpIDs.ConsumptionLastprofil);
        }

        /// <summary>
        /// Raised when the user presses F1 on the form. It shows the same help topic as the help
        /// button.
        /// </summary>
        private void _this_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel _mainTableLayoutPanel;
        private Panel _buttonPanel;
        private Button _btnHelp;
        private Button _cancelButton;
        private Button _okButton;
        private TableLayoutPanel tlpPanelInside;
        private Panel _curvePanel;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main table has a flexible row for the curve area and a fixed 36-pixel row for the
        /// buttons. Inside the curve area, the curve panel spans two columns and four rows, with
        /// 10-pixel borders around it.
        /// </summary>
        private void InitializeComponent()
        {
            this._mainTableLayoutPanel = new TableLayoutPanel();
            this._buttonPanel = new Panel();
            this.label1 = new Label();
            this._btnHelp = new Button();
            this._cancelButton = new Button();
            this._okButton = new Button();
            this.tlpPanelInside = new TableLayoutPanel();
            this._curvePanel = new Panel();
            this._mainTableLayoutPanel.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this.tlpPanelInside.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainTableLayoutPanel
            // 
            this._mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainTableLayoutPanel.ColumnCount = 1;
            this._mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._mainTableLayoutPanel.Controls.Add(this._buttonPanel, 0, 1);
            this._mainTableLayoutPanel.Controls.Add(this.tlpPanelInside, 0, 0);
            this._mainTableLayoutPanel.Dock = DockStyle.Fill;
            this._mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._mainTableLayoutPanel.Margin = new Padding(2);
            this._mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
            this._mainTableLayoutPanel.RowCount = 2;
            this._mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this._mainTableLayoutPanel.Size = new System.Drawing.Size(800, 450);
            this._mainTableLayoutPanel.TabIndex = 2;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Controls.Add(this.label1);
            this._buttonPanel.Controls.Add(this._btnHelp);
            this._buttonPanel.Controls.Add(this._cancelButton);
            this._buttonPanel.Controls.Add(this._okButton);
            this._buttonPanel.Dock = DockStyle.Fill;
            this._buttonPanel.Location = new System.Drawing.Point(3, 417);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(794, 30);
            this._buttonPanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 13;
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = AnchorStyles.Right;
            this._btnHelp.FlatStyle = FlatStyle.System;
            this._btnHelp.Image = Images.help;
            this._btnHelp.ImeMode = ImeMode.NoControl;
            this._btnHelp.Location = new System.Drawing.Point(588, 4);
            this._btnHelp.Margin = new Padding(4);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(30, 25);
            this._btnHelp.TabIndex = 12;
            this._btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new EventHandler(this._btnHelp_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = AnchorStyles.Right;
            this._cancelButton.DialogResult = DialogResult.Cancel;
            this._cancelButton.FlatStyle = FlatStyle.System;
            this._cancelButton.Location = new System.Drawing.Point(711, 4);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(80, 25);
            this._cancelButton.TabIndex = 4;
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.Anchor = AnchorStyles.Right;
            this._okButton.DialogResult = DialogResult.OK;
            this._okButton.FlatStyle = FlatStyle.System;
            this._okButton.Location = new System.Drawing.Point(625, 4);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(80, 25);
            this._okButton.TabIndex = 3;
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new EventHandler(this._okButton_Click);
            // 
            // tlpPanelInside
            // 
            this.tlpPanelInside.ColumnCount = 4;
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpPanelInside.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpPanelInside.Controls.Add(this._curvePanel, 1, 1);
            this.tlpPanelInside.Dock = DockStyle.Fill;
            this.tlpPanelInside.Location = new System.Drawing.Point(3, 3);
            this.tlpPanelInside.Name = "tlpPanelInside";
            this.tlpPanelInside.RowCount = 6;
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpPanelInside.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpPanelInside.Size = new System.Drawing.Size(794, 408);
            this.tlpPanelInside.TabIndex = 1;
            // 
            // _curvePanel
            // 
            this.tlpPanelInside.SetColumnSpan(this._curvePanel, 2);
            this._curvePanel.Dock = DockStyle.Fill;
            this._curvePanel.Location = new System.Drawing.Point(13, 13);
            this._curvePanel.Name = "_curvePanel";
            this.tlpPanelInside.SetRowSpan(this._curvePanel, 4);
            this._curvePanel.Size = new System.Drawing.Size(768, 382);
            this._curvePanel.TabIndex = 0;
            // 
            // FormNeuesGeneriertesProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this._mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(780, 400);
            this.Name = "FormNeuesGeneriertesProfil";
            this.HelpRequested += new HelpEventHandler(this._this_HelpRequested);
            this._mainTableLayoutPanel.ResumeLayout(false);
            this._buttonPanel.ResumeLayout(false);
            this._buttonPanel.PerformLayout();
            this.tlpPanelInside.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;


namespace BravoMex.PV.GUI
{
    public class FormNeuerEinzelverbraucher : Form
    {
        #region Instance Attributes

        private EinzelverbraucherViewModelItem _Data = null;
        private GUI.UserControls.ucEinzelverbraucher _ucEinzelverbraucher;

        #endregion 

        /// <summary>
        /// Initializes a new instance of the <see cref="FormNeuerEinzelverbraucher"/> class.
        /// </summary>
        public FormNeuerEinzelverbraucher()
        {
            InitializeComponent();

            ApplyLocalizedResources();

            // Fenstersymbol ausblenden
            ShowIcon = false;

            GuiConfig.Instance.ConfigureControls(this);
            BackColor = Main.ProgramManagement.ProgramManagement.Gui.Colors.BackGround;
        }

        #region Public Members

        /// <summary>
        /// Applies the localized resources.
        /// </summary>
        public void ApplyLocalizedResources()
        {
            this.Text = Resources.RS_EinzelverbraucherDefinieren;
            this.btn_causeSystemSizingRecalculation.Text = Resources.RS_OK;
            this.btn_Cancel.Text = Resources.RS_Abbrechen;
        }

        /// <summary>
        /// Liefert oder setzt die Daten des Einzelverbrauchers.
        /// </summary>
        /// <value>
        /// Die Daten des Einzelverbrauchers.
        /// </value>
        public EinzelverbraucherViewModelItem Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        #endregion
        /// <summary>
        /// Gets or sets the ucEinzelverbraucher.
        /// </summary>
        /// <value>
        /// The ucEinzelverbraucher.
        /// </value>
        private BravoMex.PV.GUI.UserControls.ucEinzelverbraucher ucEinzelverbraucher { get => _ucEinzelverbraucher; set => _ucEinzelverbraucher = value; }

        /// <summary>
        /// Loads the values.
        /// </summary>
        public void LoadValues()
        {
            ucEinzelverbraucher = new GUI.UserControls.ucEinzelverbraucher();
            ucEinzelverbraucher.SetDisabled(false);
            ucEinzelverbraucher.LoadEinzelverbraucher(Data);

            pnlEinzelverbraucher.Controls.Add(this.ucEinzelverbraucher);
        }
        /// <summary>
        /// Handles the Click event of the btn_causeSystemSizingRecalculation control.
        /// </summary>
        /// <param name="c">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_causeSystemSizingRecalculation_Click(object c, EventArgs e)
        {
            ucEinzelverbraucher.Validate();

            Data = ucEinzelverbraucher.ReadValues();
        }
        /// <summary>
        /// Handles the Click event of the btn_Cancel control.
        /// </summary>
        /// <param name="c">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnCancel_Click(object c, EventArgs e)
        {
        }
        /// <summary>
        /// Handles the Click event of the btn_showHelpForm control.
        /// </summary>
        /// <param name="c">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnShowHelpForm_Click(object c, EventArgs e)
        {
            OpenEinzelverbraucherHelp();
        }
        /// <summary>
        /// Opens the einzelverbraucher help.
        /// </summary>
        private void OpenEinzelverbraucherHelp()
        {
            new HelpController().ShowHelp(HelpIDs.ConsumptionEinzelverbraucher);
        }
        /// <summary>
        /// Handles the HelpRequested event of the FormNeuerEinzelverbraucher control.
        /// </summary>
        /// <param name="c">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.HelpEventArgs"/> instance containing the event data.</param>
        private void FormNeuerEinzelverbraucher_HelpRequested(object c, HelpEventArgs e)
        {
            OpenEinzelverbraucherHelp();
        }

        #region Component Designer generated code

        #region Private methods

        /// <summary>
        /// Geschützt Dispose(bool disposing)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Verlangte Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            btn_showHelpForm = new Button();
            btn_Cancel = new Button();
            btn_causeSystemSizingRecalculation = new Button();
            tableLayoutPanel2 = new TableLayoutPanel();
            pnlEinzelverbraucher = new Panel();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.Size = new Size(801, 620);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            panel1.Controls.Add(btn_showHelpForm);
            panel1.Controls.Add(btn_Cancel);
            panel1.Controls.Add(btn_causeSystemSizingRecalculation);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 587);
            panel1.Name = "panel1";
            panel1.Size = new Size(795, 30);
            panel1.TabIndex = 2;
            // 
            // btn_showHelpForm
            // 
            btn_showHelpForm.Anchor = AnchorStyles.Right;
            btn_showHelpForm.FlatStyle = FlatStyle.System;
            btn_showHelpForm.Image = Images.help;
            btn_showHelpForm.ImeMode = ImeMode.NoControl;
            btn_showHelpForm.Location = new Point(589, 4);
            btn_showHelpForm.Margin = new Padding(4);
            btn_showHelpForm.Name = "btn_showHelpForm";
            btn_showHelpForm.Size = new Size(30, 25);
            btn_showHelpForm.TabIndex = 12;
            btn_showHelpForm.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_showHelpForm.UseVisualStyleBackColor = true;
            btn_showHelpForm.Click += new EventHandler(BtnShowHelpForm_Click);
            // 
            // btn_Cancel
            // 
            btn_Cancel.Anchor = AnchorStyles.Right;
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.FlatStyle = FlatStyle.System;
            btn_Cancel.Location = new Point(712, 4);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(80, 25);
            btn_Cancel.TabIndex = 4;
            btn_Cancel.Text = "Abbrechen";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += new EventHandler(BtnCancel_Click);
            // 
            // btn_causeSystemSizingRecalculation
            // 
            btn_causeSystemSizingRecalculation.Anchor = AnchorStyles.Right;
            btn_causeSystemSizingRecalculation.DialogResult = DialogResult.OK;
            btn_causeSystemSizingRecalculation.FlatStyle = FlatStyle.System;
            btn_causeSystemSizingRecalculation.Location = new Point(626, 4);
            btn_causeSystemSizingRecalculation.Name = "btn_causeSystemSizingRecalculation";
            btn_causeSystemSizingRecalculation.Size = new Size(80, 25);
            btn_causeSystemSizingRecalculation.TabIndex = 3;
            btn_causeSystemSizingRecalculation.Text = "OK";
            btn_causeSystemSizingRecalculation.UseVisualStyleBackColor = true;
            btn_causeSystemSizingRecalculation.Click += new EventHandler(btn_causeSystemSizingRecalculation_Click);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(pnlEinzelverbraucher, 1, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 6;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.Size = new Size(795, 578);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // pnlEinzelverbraucher
            // 
            tableLayoutPanel2.SetColumnSpan(pnlEinzelverbraucher, 2);
            pnlEinzelverbraucher.Dock = DockStyle.Fill;
            pnlEinzelverbraucher.Location = new Point(13, 13);
            pnlEinzelverbraucher.Name = "ucEinzelverbraucher1";
            tableLayoutPanel2.SetRowSpan(pnlEinzelverbraucher, 4);
            pnlEinzelverbraucher.Size = new Size(768, 550);
            pnlEinzelverbraucher.TabIndex = 0;
            // 
            // FormNeuerEinzelverbraucher
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(801, 620);
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(700, 400);
            Name = "FormNeuerEinzelverbraucher";
            Text = "Einzelverbraucher definieren";
            HelpRequested += new HelpEventHandler(FormNeuerEinzelverbraucher_HelpRequested);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button btn_showHelpForm;
        private Button btn_Cancel;
        private Button btn_causeSystemSizingRecalculation;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel pnlEinzelverbraucher;

        #endregion
    }
}

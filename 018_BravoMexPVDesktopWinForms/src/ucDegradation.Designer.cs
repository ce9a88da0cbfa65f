namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucDegradation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.OsDegradationType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pnlDegradation = new System.Windows.Forms.Panel();
            this.pnlLinDegr = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvDeg = new System.Windows.Forms.DataGridView();
            this.lbl_error = new System.Windows.Forms.Label();
            this.pnlExpoDegr = new System.Windows.Forms.Panel();
            this.lblInitialTimeDegradation = new System.Windows.Forms.Label();
            this.pnlLastValue = new System.Windows.Forms.Panel();
            this.unit_Years = new System.Windows.Forms.Label();
            this.nud_MoreOrLessPerc = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.pnlInitialDegradation = new System.Windows.Forms.Panel();
            this.lblInitialYears2 = new System.Windows.Forms.Label();
            this.nud_Start = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblInitialDegradation = new System.Windows.Forms.Label();
            this.pnlFirstValue = new System.Windows.Forms.Panel();
            this.unit_Years1 = new System.Windows.Forms.Label();
            this.nud_DegrInFirstYears = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblLifetimeTimeDegradation = new System.Windows.Forms.Label();
            this.pnlLifetimeDegradation = new System.Windows.Forms.Panel();
            this.lblInitialYears1 = new System.Windows.Forms.Label();
            this.nud_Years = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblLifetimeDegradation = new System.Windows.Forms.Label();
            this.buttonAlsStandardSpeichern = new System.Windows.Forms.Button();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colYears = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.colRemainingPower = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OsDegradationType)).BeginInit();
            this.pnlDegradation.SuspendLayout();
            this.pnlLinDegr.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeg)).BeginInit();
            this.pnlExpoDegr.SuspendLayout();
            this.pnlLastValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MoreOrLessPerc)).BeginInit();
            this.pnlInitialDegradation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Start)).BeginInit();
            this.pnlFirstValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DegrInFirstYears)).BeginInit();
            this.pnlLifetimeDegradation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Years)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSettings, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlChart, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.545455F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.90909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.545455F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 351);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlSettings
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlSettings, 3);
            this.pnlSettings.Controls.Add(this.tableLayoutPanel2);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlSettings.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSettings.Name = "pnlSettings";
            this.tableLayoutPanel1.SetRowSpan(this.pnlSettings, 3);
            this.pnlSettings.Size = new System.Drawing.Size(643, 170);
            this.pnlSettings.TabIndex = 41;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.OsDegradationType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlDegradation, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonAlsStandardSpeichern, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(643, 170);
            this.tableLayoutPanel2.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 0;
            // 
            // OsDegradationType
            // 
            this.OsDegradationType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OsDegradationType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OsDegradationType.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            this.OsDegradationType.ItemSpacingVertical = 5;
            this.OsDegradationType.Location = new System.Drawing.Point(217, 3);
            this.OsDegradationType.Name = "OsDegradationType";
            this.OsDegradationType.Size = new System.Drawing.Size(208, 44);
            this.OsDegradationType.TabIndex = 1;
            this.OsDegradationType.ValueChanged += new System.EventHandler(this.radio_degradationType_ValueChanged);
            // 
            // pnlDegradation
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.pnlDegradation, 3);
            this.pnlDegradation.Controls.Add(this.pnlLinDegr);
            this.pnlDegradation.Controls.Add(this.pnlExpoDegr);
            this.pnlDegradation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDegradation.Location = new System.Drawing.Point(3, 53);
            this.pnlDegradation.Name = "pnlDegradation";
            this.tableLayoutPanel2.SetRowSpan(this.pnlDegradation, 2);
            this.pnlDegradation.Size = new System.Drawing.Size(637, 114);
            this.pnlDegradation.TabIndex = 9;
            // 
            // pnlLinDegr
            // 
            this.pnlLinDegr.Controls.Add(this.tableLayoutPanel3);
            this.pnlLinDegr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLinDegr.Location = new System.Drawing.Point(0, 0);
            this.pnlLinDegr.Name = "pnlLinDegr";
            this.pnlLinDegr.Size = new System.Drawing.Size(637, 114);
            this.pnlLinDegr.TabIndex = 8;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.dgvDeg, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbl_error, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(637, 114);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // dgvDeg
            // 
            this.dgvDeg.AllowUserToResizeColumns = false;
            this.dgvDeg.AllowUserToResizeRows = false;
            this.dgvDeg.BackgroundColor = System.Drawing.Color.White;
            this.dgvDeg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colYears,
            this.colRemainingPower});
            this.dgvDeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeg.Location = new System.Drawing.Point(215, 3);
            this.dgvDeg.Name = "dgvDeg";
            this.dgvDeg.RowHeadersVisible = false;
            this.dgvDeg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDeg.Size = new System.Drawing.Size(206, 108);
            this.dgvDeg.TabIndex = 2;
            this.dgvDeg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_linear_module_CellEndEdit);
            this.dgvDeg.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dg_linear_module_CellValidating);
            this.dgvDeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_linar_modul_KeyDown);
            // 
            // lbl_error
            // 
            this.lbl_error.AutoSize = true;
            this.lbl_error.ForeColor = System.Drawing.Color.OrangeRed;
            this.lbl_error.Location = new System.Drawing.Point(427, 0);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(87, 13);
            this.lbl_error.TabIndex = 3;
            // 
            // pnlExpoDegr
            // 
            this.pnlExpoDegr.Controls.Add(this.lblInitialTimeDegradation);
            this.pnlExpoDegr.Controls.Add(this.pnlLastValue);
            this.pnlExpoDegr.Controls.Add(this.pnlInitialDegradation);
            this.pnlExpoDegr.Controls.Add(this.pnlFirstValue);
            this.pnlExpoDegr.Controls.Add(this.lblLifetimeTimeDegradation);
            this.pnlExpoDegr.Controls.Add(this.pnlLifetimeDegradation);
            this.pnlExpoDegr.Location = new System.Drawing.Point(0, 0);
            this.pnlExpoDegr.Name = "pnlExpoDegr";
            this.pnlExpoDegr.Size = new System.Drawing.Size(637, 114);
            this.pnlExpoDegr.TabIndex = 8;
            // 
            // lblInitialTimeDegradation
            // 
            this.lblInitialTimeDegradation.AutoSize = true;
            this.lblInitialTimeDegradation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInitialTimeDegradation.Location = new System.Drawing.Point(3, 11);
            this.lblInitialTimeDegradation.Margin = new System.Windows.Forms.Padding(3, 11, 3, 0);
            this.lblInitialTimeDegradation.Name = "lblInitialTimeDegradation";
            this.lblInitialTimeDegradation.Size = new System.Drawing.Size(110, 13);
            this.lblInitialTimeDegradation.TabIndex = 2;
            // 
            // pnlLastValue
            // 
            this.pnlLastValue.Controls.Add(this.unit_Years);
            this.pnlLastValue.Controls.Add(this.nud_MoreOrLessPerc);
            this.pnlLastValue.Location = new System.Drawing.Point(425, 57);
            this.pnlLastValue.Name = "pnlLastValue";
            this.pnlLastValue.Size = new System.Drawing.Size(209, 54);
            this.pnlLastValue.TabIndex = 7;
            // 
            // unit_Years
            // 
            this.unit_Years.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.unit_Years.AutoSize = true;
            this.unit_Years.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unit_Years.Location = new System.Drawing.Point(66, 8);
            this.unit_Years.Name = "unit_Years";
            this.unit_Years.Size = new System.Drawing.Size(15, 13);
            this.unit_Years.TabIndex = 32;
            // 
            // nud_MoreOrLessPerc
            // 
            this.nud_MoreOrLessPerc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_MoreOrLessPerc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nud_MoreOrLessPerc.DecimalPlaces = 1;
            this.nud_MoreOrLessPerc.Location = new System.Drawing.Point(3, 8);
            this.nud_MoreOrLessPerc.Name = "nud_MoreOrLessPerc";
            this.nud_MoreOrLessPerc.Size = new System.Drawing.Size(60, 16);
            this.nud_MoreOrLessPerc.TabIndex = 2;
            this.nud_MoreOrLessPerc.ValueChanged += new System.EventHandler(this.nud_LastValue_ValueChanged);
            // 
            // pnlInitialDegradation
            // 
            this.pnlInitialDegradation.Controls.Add(this.lblInitialYears2);
            this.pnlInitialDegradation.Controls.Add(this.nud_Start);
            this.pnlInitialDegradation.Controls.Add(this.lblInitialDegradation);
            this.pnlInitialDegradation.Location = new System.Drawing.Point(214, 0);
            this.pnlInitialDegradation.Name = "pnlInitialDegradation";
            this.pnlInitialDegradation.Size = new System.Drawing.Size(208, 54);
            this.pnlInitialDegradation.TabIndex = 2;
            // 
            // lblInitialYears2
            // 
            this.lblInitialYears2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInitialYears2.AutoSize = true;
            this.lblInitialYears2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInitialYears2.Location = new System.Drawing.Point(66, 8);
            this.lblInitialYears2.Name = "lblInitialYears2";
            this.lblInitialYears2.Size = new System.Drawing.Size(39, 13);
            this.lblInitialYears2.TabIndex = 32;
            // 
            // nud_Start
            // 
            this.nud_Start.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_Start.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_Start.Location = new System.Drawing.Point(3, 8);
            this.nud_Start.Name = "nud_Start";
            this.nud_Start.Size = new System.Drawing.Size(60, 20);
            this.nud_Start.TabIndex = 3;
            this.nud_Start.ValueChanged += new System.EventHandler(this.nud_FirstYearDegradation_ValueChanged);
            // 
            // lblInitialDegradation
            // 
            this.lblInitialDegradation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInitialDegradation.AutoSize = true;
            this.lblInitialDegradation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInitialDegradation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInitialDegradation.Location = new System.Drawing.Point(0, 32);
            this.lblInitialDegradation.Name = "lblInitialDegradation";
            this.lblInitialDegradation.Size = new System.Drawing.Size(164, 13);
            this.lblInitialDegradation.TabIndex = 41;
            // 
            // pnlFirstValue
            // 
            this.pnlFirstValue.Controls.Add(this.unit_Years1);
            this.pnlFirstValue.Controls.Add(this.nud_DegrInFirstYears);
            this.pnlFirstValue.Location = new System.Drawing.Point(425, 0);
            this.pnlFirstValue.Name = "pnlFirstValue";
            this.pnlFirstValue.Size = new System.Drawing.Size(209, 54);
            this.pnlFirstValue.TabIndex = 4;
            // 
            // unit_Years1
            // 
            this.unit_Years1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.unit_Years1.AutoSize = true;
            this.unit_Years1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unit_Years1.Location = new System.Drawing.Point(66, 8);
            this.unit_Years1.Name = "unit_Years1";
            this.unit_Years1.Size = new System.Drawing.Size(15, 13);
            this.unit_Years1.TabIndex = 32;
            // 
            // nud_DegrInFirstYears
            // 
            this.nud_DegrInFirstYears.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_DegrInFirstYears.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nud_DegrInFirstYears.DecimalPlaces = 1;
            this.nud_DegrInFirstYears.Location = new System.Drawing.Point(3, 8);
            this.nud_DegrInFirstYears.Name = "nud_DegrInFirstYears";
            this.nud_DegrInFirstYears.Size = new System.Drawing.Size(60, 16);
            this.nud_DegrInFirstYears.TabIndex = 4;
            this.nud_DegrInFirstYears.ValueChanged += new System.EventHandler(this.nud_FirstValue_ValueChanged);
            // 
            // lblLifetimeTimeDegradation
            // 
            this.lblLifetimeTimeDegradation.AutoSize = true;
            this.lblLifetimeTimeDegradation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLifetimeTimeDegradation.Location = new System.Drawing.Point(3, 71);
            this.lblLifetimeTimeDegradation.Margin = new System.Windows.Forms.Padding(3, 11, 3, 0);
            this.lblLifetimeTimeDegradation.Name = "lblLifetimeTimeDegradation";
            this.lblLifetimeTimeDegradation.Size = new System.Drawing.Size(110, 13);
            this.lblLifetimeTimeDegradation.TabIndex = 5;
            // 
            // pnlLifetimeDegradation
            // 
            this.pnlLifetimeDegradation.Controls.Add(this.lblInitialYears1);
            this.pnlLifetimeDegradation.Controls.Add(this.nud_Years);
            this.pnlLifetimeDegradation.Controls.Add(this.lblLifetimeDegradation);
            this.pnlLifetimeDegradation.Location = new System.Drawing.Point(211, 57);
            this.pnlLifetimeDegradation.Name = "pnlLifetimeDegradation";
            this.pnlLifetimeDegradation.Size = new System.Drawing.Size(211, 54);
            this.pnlLifetimeDegradation.TabIndex = 6;
            // 
            // lblInitialYears1
            // 
            this.lblInitialYears1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInitialYears1.AutoSize = true;
            this.lblInitialYears1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInitialYears1.Location = new System.Drawing.Point(66, 8);
            this.lblInitialYears1.Name = "lblInitialYears1";
            this.lblInitialYears1.Size = new System.Drawing.Size(39, 13);
            this.lblInitialYears1.TabIndex = 32;
            // 
            // nud_Years
            // 
            this.nud_Years.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_Years.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_Years.Location = new System.Drawing.Point(3, 8);
            this.nud_Years.Name = "nud_Years";
            this.nud_Years.Size = new System.Drawing.Size(60, 20);
            this.nud_Years.TabIndex = 1;
            this.nud_Years.ValueChanged += new System.EventHandler(this.nud_LastYearDegradation_ValueChanged);
            // 
            // lblLifetimeDegradation
            // 
            this.lblLifetimeDegradation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLifetimeDegradation.AutoSize = true;
            this.lblLifetimeDegradation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLifetimeDegradation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLifetimeDegradation.Location = new System.Drawing.Point(0, 32);
            this.lblLifetimeDegradation.Name = "lblLifetimeDegradation";
            this.lblLifetimeDegradation.Size = new System.Drawing.Size(122, 13);
            this.lblLifetimeDegradation.TabIndex = 33;
            // 
            // buttonAlsStandardSpeichern
            // 
            this.buttonAlsStandardSpeichern.Image = Images.speichern;
            this.buttonAlsStandardSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAlsStandardSpeichern.Location = new System.Drawing.Point(431, 3);
            this.buttonAlsStandardSpeichern.Name = "buttonAlsStandardSpeichern";
            this.buttonAlsStandardSpeichern.Size = new System.Drawing.Size(25, 24);
            this.buttonAlsStandardSpeichern.TabIndex = 18;
            this.buttonAlsStandardSpeichern.UseVisualStyleBackColor = true;
            this.buttonAlsStandardSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // pnlChart
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlChart, 3);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(13, 190);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(637, 149);
            this.pnlChart.TabIndex = 8;
            // 
            // colYears
            // 
            this.colYears.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colYears.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.colYears.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.colYears.Name = "colYears";
            this.colYears.PadChar = '\0';
            this.colYears.PromptChar = ' ';
            this.colYears.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colYears.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colYears.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            this.colYears.Width = 102;
            // 
            // colRemainingPower
            // 
            this.colRemainingPower.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRemainingPower.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.colRemainingPower.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.colRemainingPower.Name = "colRemainingPower";
            this.colRemainingPower.PadChar = '\0';
            this.colRemainingPower.PromptChar = ' ';
            this.colRemainingPower.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRemainingPower.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colRemainingPower.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            this.colRemainingPower.Width = 101;
            // 
            // ucDegradation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucDegradation";
            this.Size = new System.Drawing.Size(663, 351);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OsDegradationType)).EndInit();
            this.pnlDegradation.ResumeLayout(false);
            this.pnlLinDegr.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeg)).EndInit();
            this.pnlExpoDegr.ResumeLayout(false);
            this.pnlExpoDegr.PerformLayout();
            this.pnlLastValue.ResumeLayout(false);
            this.pnlLastValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MoreOrLessPerc)).EndInit();
            this.pnlInitialDegradation.ResumeLayout(false);
            this.pnlInitialDegradation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Start)).EndInit();
            this.pnlFirstValue.ResumeLayout(false);
            this.pnlFirstValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DegrInFirstYears)).EndInit();
            this.pnlLifetimeDegradation.ResumeLayout(false);
            this.pnlLifetimeDegradation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Years)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlInitialDegradation;
        private System.Windows.Forms.Label lblInitialYears2;
        private QuareTix.Common.Forms.AlsavexNumericEditor nud_Start;
        private System.Windows.Forms.Label lblInitialDegradation;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OsDegradationType;
        private System.Windows.Forms.Panel pnlLifetimeDegradation;
        private System.Windows.Forms.Label lblInitialYears1;
        private QuareTix.Common.Forms.AlsavexNumericEditor nud_Years;
        private System.Windows.Forms.Label lblLifetimeDegradation;
        private System.Windows.Forms.Panel pnlLastValue;
        private System.Windows.Forms.Label unit_Years;
        private QuareTix.Common.Forms.AlsavexNumericEditor nud_MoreOrLessPerc;
        private System.Windows.Forms.Panel pnlFirstValue;
        private System.Windows.Forms.Label unit_Years1;
        private QuareTix.Common.Forms.AlsavexNumericEditor nud_DegrInFirstYears;
        private System.Windows.Forms.Label lblInitialTimeDegradation;
        private System.Windows.Forms.Label lblLifetimeTimeDegradation;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Panel pnlExpoDegr;
        private System.Windows.Forms.Panel pnlDegradation;
        private System.Windows.Forms.Panel pnlLinDegr;
        private System.Windows.Forms.DataGridView dgvDeg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lbl_error;
        public System.Windows.Forms.Button buttonAlsStandardSpeichern;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn colYears;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn colRemainingPower;
    }
}

namespace BravoMex.PV.GUI.UserControls
{
    partial class ucEinzelverbraucher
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtJahresstrom = new System.Windows.Forms.TextBox();
            this.lblJahresstromEinzelverbraucher = new System.Windows.Forms.Label();
            this.txtStandbyLeistung = new System.Windows.Forms.TextBox();
            this.lblStandbyLeistungEinzelverbraucher = new System.Windows.Forms.Label();
            this.txtLeistung = new System.Windows.Forms.TextBox();
            this.lblLeistungEinzelverbraucher = new System.Windows.Forms.Label();
            this.cboTyp = new System.Windows.Forms.ComboBox();
            this.lblTypEinzelverbraucher = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblNameEinzelverbraucher = new System.Windows.Forms.Label();
            this.grpBetrieb = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pnlJahresschaltuhr = new System.Windows.Forms.Panel();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.rs9 = new System.Windows.Forms.RadioButton();
            this.rs8 = new System.Windows.Forms.RadioButton();
            this.rs7 = new System.Windows.Forms.RadioButton();
            this.rs10 = new System.Windows.Forms.RadioButton();
            this.rs12 = new System.Windows.Forms.Label();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.dGVBenutzungenProStunde = new System.Windows.Forms.DataGridView();
            this.colStunde0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboTag = new System.Windows.Forms.ComboBox();
            this.chkAlleTage = new System.Windows.Forms.CheckBox();
            this.lblNutzungsdauer = new System.Windows.Forms.Label();
            this.txtNutzungsdauer = new System.Windows.Forms.TextBox();
            this.cboNutzungsdauer = new System.Windows.Forms.ComboBox();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.rs5 = new System.Windows.Forms.RadioButton();
            this.rs4 = new System.Windows.Forms.RadioButton();
            this.rs3 = new System.Windows.Forms.RadioButton();
            this.lblEinschaltBedingung = new System.Windows.Forms.Label();
            this.pnl0 = new System.Windows.Forms.Panel();
            this.rs1 = new System.Windows.Forms.RadioButton();
            this.rs2 = new System.Windows.Forms.RadioButton();
            this.cboEinschaltIntervall = new System.Windows.Forms.ComboBox();
            this.txtSchaltetAlle = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpBetrieb.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVBenutzungenProStunde)).BeginInit();
            this.pnl2.SuspendLayout();
            this.pnl0.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtJahresstrom
            // 
            this.txtJahresstrom.Location = new System.Drawing.Point(213, 133);
            this.txtJahresstrom.MaxLength = 10;
            this.txtJahresstrom.Name = "txtJahresstrom";
            this.txtJahresstrom.Size = new System.Drawing.Size(100, 20);
            this.txtJahresstrom.TabIndex = 22;
            this.txtJahresstrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtJahresstrom_Validating);
            // 
            // lblJahresstromEinzelverbraucher
            // 
            this.lblJahresstromEinzelverbraucher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJahresstromEinzelverbraucher.AutoSize = true;
            this.lblJahresstromEinzelverbraucher.Location = new System.Drawing.Point(13, 138);
            this.lblJahresstromEinzelverbraucher.Name = "lblJahresstromEinzelverbraucher";
            this.lblJahresstromEinzelverbraucher.Size = new System.Drawing.Size(130, 13);
            this.lblJahresstromEinzelverbraucher.TabIndex = 21;
            // 
            // txtStandbyLeistung
            // 
            this.txtStandbyLeistung.Location = new System.Drawing.Point(213, 103);
            this.txtStandbyLeistung.MaxLength = 10;
            this.txtStandbyLeistung.Name = "txtStandbyLeistung";
            this.txtStandbyLeistung.Size = new System.Drawing.Size(100, 20);
            this.txtStandbyLeistung.TabIndex = 20;
            this.txtStandbyLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.txtStandbyLeistung_Validating);
            // 
            // lblStandbyLeistungEinzelverbraucher
            // 
            this.lblStandbyLeistungEinzelverbraucher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStandbyLeistungEinzelverbraucher.AutoSize = true;
            this.lblStandbyLeistungEinzelverbraucher.Location = new System.Drawing.Point(13, 108);
            this.lblStandbyLeistungEinzelverbraucher.Name = "lblStandbyLeistungEinzelverbraucher";
            this.lblStandbyLeistungEinzelverbraucher.Size = new System.Drawing.Size(114, 13);
            this.lblStandbyLeistungEinzelverbraucher.TabIndex = 19;
            // 
            // txtLeistung
            // 
            this.txtLeistung.Location = new System.Drawing.Point(213, 73);
            this.txtLeistung.MaxLength = 10;
            this.txtLeistung.Name = "txtLeistung";
            this.txtLeistung.Size = new System.Drawing.Size(100, 20);
            this.txtLeistung.TabIndex = 18;
            this.txtLeistung.TextChanged += new System.EventHandler(this.txtLeistung_TextChanged);
            this.txtLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.txtLeistung_Validating);
            // 
            // lblLeistungEinzelverbraucher
            // 
            this.lblLeistungEinzelverbraucher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeistungEinzelverbraucher.AutoSize = true;
            this.lblLeistungEinzelverbraucher.Location = new System.Drawing.Point(13, 78);
            this.lblLeistungEinzelverbraucher.Name = "lblLeistungEinzelverbraucher";
            this.lblLeistungEinzelverbraucher.Size = new System.Drawing.Size(72, 13);
            this.lblLeistungEinzelverbraucher.TabIndex = 17;
            // 
            // cboTyp
            // 
            this.cboTyp.FormattingEnabled = true;
            this.cboTyp.Location = new System.Drawing.Point(213, 43);
            this.cboTyp.Name = "cboTyp";
            this.cboTyp.Size = new System.Drawing.Size(307, 21);
            this.cboTyp.TabIndex = 16;
            this.cboTyp.SelectedIndexChanged += new System.EventHandler(this.cboTyp_SelectedIndexChanged);
            // 
            // lblTypEinzelverbraucher
            // 
            this.lblTypEinzelverbraucher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTypEinzelverbraucher.AutoSize = true;
            this.lblTypEinzelverbraucher.Location = new System.Drawing.Point(13, 48);
            this.lblTypEinzelverbraucher.Name = "lblTypEinzelverbraucher";
            this.lblTypEinzelverbraucher.Size = new System.Drawing.Size(25, 13);
            this.lblTypEinzelverbraucher.TabIndex = 15;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(213, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(307, 20);
            this.txtName.TabIndex = 14;
            // 
            // lblNameEinzelverbraucher
            // 
            this.lblNameEinzelverbraucher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNameEinzelverbraucher.AutoSize = true;
            this.lblNameEinzelverbraucher.Location = new System.Drawing.Point(13, 18);
            this.lblNameEinzelverbraucher.Name = "lblNameEinzelverbraucher";
            this.lblNameEinzelverbraucher.Size = new System.Drawing.Size(35, 13);
            this.lblNameEinzelverbraucher.TabIndex = 13;
            // 
            // grpBetrieb
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grpBetrieb, 2);
            this.grpBetrieb.Controls.Add(this.pnlJahresschaltuhr);
            this.grpBetrieb.Controls.Add(this.pnl3);
            this.grpBetrieb.Controls.Add(this.pnl1);
            this.grpBetrieb.Controls.Add(this.pnl2);
            this.grpBetrieb.Controls.Add(this.pnl0);
            this.grpBetrieb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBetrieb.Location = new System.Drawing.Point(13, 163);
            this.grpBetrieb.Name = "grpBetrieb";
            this.grpBetrieb.Size = new System.Drawing.Size(751, 524);
            this.grpBetrieb.TabIndex = 23;
            this.grpBetrieb.TabStop = false;
            // 
            // pnlJahresschaltuhr
            // 
            this.pnlJahresschaltuhr.AutoScroll = true;
            this.pnlJahresschaltuhr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJahresschaltuhr.Location = new System.Drawing.Point(3, 772);
            this.pnlJahresschaltuhr.Name = "pnlJahresschaltuhr";
            this.pnlJahresschaltuhr.Size = new System.Drawing.Size(745, 0);
            this.pnlJahresschaltuhr.TabIndex = 17;
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.rs9);
            this.pnl3.Controls.Add(this.rs8);
            this.pnl3.Controls.Add(this.rs7);
            this.pnl3.Controls.Add(this.rs10);
            this.pnl3.Controls.Add(this.rs12);
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl3.Location = new System.Drawing.Point(3, 482);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(745, 290);
            this.pnl3.TabIndex = 16;
            // 
            // rs9
            // 
            this.rs9.AutoSize = true;
            this.rs9.Location = new System.Drawing.Point(475, 67);
            this.rs9.Name = "rs9";
            this.rs9.Size = new System.Drawing.Size(109, 17);
            this.rs9.TabIndex = 4;
            this.rs9.TabStop = true;
            this.rs9.UseVisualStyleBackColor = true;
            // 
            // rs8
            // 
            this.rs8.AutoSize = true;
            this.rs8.Location = new System.Drawing.Point(475, 47);
            this.rs8.Name = "rs8";
            this.rs8.Size = new System.Drawing.Size(99, 17);
            this.rs8.TabIndex = 3;
            this.rs8.TabStop = true;
            this.rs8.UseVisualStyleBackColor = true;
            // 
            // rs7
            // 
            this.rs7.AutoSize = true;
            this.rs7.Location = new System.Drawing.Point(475, 27);
            this.rs7.Name = "rs7";
            this.rs7.Size = new System.Drawing.Size(129, 17);
            this.rs7.TabIndex = 2;
            this.rs7.TabStop = true;
            this.rs7.UseVisualStyleBackColor = true;
            // 
            // rs10
            // 
            this.rs10.AutoSize = true;
            this.rs10.Location = new System.Drawing.Point(475, 7);
            this.rs10.Name = "rs10";
            this.rs10.Size = new System.Drawing.Size(162, 17);
            this.rs10.TabIndex = 1;
            this.rs10.TabStop = true;
            this.rs10.UseVisualStyleBackColor = true;
            // 
            // rs12
            // 
            this.rs12.AutoSize = true;
            this.rs12.Location = new System.Drawing.Point(10, 9);
            this.rs12.Name = "rs12";
            this.rs12.Size = new System.Drawing.Size(448, 13);
            this.rs12.TabIndex = 0;
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.dGVBenutzungenProStunde);
            this.pnl1.Controls.Add(this.cboTag);
            this.pnl1.Controls.Add(this.chkAlleTage);
            this.pnl1.Controls.Add(this.lblNutzungsdauer);
            this.pnl1.Controls.Add(this.txtNutzungsdauer);
            this.pnl1.Controls.Add(this.cboNutzungsdauer);
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl1.Location = new System.Drawing.Point(3, 350);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(745, 132);
            this.pnl1.TabIndex = 4;
            // 
            // dGVBenutzungenProStunde
            // 
            this.dGVBenutzungenProStunde.AllowUserToAddRows = false;
            this.dGVBenutzungenProStunde.AllowUserToDeleteRows = false;
            this.dGVBenutzungenProStunde.AllowUserToResizeColumns = false;
            this.dGVBenutzungenProStunde.AllowUserToResizeRows = false;
            this.dGVBenutzungenProStunde.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVBenutzungenProStunde.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStunde0,
            this.colStunde1,
            this.colStunde2,
            this.colStunde3,
            this.colStunde4,
            this.colStunde5,
            this.colStunde6,
            this.colStunde7,
            this.colStunde8,
            this.colStunde9,
            this.colStunde10,
            this.colStunde11,
            this.colStunde12,
            this.colStunde13,
            this.colStunde14,
            this.colStunde15,
            this.colStunde16,
            this.colStunde17,
            this.colStunde18,
            this.colStunde19,
            this.colStunde20,
            this.colStunde21,
            this.colStunde22,
            this.colStunde23});
            this.dGVBenutzungenProStunde.Location = new System.Drawing.Point(6, 76);
            this.dGVBenutzungenProStunde.Name = "dGVBenutzungenProStunde";
            this.dGVBenutzungenProStunde.RowHeadersWidth = 70;
            this.dGVBenutzungenProStunde.Size = new System.Drawing.Size(688, 53);
            this.dGVBenutzungenProStunde.TabIndex = 5;
            this.dGVBenutzungenProStunde.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVBenutzungenProStunde_CellValidated);
            this.dGVBenutzungenProStunde.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGVBenutzungenProStunde_CellValidating);
            // 
            // colStunde0
            // 
            this.colStunde0.Name = "colStunde0";
            this.colStunde0.Width = 24;
            // 
            // colStunde1
            // 
            this.colStunde1.Name = "colStunde1";
            this.colStunde1.Width = 24;
            // 
            // colStunde2
            // 
            this.colStunde2.Name = "colStunde2";
            this.colStunde2.Width = 24;
            // 
            // colStunde3
            // 
            this.colStunde3.Name = "colStunde3";
            this.colStunde3.Width = 24;
            // 
            // colStunde4
            // 
            this.colStunde4.Name = "colStunde4";
            this.colStunde4.Width = 24;
            // 
            // colStunde5
            // 
            this.colStunde5.Name = "colStunde5";
            this.colStunde5.Width = 24;
            // 
            // colStunde6
            // 
            this.colStunde6.Name = "colStunde6";
            this.colStunde6.Width = 24;
            // 
            // colStunde7
            // 
            this.colStunde7.Name = "colStunde7";
            this.colStunde7.Width = 24;
            // 
            // colStunde8
            // 
            this.colStunde8.Name = "colStunde8";
            this.colStunde8.Width = 24;
            // 
            // colStunde9
            // 
            this.colStunde9.Name = "colStunde9";
            this.colStunde9.Width = 24;
            // 
            // colStunde10
            // 
            this.colStunde10.Name = "colStunde10";
            this.colStunde10.Width = 24;
            // 
            // colStunde11
            // 
            this.colStunde11.Name = "colStunde11";
            this.colStunde11.Width = 24;
            // 
            // colStunde12
            // 
            this.colStunde12.Name = "colStunde12";
            this.colStunde12.Width = 24;
            // 
            // colStunde13
            // 
            this.colStunde13.Name = "colStunde13";
            this.colStunde13.Width = 24;
            // 
            // colStunde14
            // 
            this.colStunde14.Name = "colStunde14";
            this.colStunde14.Width = 24;
            // 
            // colStunde15
            // 
            this.colStunde15.Name = "colStunde15";
            this.colStunde15.Width = 24;
            // 
            // colStunde16
            // 
            this.colStunde16.Name = "colStunde16";
            this.colStunde16.Width = 24;
            // 
            // colStunde17
            // 
            this.colStunde17.Name = "colStunde17";
            this.colStunde17.Width = 24;
            // 
            // colStunde18
            // 
            this.colStunde18.Name = "colStunde18";
            this.colStunde18.Width = 24;
            // 
            // colStunde19
            // 
            this.colStunde19.Name = "colStunde19";
            this.colStunde19.Width = 24;
            // 
            // colStunde20
            // 
            this.colStunde20.Name = "colStunde20";
            this.colStunde20.Width = 24;
            // 
            // colStunde21
            // 
            this.colStunde21.Name = "colStunde21";
            this.colStunde21.Width = 24;
            // 
            // colStunde22
            // 
            this.colStunde22.Name = "colStunde22";
            this.colStunde22.Width = 24;
            // 
            // colStunde23
            // 
            this.colStunde23.Name = "colStunde23";
            this.colStunde23.Width = 24;
            // 
            // cboTag
            // 
            this.cboTag.FormattingEnabled = true;
            this.cboTag.Location = new System.Drawing.Point(130, 46);
            this.cboTag.Name = "cboTag";
            this.cboTag.Size = new System.Drawing.Size(100, 21);
            this.cboTag.TabIndex = 4;
            this.cboTag.SelectedIndexChanged += new System.EventHandler(this.cboTag_SelectedIndexChanged);
            // 
            // chkAlleTage
            // 
            this.chkAlleTage.AutoSize = true;
            this.chkAlleTage.Location = new System.Drawing.Point(6, 46);
            this.chkAlleTage.Name = "chkAlleTage";
            this.chkAlleTage.Size = new System.Drawing.Size(101, 17);
            this.chkAlleTage.TabIndex = 3;
            this.chkAlleTage.UseVisualStyleBackColor = true;
            this.chkAlleTage.CheckedChanged += new System.EventHandler(this.chkAlleTage_CheckedChanged);
            // 
            // lblNutzungsdauer
            // 
            this.lblNutzungsdauer.AutoSize = true;
            this.lblNutzungsdauer.Location = new System.Drawing.Point(236, 19);
            this.lblNutzungsdauer.Name = "lblNutzungsdauer";
            this.lblNutzungsdauer.Size = new System.Drawing.Size(76, 13);
            this.lblNutzungsdauer.TabIndex = 2;
            // 
            // txtNutzungsdauer
            // 
            this.txtNutzungsdauer.Location = new System.Drawing.Point(130, 16);
            this.txtNutzungsdauer.MaxLength = 10;
            this.txtNutzungsdauer.Name = "txtNutzungsdauer";
            this.txtNutzungsdauer.Size = new System.Drawing.Size(100, 20);
            this.txtNutzungsdauer.TabIndex = 1;
            this.txtNutzungsdauer.Validating += new System.ComponentModel.CancelEventHandler(this.txtNutzungsdauer_Validating);
            // 
            // cboNutzungsdauer
            // 
            this.cboNutzungsdauer.FormattingEnabled = true;
            this.cboNutzungsdauer.Location = new System.Drawing.Point(6, 16);
            this.cboNutzungsdauer.Name = "cboNutzungsdauer";
            this.cboNutzungsdauer.Size = new System.Drawing.Size(118, 21);
            this.cboNutzungsdauer.TabIndex = 0;
            this.cboNutzungsdauer.SelectedIndexChanged += new System.EventHandler(this.cboNutzungsdauer_SelectedIndexChanged);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.rs5);
            this.pnl2.Controls.Add(this.rs4);
            this.pnl2.Controls.Add(this.rs3);
            this.pnl2.Controls.Add(this.lblEinschaltBedingung);
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl2.Location = new System.Drawing.Point(3, 73);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(745, 277);
            this.pnl2.TabIndex = 15;
            // 
            // rs5
            // 
            this.rs5.AutoSize = true;
            this.rs5.Location = new System.Drawing.Point(475, 47);
            this.rs5.Name = "rs5";
            this.rs5.Size = new System.Drawing.Size(63, 17);
            this.rs5.TabIndex = 3;
            this.rs5.TabStop = true;
            this.rs5.UseVisualStyleBackColor = true;
            // 
            // rs4
            // 
            this.rs4.AutoSize = true;
            this.rs4.Location = new System.Drawing.Point(475, 27);
            this.rs4.Name = "rs4";
            this.rs4.Size = new System.Drawing.Size(75, 17);
            this.rs4.TabIndex = 2;
            this.rs4.TabStop = true;
            this.rs4.UseVisualStyleBackColor = true;
            // 
            // rs3
            // 
            this.rs3.AutoSize = true;
            this.rs3.Location = new System.Drawing.Point(475, 7);
            this.rs3.Name = "rs3";
            this.rs3.Size = new System.Drawing.Size(162, 17);
            this.rs3.TabIndex = 1;
            this.rs3.TabStop = true;
            this.rs3.UseVisualStyleBackColor = true;
            // 
            // lblEinschaltBedingung
            // 
            this.lblEinschaltBedingung.AutoSize = true;
            this.lblEinschaltBedingung.Location = new System.Drawing.Point(10, 9);
            this.lblEinschaltBedingung.Name = "lblEinschaltBedingung";
            this.lblEinschaltBedingung.Size = new System.Drawing.Size(448, 13);
            this.lblEinschaltBedingung.TabIndex = 0;
            // 
            // pnl0
            // 
            this.pnl0.Controls.Add(this.rs1);
            this.pnl0.Controls.Add(this.rs2);
            this.pnl0.Controls.Add(this.cboEinschaltIntervall);
            this.pnl0.Controls.Add(this.txtSchaltetAlle);
            this.pnl0.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl0.Location = new System.Drawing.Point(3, 16);
            this.pnl0.Name = "pnl0";
            this.pnl0.Size = new System.Drawing.Size(745, 57);
            this.pnl0.TabIndex = 16;
            // 
            // rs1
            // 
            this.rs1.AutoSize = true;
            this.rs1.Location = new System.Drawing.Point(31, 2);
            this.rs1.Name = "rs1";
            this.rs1.Size = new System.Drawing.Size(111, 17);
            this.rs1.TabIndex = 1;
            this.rs1.TabStop = true;
            this.rs1.UseVisualStyleBackColor = true;
            this.rs1.CheckedChanged += new System.EventHandler(this.rs1_CheckedChanged);
            // 
            // rs2
            // 
            this.rs2.AutoSize = true;
            this.rs2.Location = new System.Drawing.Point(31, 25);
            this.rs2.Name = "rs2";
            this.rs2.Size = new System.Drawing.Size(119, 17);
            this.rs2.TabIndex = 2;
            this.rs2.TabStop = true;
            this.rs2.UseVisualStyleBackColor = true;
            // 
            // cboEinschaltIntervall
            // 
            this.cboEinschaltIntervall.FormattingEnabled = true;
            this.cboEinschaltIntervall.Location = new System.Drawing.Point(233, 22);
            this.cboEinschaltIntervall.Name = "cboEinschaltIntervall";
            this.cboEinschaltIntervall.Size = new System.Drawing.Size(82, 21);
            this.cboEinschaltIntervall.TabIndex = 13;
            // 
            // txtSchaltetAlle
            // 
            this.txtSchaltetAlle.Location = new System.Drawing.Point(197, 23);
            this.txtSchaltetAlle.MaxLength = 10;
            this.txtSchaltetAlle.Name = "txtSchaltetAlle";
            this.txtSchaltetAlle.Size = new System.Drawing.Size(30, 20);
            this.txtSchaltetAlle.TabIndex = 12;
            this.txtSchaltetAlle.Validating += new System.ComponentModel.CancelEventHandler(this.txtSchaltetAlle_Validating);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblNameEinzelverbraucher, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpBetrieb, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtJahresstrom, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTypEinzelverbraucher, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblJahresstromEinzelverbraucher, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboTyp, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtStandbyLeistung, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblLeistungEinzelverbraucher, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblStandbyLeistungEinzelverbraucher, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtLeistung, 2, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(777, 700);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // ucEinzelverbraucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucEinzelverbraucher";
            this.Size = new System.Drawing.Size(777, 700);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.CheckInputData);
            this.grpBetrieb.ResumeLayout(false);
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVBenutzungenProStunde)).EndInit();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.pnl0.ResumeLayout(false);
            this.pnl0.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private QuareTix.Common.Forms.AlsavexGroupBox grpBetrieb;
        private System.Windows.Forms.Panel pnlJahresschaltuhr;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.RadioButton rs9;
        private System.Windows.Forms.RadioButton rs8;
        private System.Windows.Forms.RadioButton rs7;
        private System.Windows.Forms.RadioButton rs10;
        private System.Windows.Forms.Label rs12;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.DataGridView dGVBenutzungenProStunde;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde11;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde12;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde13;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde14;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde15;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde17;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde18;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde19;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde20;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde21;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde22;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde23;
        private System.Windows.Forms.ComboBox cboTag;
        private System.Windows.Forms.CheckBox chkAlleTage;
        private System.Windows.Forms.Label lblNutzungsdauer;
        private System.Windows.Forms.TextBox txtNutzungsdauer;
        private System.Windows.Forms.ComboBox cboNutzungsdauer;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.RadioButton rs5;
        private System.Windows.Forms.RadioButton rs4;
        private System.Windows.Forms.RadioButton rs3;
        private System.Windows.Forms.Label lblEinschaltBedingung;
        private System.Windows.Forms.Panel pnl0;
        private System.Windows.Forms.RadioButton rs1;
        private System.Windows.Forms.RadioButton rs2;
        private System.Windows.Forms.ComboBox cboEinschaltIntervall;
        private System.Windows.Forms.TextBox txtSchaltetAlle;
        private System.Windows.Forms.TextBox txtJahresstrom;
        private System.Windows.Forms.Label lblJahresstromEinzelverbraucher;
        private System.Windows.Forms.TextBox txtStandbyLeistung;
        private System.Windows.Forms.Label lblStandbyLeistungEinzelverbraucher;
        private System.Windows.Forms.TextBox txtLeistung;
        private System.Windows.Forms.Label lblLeistungEinzelverbraucher;
        private System.Windows.Forms.ComboBox cboTyp;
        private System.Windows.Forms.Label lblTypEinzelverbraucher;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblNameEinzelverbraucher;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucElektroAuto
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTablelayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gBoxFahrzeug = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.splitContainerContent = new System.Windows.Forms.SplitContainer();
            this.carsTreeView = new System.Windows.Forms.TreeView();
            this.treeviewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CtsNew = new System.Windows.Forms.ToolStripMenuItem();
            this.CtsBtnRename = new System.Windows.Forms.ToolStripMenuItem();
            this.CtsDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.CtsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CtsCopyAllFromCurrentCar = new System.Windows.Forms.ToolStripMenuItem();
            this.CtsCopyFromCurrentCar = new System.Windows.Forms.ToolStripMenuItem();
            this.CtsPasteToCurrentCar = new System.Windows.Forms.ToolStripMenuItem();
            this.panelToolStrip = new System.Windows.Forms.Panel();
            this.tsToolStripNewOperation = new System.Windows.Forms.ToolStrip();
            this.BtnNew = new System.Windows.Forms.ToolStripButton();
            this.BtnRename = new System.Windows.Forms.ToolStripButton();
            this.BtnCopy = new System.Windows.Forms.ToolStripButton();
            this.BtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCopyAllFromCurrentCar = new System.Windows.Forms.ToolStripButton();
            this.BtnCopyFromCurrentCar = new System.Windows.Forms.ToolStripButton();
            this.BtnPasteToCurrentCar = new System.Windows.Forms.ToolStripButton();
            this.ReihenfolgeZusammenfassungPage_tlp = new System.Windows.Forms.TableLayoutPanel();
            this.gBoxElectricCarAndStation = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanelDbFastSelection = new System.Windows.Forms.TableLayoutPanel();
            this.panelFastSelection = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nudNumberOfCars = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.LabelAnzahlFahrzeuge = new System.Windows.Forms.Label();
            this.gbLadeStation = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanelDetailsCarAndStation = new System.Windows.Forms.TableLayoutPanel();
            this.lblActualLadeleistung = new System.Windows.Forms.Label();
            this.lblWechselwirkung = new System.Windows.Forms.Label();
            this.panelErlaubteEL = new System.Windows.Forms.Panel();
            this.rbNotPossible = new System.Windows.Forms.RadioButton();
            this.rbPossible = new System.Windows.Forms.RadioButton();
            this.lblLadetechnik = new System.Windows.Forms.Label();
            this.lblEntladeleistung = new System.Windows.Forms.Label();
            this.lblMaxDischargePower = new System.Windows.Forms.Label();
            this.lblEntladen = new System.Windows.Forms.Label();
            this.cmbLademodusDataSource = new System.Windows.Forms.ComboBox();
            this.lblLadetechnikValue = new System.Windows.Forms.Label();
            this.lblLademodus = new System.Windows.Forms.Label();
            this.lblAutomatischePhaseumschaltung = new System.Windows.Forms.Label();
            this.panel_auto_phase_change = new System.Windows.Forms.Panel();
            this.rbAutoPhaseChangeNo = new System.Windows.Forms.RadioButton();
            this.rbAutoPhaseChangeYes = new System.Windows.Forms.RadioButton();
            this.gbUsage = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanelCarAndStationConditions = new System.Windows.Forms.TableLayoutPanel();
            this.lblWantedRange = new System.Windows.Forms.Label();
            this.panelDesiredRangePerWeekAndCar = new System.Windows.Forms.Panel();
            this.nudDesiredRangePerWeekAndCar = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblUnitValueSelectedMileAge2 = new System.Windows.Forms.Label();
            this.lblUseTimeAtPV = new System.Windows.Forms.Label();
            this.lblMileageOfElectricCarsPerYear = new System.Windows.Forms.Label();
            this.lblMileageOfElectricCarsPerYearValue = new System.Windows.Forms.Label();
            this.lblNumberOfDaysPerWeekPerVehicle = new System.Windows.Forms.Label();
            this.labelVehiclesPerDayDesiredRange = new System.Windows.Forms.Label();
            this.tabControlAvailability = new System.Windows.Forms.TabControl();
            this.tabPageMonday = new System.Windows.Forms.TabPage();
            this.panelDgvAvailability = new System.Windows.Forms.Panel();
            this.dgvAvailability = new System.Windows.Forms.DataGridView();
            this.tabPageTuesday = new System.Windows.Forms.TabPage();
            this.tabPageWednesday = new System.Windows.Forms.TabPage();
            this.tabPageThursday = new System.Windows.Forms.TabPage();
            this.tabPageFriday = new System.Windows.Forms.TabPage();
            this.tabPageSaturday = new System.Windows.Forms.TabPage();
            this.tabPageSunday = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelButtonsAvailability = new System.Windows.Forms.ToolStrip();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnUseDaysOfWeekForAllOthers = new System.Windows.Forms.ToolStripButton();
            this.btnCopyWeek = new System.Windows.Forms.ToolStripButton();
            this.btnPasteWeek = new System.Windows.Forms.ToolStripButton();
            this.gbElektroAuto = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanelDetailsCar = new System.Windows.Forms.TableLayoutPanel();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblBattery = new System.Windows.Forms.Label();
            this.labelRangeValue = new System.Windows.Forms.Label();
            this.lblBatteryValue = new System.Windows.Forms.Label();
            this.lblConsumption = new System.Windows.Forms.Label();
            this.lblConsumptionValue = new System.Windows.Forms.Label();
            this.lblSeats = new System.Windows.Forms.Label();
            this.lblMotorPower = new System.Windows.Forms.Label();
            this.lblSeatsValue = new System.Windows.Forms.Label();
            this.lblMotorPowerValue = new System.Windows.Forms.Label();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.mainTablelayoutPanel.SuspendLayout();
            this.gBoxFahrzeug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContent)).BeginInit();
            this.splitContainerContent.Panel1.SuspendLayout();
            this.splitContainerContent.Panel2.SuspendLayout();
            this.splitContainerContent.SuspendLayout();
            this.treeviewContextMenu.SuspendLayout();
            this.panelToolStrip.SuspendLayout();
            this.tsToolStripNewOperation.SuspendLayout();
            this.ReihenfolgeZusammenfassungPage_tlp.SuspendLayout();
            this.gBoxElectricCarAndStation.SuspendLayout();
            this.tableLayoutPanelDbFastSelection.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCars)).BeginInit();
            this.gbLadeStation.SuspendLayout();
            this.tableLayoutPanelDetailsCarAndStation.SuspendLayout();
            this.panelErlaubteEL.SuspendLayout();
            this.panel_auto_phase_change.SuspendLayout();
            this.gbUsage.SuspendLayout();
            this.tableLayoutPanelCarAndStationConditions.SuspendLayout();
            this.panelDesiredRangePerWeekAndCar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDesiredRangePerWeekAndCar)).BeginInit();
            this.tabControlAvailability.SuspendLayout();
            this.tabPageMonday.SuspendLayout();
            this.panelDgvAvailability.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailability)).BeginInit();
            this.flowLayoutPanelButtonsAvailability.SuspendLayout();
            this.gbElektroAuto.SuspendLayout();
            this.tableLayoutPanelDetailsCar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTablelayoutPanel
            // 
            this.mainTablelayoutPanel.ColumnCount = 5;
            this.mainTablelayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTablelayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTablelayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTablelayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTablelayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.mainTablelayoutPanel.Controls.Add(this.gBoxFahrzeug, 1, 2);
            this.mainTablelayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTablelayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTablelayoutPanel.MinimumSize = new System.Drawing.Size(0, 580);
            this.mainTablelayoutPanel.Name = "mainTablelayoutPanel";
            this.mainTablelayoutPanel.RowCount = 7;
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.mainTablelayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.mainTablelayoutPanel.Size = new System.Drawing.Size(1154, 853);
            this.mainTablelayoutPanel.TabIndex = 0;
            // 
            // gBoxFahrzeug
            // 
            this.mainTablelayoutPanel.SetColumnSpan(this.gBoxFahrzeug, 3);
            this.gBoxFahrzeug.Controls.Add(this.splitContainerContent);
            this.gBoxFahrzeug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBoxFahrzeug.Location = new System.Drawing.Point(13, 53);
            this.gBoxFahrzeug.Name = "gBoxFahrzeug";
            this.mainTablelayoutPanel.SetRowSpan(this.gBoxFahrzeug, 3);
            this.gBoxFahrzeug.Size = new System.Drawing.Size(1126, 755);
            this.gBoxFahrzeug.TabIndex = 5;
            this.gBoxFahrzeug.TabStop = false;
            // 
            // splitContainerContent
            // 
            this.splitContainerContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerContent.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerContent.Location = new System.Drawing.Point(3, 10);
            this.splitContainerContent.Name = "splitContainerContent";
            // 
            // splitContainerContent.Panel1
            // 
            this.splitContainerContent.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainerContent.Panel1.Controls.Add(this.carsTreeView);
            this.splitContainerContent.Panel1.Controls.Add(this.panelToolStrip);
            // 
            // splitContainerContent.Panel2
            // 
            this.splitContainerContent.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerContent.Panel2.Controls.Add(this.ReihenfolgeZusammenfassungPage_tlp);
            this.splitContainerContent.Size = new System.Drawing.Size(1117, 739);
            this.splitContainerContent.SplitterDistance = 237;
            this.splitContainerContent.TabIndex = 4;
            // 
            // carsTreeView
            // 
            this.carsTreeView.ContextMenuStrip = this.treeviewContextMenu;
            this.carsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.carsTreeView.FullRowSelect = true;
            this.carsTreeView.HideSelection = false;
            this.carsTreeView.Indent = 20;
            this.carsTreeView.ItemHeight = 20;
            this.carsTreeView.Location = new System.Drawing.Point(0, 32);
            this.carsTreeView.Name = "carsTreeView";
            this.carsTreeView.Size = new System.Drawing.Size(237, 707);
            this.carsTreeView.TabIndex = 2;
            this.carsTreeView.TabStop = false;
            // 
            // treeviewContextMenu
            // 
            this.treeviewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CtsNew,
            this.CtsBtnRename,
            this.CtsDuplicate,
            this.CtsDelete,
            this.toolStripSeparator1,
            this.CtsCopyAllFromCurrentCar,
            this.CtsCopyFromCurrentCar,
            this.CtsPasteToCurrentCar});
            this.treeviewContextMenu.Name = "contextMenuStrip1";
            this.treeviewContextMenu.Size = new System.Drawing.Size(209, 164);
            // 
            // CtsNew
            // 
            this.CtsNew.Image = global::BravoMex.PV.Desktop.WinForms.Images.neu;
            this.CtsNew.Name = "CtsNew";
            this.CtsNew.Size = new System.Drawing.Size(208, 22);
            this.CtsNew.Text = "x";
            this.CtsNew.Click += new System.EventHandler(this.CtsNew_Click);
            // 
            // CtsBtnRename
            // 
            this.CtsBtnRename.Image = global::BravoMex.PV.Desktop.WinForms.Images.bearbeiten;
            this.CtsBtnRename.Name = "CtsBtnRename";
            this.CtsBtnRename.Size = new System.Drawing.Size(208, 22);
            this.CtsBtnRename.Text = "x";
            this.CtsBtnRename.Click += new System.EventHandler(this.CtsBtnRename_Click);
            // 
            // CtsDuplicate
            // 
            this.CtsDuplicate.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.CtsDuplicate.Name = "CtsDuplicate";
            this.CtsDuplicate.Size = new System.Drawing.Size(208, 22);
            this.CtsDuplicate.Text = "x";
            this.CtsDuplicate.Click += new System.EventHandler(this.CtsDuplicate_Click);
            // 
            // CtsDelete
            // 
            this.CtsDelete.Image = global::BravoMex.PV.Desktop.WinForms.Images.loeschen;
            this.CtsDelete.Name = "CtsDelete";
            this.CtsDelete.Size = new System.Drawing.Size(208, 22);
            this.CtsDelete.Text = "x";
            this.CtsDelete.Click += new System.EventHandler(this.CtsDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // CtsCopyAllFromCurrentCar
            // 
            this.CtsCopyAllFromCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.EAutoFuerAlleUebernehmen;
            this.CtsCopyAllFromCurrentCar.Name = "CtsCopyAllFromCurrentCar";
            this.CtsCopyAllFromCurrentCar.Size = new System.Drawing.Size(208, 22);
            this.CtsCopyAllFromCurrentCar.Text = "x";
            this.CtsCopyAllFromCurrentCar.Click += new System.EventHandler(this.CtsCopyAllFromCurrentCar_Click);
            // 
            // CtsCopyFromCurrentCar
            // 
            this.CtsCopyFromCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.CtsCopyFromCurrentCar.Name = "CtsCopyFromCurrentCar";
            this.CtsCopyFromCurrentCar.Size = new System.Drawing.Size(208, 22);
            this.CtsCopyFromCurrentCar.Text = "x";
            this.CtsCopyFromCurrentCar.Click += new System.EventHandler(this.CtsCopyFromCurrentCar_Click);
            // 
            // CtsPasteToCurrentCar
            // 
            this.CtsPasteToCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.einfuegen;
            this.CtsPasteToCurrentCar.Name = "CtsPasteToCurrentCar";
            this.CtsPasteToCurrentCar.Size = new System.Drawing.Size(208, 22);
            this.CtsPasteToCurrentCar.Text = "x";
            this.CtsPasteToCurrentCar.Click += new System.EventHandler(this.CtsPasteToCurrentCar_Click);
            // 
            // panelToolStrip
            // 
            this.panelToolStrip.BackColor = System.Drawing.Color.White;
            this.panelToolStrip.Controls.Add(this.tsToolStripNewOperation);
            this.panelToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolStrip.Location = new System.Drawing.Point(0, 0);
            this.panelToolStrip.Name = "panelToolStrip";
            this.panelToolStrip.Size = new System.Drawing.Size(237, 32);
            this.panelToolStrip.TabIndex = 3;
            // 
            // tsToolStripNewOperation
            // 
            this.tsToolStripNewOperation.AutoSize = false;
            this.tsToolStripNewOperation.BackColor = System.Drawing.Color.White;
            this.tsToolStripNewOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNew,
            this.BtnRename,
            this.BtnCopy,
            this.BtnDel,
            this.toolStripSeparator2,
            this.BtnCopyAllFromCurrentCar,
            this.BtnCopyFromCurrentCar,
            this.BtnPasteToCurrentCar});
            this.tsToolStripNewOperation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsToolStripNewOperation.Location = new System.Drawing.Point(0, 0);
            this.tsToolStripNewOperation.Name = "tsToolStripNewOperation";
            this.tsToolStripNewOperation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsToolStripNewOperation.Size = new System.Drawing.Size(237, 23);
            this.tsToolStripNewOperation.TabIndex = 0;
            this.tsToolStripNewOperation.TabStop = true;
            this.tsToolStripNewOperation.Text = "toolStrip1";
            // 
            // BtnNew
            // 
            this.BtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNew.Image = global::BravoMex.PV.Desktop.WinForms.Images.neu;
            this.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(23, 20);
            this.BtnNew.Text = "toolStripButton1";
            this.BtnNew.ToolTipText = "Neuer Vorgang";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnRename
            // 
            this.BtnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRename.Image = global::BravoMex.PV.Desktop.WinForms.Images.bearbeiten;
            this.BtnRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRename.Name = "BtnRename";
            this.BtnRename.Size = new System.Drawing.Size(23, 20);
            this.BtnRename.Text = "toolStripButton6";
            this.BtnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // BtnCopy
            // 
            this.BtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopy.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.BtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(23, 20);
            this.BtnCopy.Text = "toolStripButton2";
            this.BtnCopy.ToolTipText = "Operation duplizieren";
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // BtnDel
            // 
            this.BtnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDel.Image = global::BravoMex.PV.Desktop.WinForms.Images.loeschen;
            this.BtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.Size = new System.Drawing.Size(23, 20);
            this.BtnDel.Text = "toolStripButton3";
            this.BtnDel.ToolTipText = "RS_LöscheDexco";
            this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // BtnCopyAllFromCurrentCar
            // 
            this.BtnCopyAllFromCurrentCar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopyAllFromCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.EAutoFuerAlleUebernehmen;
            this.BtnCopyAllFromCurrentCar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnCopyAllFromCurrentCar.Name = "BtnCopyAllFromCurrentCar";
            this.BtnCopyAllFromCurrentCar.Size = new System.Drawing.Size(23, 20);
            this.BtnCopyAllFromCurrentCar.Text = "toolStripButton4";
            this.BtnCopyAllFromCurrentCar.ToolTipText = "Dies Momentan Fz. auf alle anwenden";
            this.BtnCopyAllFromCurrentCar.Click += new System.EventHandler(this.BtnCopyAllFromCurrentCar_Click);
            // 
            // BtnCopyFromCurrentCar
            // 
            this.BtnCopyFromCurrentCar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopyFromCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.BtnCopyFromCurrentCar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnCopyFromCurrentCar.Name = "BtnCopyFromCurrentCar";
            this.BtnCopyFromCurrentCar.Size = new System.Drawing.Size(23, 20);
            this.BtnCopyFromCurrentCar.Text = "toolStripButton5";
            this.BtnCopyFromCurrentCar.ToolTipText = "Dies Momentan Fz. in Zwischenablage kopieren";
            this.BtnCopyFromCurrentCar.Click += new System.EventHandler(this.BtnCopyFromCurrentCar_Click);
            // 
            // BtnPasteToCurrentCar
            // 
            this.BtnPasteToCurrentCar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPasteToCurrentCar.Image = global::BravoMex.PV.Desktop.WinForms.Images.einfuegen;
            this.BtnPasteToCurrentCar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPasteToCurrentCar.Name = "BtnPasteToCurrentCar";
            this.BtnPasteToCurrentCar.Size = new System.Drawing.Size(23, 20);
            this.BtnPasteToCurrentCar.Text = "toolStripButton6";
            this.BtnPasteToCurrentCar.ToolTipText = "Dies Momentan Fz. von Zwischenablage einfügen";
            this.BtnPasteToCurrentCar.Click += new System.EventHandler(this.BtnPasteToCurrentCar_Click);
            // 
            // ReihenfolgeZusammenfassungPage_tlp
            // 
            this.ReihenfolgeZusammenfassungPage_tlp.AutoSize = true;
            this.ReihenfolgeZusammenfassungPage_tlp.ColumnCount = 3;
            this.ReihenfolgeZusammenfassungPage_tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.ReihenfolgeZusammenfassungPage_tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ReihenfolgeZusammenfassungPage_tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ReihenfolgeZusammenfassungPage_tlp.Controls.Add(this.gBoxElectricCarAndStation, 1, 0);
            this.ReihenfolgeZusammenfassungPage_tlp.Controls.Add(this.gbLadeStation, 2, 1);
            this.ReihenfolgeZusammenfassungPage_tlp.Controls.Add(this.gbUsage, 1, 2);
            this.ReihenfolgeZusammenfassungPage_tlp.Controls.Add(this.gbElektroAuto, 1, 1);
            this.ReihenfolgeZusammenfassungPage_tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReihenfolgeZusammenfassungPage_tlp.Location = new System.Drawing.Point(0, 0);
            this.ReihenfolgeZusammenfassungPage_tlp.Name = "ReihenfolgeZusammenfassungPage_tlp";
            this.ReihenfolgeZusammenfassungPage_tlp.RowCount = 4;
            this.ReihenfolgeZusammenfassungPage_tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.ReihenfolgeZusammenfassungPage_tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.ReihenfolgeZusammenfassungPage_tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.ReihenfolgeZusammenfassungPage_tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ReihenfolgeZusammenfassungPage_tlp.Size = new System.Drawing.Size(876, 739);
            this.ReihenfolgeZusammenfassungPage_tlp.TabIndex = 0;
            // 
            // gBoxElectricCarAndStation
            // 
            this.ReihenfolgeZusammenfassungPage_tlp.SetColumnSpan(this.gBoxElectricCarAndStation, 2);
            this.gBoxElectricCarAndStation.Controls.Add(this.tableLayoutPanelDbFastSelection);
            this.gBoxElectricCarAndStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBoxElectricCarAndStation.Location = new System.Drawing.Point(13, 3);
            this.gBoxElectricCarAndStation.Name = "gBoxElectricCarAndStation";
            this.gBoxElectricCarAndStation.Size = new System.Drawing.Size(860, 134);
            this.gBoxElectricCarAndStation.TabIndex = 0;
            this.gBoxElectricCarAndStation.TabStop = false;
            this.gBoxElectricCarAndStation.Text = "Elektro-CarAndStationarat und Ladestation";
            // 
            // tableLayoutPanelDbFastSelection
            // 
            this.tableLayoutPanelDbFastSelection.ColumnCount = 4;
            this.tableLayoutPanelDbFastSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelDbFastSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.54546F));
            this.tableLayoutPanelDbFastSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelDbFastSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.45454F));
            this.tableLayoutPanelDbFastSelection.Controls.Add(this.panelFastSelection, 1, 0);
            this.tableLayoutPanelDbFastSelection.Controls.Add(this.tableLayoutPanel1, 3, 0);
            this.tableLayoutPanelDbFastSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDbFastSelection.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelDbFastSelection.MinimumSize = new System.Drawing.Size(300, 0);
            this.tableLayoutPanelDbFastSelection.Name = "tableLayoutPanelDbFastSelection";
            this.tableLayoutPanelDbFastSelection.RowCount = 1;
            this.tableLayoutPanelDbFastSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDbFastSelection.Size = new System.Drawing.Size(854, 115);
            this.tableLayoutPanelDbFastSelection.TabIndex = 7;
            // 
            // panelFastSelection
            // 
            this.panelFastSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFastSelection.Location = new System.Drawing.Point(13, 3);
            this.panelFastSelection.Name = "panelFastSelection";
            this.panelFastSelection.Size = new System.Drawing.Size(443, 109);
            this.panelFastSelection.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.nudNumberOfCars, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabelAnzahlFahrzeuge, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(482, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 109);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nudNumberOfCars
            // 
            this.nudNumberOfCars.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudNumberOfCars.Location = new System.Drawing.Point(189, 35);
            this.nudNumberOfCars.Margin = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.nudNumberOfCars.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudNumberOfCars.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfCars.Name = "nudNumberOfCars";
            this.nudNumberOfCars.Size = new System.Drawing.Size(146, 16);
            this.nudNumberOfCars.TabIndex = 9;
            this.nudNumberOfCars.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNumberOfCars.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfCars.ValueChanged += new System.EventHandler(this.nudNumberOfCars_ValueChanged);
            // 
            // LabelAnzahlFahrzeuge
            // 
            this.LabelAnzahlFahrzeuge.AutoSize = true;
            this.LabelAnzahlFahrzeuge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelAnzahlFahrzeuge.Location = new System.Drawing.Point(5, 35);
            this.LabelAnzahlFahrzeuge.Margin = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.LabelAnzahlFahrzeuge.Name = "LabelAnzahlFahrzeuge";
            this.LabelAnzahlFahrzeuge.Size = new System.Drawing.Size(109, 13);
            this.LabelAnzahlFahrzeuge.TabIndex = 8;
            this.LabelAnzahlFahrzeuge.Text = "Anzahl Fahrzeuge";
            // 
            // gbLadeStation
            // 
            this.gbLadeStation.Controls.Add(this.tableLayoutPanelDetailsCarAndStation);
            this.gbLadeStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLadeStation.Location = new System.Drawing.Point(446, 143);
            this.gbLadeStation.Name = "gbLadeStation";
            this.gbLadeStation.Size = new System.Drawing.Size(427, 244);
            this.gbLadeStation.TabIndex = 2;
            this.gbLadeStation.TabStop = false;
            this.gbLadeStation.Text = "Ladestation";
            // 
            // tableLayoutPanelDetailsCarAndStation
            // 
            this.tableLayoutPanelDetailsCarAndStation.ColumnCount = 4;
            this.tableLayoutPanelDetailsCarAndStation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelDetailsCarAndStation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDetailsCarAndStation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelDetailsCarAndStation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblActualLadeleistung, 1, 0);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblWechselwirkung, 2, 0);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.panelErlaubteEL, 2, 3);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblLadetechnik, 1, 1);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblEntladeleistung, 1, 4);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblMaxDischargePower, 2, 4);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblEntladen, 1, 3);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.cmbLademodusDataSource, 2, 2);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblLadetechnikValue, 2, 1);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblLademodus, 1, 2);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.lblAutomatischePhaseumschaltung, 1, 5);
            this.tableLayoutPanelDetailsCarAndStation.Controls.Add(this.panel_auto_phase_change, 2, 5);
            this.tableLayoutPanelDetailsCarAndStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDetailsCarAndStation.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelDetailsCarAndStation.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanelDetailsCarAndStation.Name = "tableLayoutPanelDetailsCarAndStation";
            this.tableLayoutPanelDetailsCarAndStation.RowCount = 7;
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCarAndStation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelDetailsCarAndStation.Size = new System.Drawing.Size(421, 225);
            this.tableLayoutPanelDetailsCarAndStation.TabIndex = 1;
            // 
            // lblActualLadeleistung
            // 
            this.lblActualLadeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActualLadeleistung.AutoSize = true;
            this.lblActualLadeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActualLadeleistung.Location = new System.Drawing.Point(13, 8);
            this.lblActualLadeleistung.Name = "lblActualLadeleistung";
            this.lblActualLadeleistung.Size = new System.Drawing.Size(82, 13);
            this.lblActualLadeleistung.TabIndex = 3;
            this.lblActualLadeleistung.Text = "Aktuelle Ladeleistung";
            // 
            // lblWechselwirkung
            // 
            this.lblWechselwirkung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWechselwirkung.AutoSize = true;
            this.lblWechselwirkung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblWechselwirkung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWechselwirkung.Location = new System.Drawing.Point(218, 8);
            this.lblWechselwirkung.Name = "lblWechselwirkung";
            this.lblWechselwirkung.Size = new System.Drawing.Size(24, 13);
            this.lblWechselwirkung.TabIndex = 5;
            this.lblWechselwirkung.Text = "xxx";
            // 
            // panelErlaubteEL
            // 
            this.panelErlaubteEL.Controls.Add(this.rbNotPossible);
            this.panelErlaubteEL.Controls.Add(this.rbPossible);
            this.panelErlaubteEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelErlaubteEL.Enabled = false;
            this.panelErlaubteEL.Location = new System.Drawing.Point(218, 93);
            this.panelErlaubteEL.Name = "panelErlaubteEL";
            this.panelErlaubteEL.Size = new System.Drawing.Size(117, 24);
            this.panelErlaubteEL.TabIndex = 10;
            // 
            // rbNotPossible
            // 
            this.rbNotPossible.AutoSize = true;
            this.rbNotPossible.Location = new System.Drawing.Point(57, 3);
            this.rbNotPossible.Name = "rbNotPossible";
            this.rbNotPossible.Size = new System.Drawing.Size(14, 13);
            this.rbNotPossible.TabIndex = 9;
            this.rbNotPossible.TabStop = true;
            this.rbNotPossible.UseVisualStyleBackColor = true;
            // 
            // rbPossible
            // 
            this.rbPossible.AutoSize = true;
            this.rbPossible.Location = new System.Drawing.Point(0, 3);
            this.rbPossible.Name = "rbPossible";
            this.rbPossible.Size = new System.Drawing.Size(14, 13);
            this.rbPossible.TabIndex = 9;
            this.rbPossible.TabStop = true;
            this.rbPossible.UseVisualStyleBackColor = true;
            this.rbPossible.CheckedChanged += new System.EventHandler(this.rbPossible_CheckedChanged);
            // 
            // lblLadetechnik
            // 
            this.lblLadetechnik.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLadetechnik.AutoSize = true;
            this.lblLadetechnik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLadetechnik.Location = new System.Drawing.Point(13, 38);
            this.lblLadetechnik.Name = "lblLadetechnik";
            this.lblLadetechnik.Size = new System.Drawing.Size(81, 13);
            this.lblLadetechnik.TabIndex = 6;
            this.lblLadetechnik.Text = "Ladetechnik";
            // 
            // lblEntladeleistung
            // 
            this.lblEntladeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntladeleistung.AutoSize = true;
            this.lblEntladeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEntladeleistung.Location = new System.Drawing.Point(13, 128);
            this.lblEntladeleistung.Name = "lblEntladeleistung";
            this.lblEntladeleistung.Size = new System.Drawing.Size(94, 13);
            this.lblEntladeleistung.TabIndex = 6;
            this.lblEntladeleistung.Text = "Entladeleistung";
            // 
            // lblMaxDischargePower
            // 
            this.lblMaxDischargePower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxDischargePower.AutoSize = true;
            this.lblMaxDischargePower.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMaxDischargePower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxDischargePower.Location = new System.Drawing.Point(218, 128);
            this.lblMaxDischargePower.Name = "lblMaxDischargePower";
            this.lblMaxDischargePower.Size = new System.Drawing.Size(24, 13);
            this.lblMaxDischargePower.TabIndex = 8;
            this.lblMaxDischargePower.Text = "xxx";
            // 
            // lblEntladen
            // 
            this.lblEntladen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntladen.AutoSize = true;
            this.lblEntladen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEntladen.Location = new System.Drawing.Point(13, 98);
            this.lblEntladen.Name = "lblEntladen";
            this.lblEntladen.Size = new System.Drawing.Size(186, 13);
            this.lblEntladen.TabIndex = 6;
            this.lblEntladen.Text = "xxx";
            // 
            // cmbLademodusDataSource
            // 
            this.cmbLademodusDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLademodusDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLademodusDataSource.FormattingEnabled = true;
            this.cmbLademodusDataSource.Items.AddRange(new object[] {
            "Standard"});
            this.cmbLademodusDataSource.Location = new System.Drawing.Point(218, 64);
            this.cmbLademodusDataSource.Name = "cmbLademodusDataSource";
            this.cmbLademodusDataSource.Size = new System.Drawing.Size(117, 21);
            this.cmbLademodusDataSource.TabIndex = 1;
            this.cmbLademodusDataSource.SelectedIndexChanged += new System.EventHandler(this.cmbChargingMode_SelectedIndexChanged);
            // 
            // lblLadetechnikValue
            // 
            this.lblLadetechnikValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLadetechnikValue.AutoSize = true;
            this.lblLadetechnikValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLadetechnikValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLadetechnikValue.Location = new System.Drawing.Point(218, 38);
            this.lblLadetechnikValue.Name = "lblLadetechnikValue";
            this.lblLadetechnikValue.Size = new System.Drawing.Size(24, 13);
            this.lblLadetechnikValue.TabIndex = 5;
            this.lblLadetechnikValue.Text = "xxx";
            // 
            // lblLademodus
            // 
            this.lblLademodus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLademodus.AutoSize = true;
            this.lblLademodus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLademodus.Location = new System.Drawing.Point(13, 68);
            this.lblLademodus.Name = "lblLademodus";
            this.lblLademodus.Size = new System.Drawing.Size(77, 13);
            this.lblLademodus.TabIndex = 6;
            this.lblLademodus.Text = "Lademodus";
            // 
            // lblAutomatischePhaseumschaltung
            // 
            this.lblAutomatischePhaseumschaltung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutomatischePhaseumschaltung.AutoSize = true;
            this.lblAutomatischePhaseumschaltung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAutomatischePhaseumschaltung.Location = new System.Drawing.Point(13, 158);
            this.lblAutomatischePhaseumschaltung.Name = "lblAutomatischePhaseumschaltung";
            this.lblAutomatischePhaseumschaltung.Size = new System.Drawing.Size(182, 13);
            this.lblAutomatischePhaseumschaltung.TabIndex = 6;
            this.lblAutomatischePhaseumschaltung.Text = "Automatische Phasenumschaltung";
            // 
            // panel_auto_phase_change
            // 
            this.panel_auto_phase_change.Controls.Add(this.rbAutoPhaseChangeNo);
            this.panel_auto_phase_change.Controls.Add(this.rbAutoPhaseChangeYes);
            this.panel_auto_phase_change.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_auto_phase_change.Location = new System.Drawing.Point(218, 153);
            this.panel_auto_phase_change.Name = "panel_auto_phase_change";
            this.panel_auto_phase_change.Size = new System.Drawing.Size(117, 24);
            this.panel_auto_phase_change.TabIndex = 10;
            // 
            // rbAutoPhaseChangeNo
            // 
            this.rbAutoPhaseChangeNo.AutoSize = true;
            this.rbAutoPhaseChangeNo.Location = new System.Drawing.Point(57, 3);
            this.rbAutoPhaseChangeNo.Name = "rbAutoPhaseChangeNo";
            this.rbAutoPhaseChangeNo.Size = new System.Drawing.Size(14, 13);
            this.rbAutoPhaseChangeNo.TabIndex = 9;
            this.rbAutoPhaseChangeNo.TabStop = true;
            this.rbAutoPhaseChangeNo.UseVisualStyleBackColor = true;
            // 
            // rbAutoPhaseChangeYes
            // 
            this.rbAutoPhaseChangeYes.AutoSize = true;
            this.rbAutoPhaseChangeYes.Location = new System.Drawing.Point(0, 3);
            this.rbAutoPhaseChangeYes.Name = "rbAutoPhaseChangeYes";
            this.rbAutoPhaseChangeYes.Size = new System.Drawing.Size(14, 13);
            this.rbAutoPhaseChangeYes.TabIndex = 9;
            this.rbAutoPhaseChangeYes.TabStop = true;
            this.rbAutoPhaseChangeYes.UseVisualStyleBackColor = true;
            this.rbAutoPhaseChangeYes.CheckedChanged += new System.EventHandler(this.rbAutoPhaseChange_CheckedChanged);
            // 
            // gbUsage
            // 
            this.ReihenfolgeZusammenfassungPage_tlp.SetColumnSpan(this.gbUsage, 2);
            this.gbUsage.Controls.Add(this.tableLayoutPanelCarAndStationConditions);
            this.gbUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUsage.Location = new System.Drawing.Point(13, 393);
            this.gbUsage.MinimumSize = new System.Drawing.Size(0, 225);
            this.gbUsage.Name = "gBoxUsage";
            this.gbUsage.Size = new System.Drawing.Size(860, 244);
            this.gbUsage.TabIndex = 3;
            this.gbUsage.TabStop = false;
            this.gbUsage.Text = "Benutzung";
            // 
            // tableLayoutPanelCarAndStationConditions
            // 
            this.tableLayoutPanelCarAndStationConditions.ColumnCount = 8;
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelCarAndStationConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.lblWantedRange, 1, 0);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.panelDesiredRangePerWeekAndCar, 2, 0);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.lblUseTimeAtPV, 1, 3);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.lblMileageOfElectricCarsPerYear, 1, 2);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.lblMileageOfElectricCarsPerYearValue, 2, 2);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.lblNumberOfDaysPerWeekPerVehicle, 1, 1);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.labelVehiclesPerDayDesiredRange, 2, 1);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.tabControlAvailability, 2, 3);
            this.tableLayoutPanelCarAndStationConditions.Controls.Add(this.flowLayoutPanelButtonsAvailability, 2, 6);
            this.tableLayoutPanelCarAndStationConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCarAndStationConditions.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelCarAndStationConditions.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanelCarAndStationConditions.MinimumSize = new System.Drawing.Size(0, 225);
            this.tableLayoutPanelCarAndStationConditions.Name = "tableLayoutPanelCarAndStationConditions";
            this.tableLayoutPanelCarAndStationConditions.RowCount = 8;
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCarAndStationConditions.Size = new System.Drawing.Size(854, 225);
            this.tableLayoutPanelCarAndStationConditions.TabIndex = 3;
            // 
            // lblWantedRange
            // 
            this.lblWantedRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWantedRange.AutoSize = true;
            this.lblWantedRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWantedRange.Location = new System.Drawing.Point(13, 8);
            this.lblWantedRange.Name = "lblWantedRange";
            this.lblWantedRange.Size = new System.Drawing.Size(192, 13);
            this.lblWantedRange.TabIndex = 3;
            this.lblWantedRange.Text = "Gewünschte Reichweite pro Woche";
            // 
            // panelDesiredRangePerWeekAndCar
            // 
            this.tableLayoutPanelCarAndStationConditions.SetColumnSpan(this.panelDesiredRangePerWeekAndCar, 2);
            this.panelDesiredRangePerWeekAndCar.Controls.Add(this.nudDesiredRangePerWeekAndCar);
            this.panelDesiredRangePerWeekAndCar.Controls.Add(this.lblUnitValueSelectedMileAge2);
            this.panelDesiredRangePerWeekAndCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesiredRangePerWeekAndCar.Location = new System.Drawing.Point(213, 0);
            this.panelDesiredRangePerWeekAndCar.Margin = new System.Windows.Forms.Padding(0);
            this.panelDesiredRangePerWeekAndCar.Name = "panelDesiredRangePerWeekAndCar";
            this.panelDesiredRangePerWeekAndCar.Size = new System.Drawing.Size(203, 30);
            this.panelDesiredRangePerWeekAndCar.TabIndex = 0;
            // 
            // nudDesiredRangePerWeekAndCar
            // 
            this.nudDesiredRangePerWeekAndCar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudDesiredRangePerWeekAndCar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudDesiredRangePerWeekAndCar.Location = new System.Drawing.Point(3, 6);
            this.nudDesiredRangePerWeekAndCar.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudDesiredRangePerWeekAndCar.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDesiredRangePerWeekAndCar.Name = "nudDesiredRangePerWeekAndCar";
            this.nudDesiredRangePerWeekAndCar.Size = new System.Drawing.Size(75, 16);
            this.nudDesiredRangePerWeekAndCar.TabIndex = 7;
            this.nudDesiredRangePerWeekAndCar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDesiredRangePerWeekAndCar.Value = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.nudDesiredRangePerWeekAndCar.ValueChanged += new System.EventHandler(this.nudDesiredRangePerWeekAndCar_ValueChanged);
            this.nudDesiredRangePerWeekAndCar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudDesiredRangePerWeekAndCar_KeyUp);
            // 
            // lblUnitValueSelectedMileAge2
            // 
            this.lblUnitValueSelectedMileAge2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnitValueSelectedMileAge2.AutoSize = true;
            this.lblUnitValueSelectedMileAge2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblUnitValueSelectedMileAge2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitValueSelectedMileAge2.Location = new System.Drawing.Point(84, 8);
            this.lblUnitValueSelectedMileAge2.Name = "lblUnitValueSelectedMileAge2";
            this.lblUnitValueSelectedMileAge2.Size = new System.Drawing.Size(21, 13);
            this.lblUnitValueSelectedMileAge2.TabIndex = 5;
            this.lblUnitValueSelectedMileAge2.Text = "km";
            // 
            // lblUseTimeAtPV
            // 
            this.lblUseTimeAtPV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseTimeAtPV.AutoSize = true;
            this.lblUseTimeAtPV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUseTimeAtPV.Location = new System.Drawing.Point(13, 98);
            this.lblUseTimeAtPV.Name = "LblUseTimeAtPV";
            this.lblUseTimeAtPV.Size = new System.Drawing.Size(131, 13);
            this.lblUseTimeAtPV.TabIndex = 6;
            this.lblUseTimeAtPV.Text = "Zeit an der Ladestation";
            // 
            // lblMileageOfElectricCarsPerYear
            // 
            this.lblMileageOfElectricCarsPerYear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMileageOfElectricCarsPerYear.AutoSize = true;
            this.lblMileageOfElectricCarsPerYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMileageOfElectricCarsPerYear.Location = new System.Drawing.Point(13, 68);
            this.lblMileageOfElectricCarsPerYear.Name = "lblMileageOfElectricCarsPerYear";
            this.lblMileageOfElectricCarsPerYear.Size = new System.Drawing.Size(120, 13);
            this.lblMileageOfElectricCarsPerYear.TabIndex = 3;
            this.lblMileageOfElectricCarsPerYear.Text = "Fahrleistung pro Jahr";
            // 
            // lblMileageOfElectricCarsPerYearValue
            // 
            this.tableLayoutPanelCarAndStationConditions.SetColumnSpan(this.lblMileageOfElectricCarsPerYearValue, 2);
            this.lblMileageOfElectricCarsPerYearValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMileageOfElectricCarsPerYearValue.AutoSize = true;
            this.lblMileageOfElectricCarsPerYearValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMileageOfElectricCarsPerYearValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMileageOfElectricCarsPerYearValue.Location = new System.Drawing.Point(216, 68);
            this.lblMileageOfElectricCarsPerYearValue.Name = "lblMileageOfElectricCarsPerYearValue";
            this.lblMileageOfElectricCarsPerYearValue.Size = new System.Drawing.Size(43, 13);
            this.lblMileageOfElectricCarsPerYearValue.TabIndex = 8;
            this.lblMileageOfElectricCarsPerYearValue.Text = "XXXX km";
            // 
            // lblNumberOfDaysPerWeekPerVehicle
            // 
            this.lblNumberOfDaysPerWeekPerVehicle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNumberOfDaysPerWeekPerVehicle.AutoSize = true;
            this.lblNumberOfDaysPerWeekPerVehicle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNumberOfDaysPerWeekPerVehicle.Location = new System.Drawing.Point(13, 38);
            this.lblNumberOfDaysPerWeekPerVehicle.Name = "lblNumberOfDaysPerWeekPerVehicle";
            this.lblNumberOfDaysPerWeekPerVehicle.Size = new System.Drawing.Size(183, 13);
            this.lblNumberOfDaysPerWeekPerVehicle.TabIndex = 3;
            this.lblNumberOfDaysPerWeekPerVehicle.Text = "Anzahl Fahrten pro Woche und Fz.";
            // 
            // labelVehiclesPerDayDesiredRange
            // 
            this.tableLayoutPanelCarAndStationConditions.SetColumnSpan(this.labelVehiclesPerDayDesiredRange, 2);
            this.labelVehiclesPerDayDesiredRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVehiclesPerDayDesiredRange.AutoSize = true;
            this.labelVehiclesPerDayDesiredRange.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelVehiclesPerDayDesiredRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVehiclesPerDayDesiredRange.Location = new System.Drawing.Point(216, 38);
            this.labelVehiclesPerDayDesiredRange.Name = "labelVehiclesPerDayDesiredRange";
            this.labelVehiclesPerDayDesiredRange.Size = new System.Drawing.Size(101, 13);
            this.labelVehiclesPerDayDesiredRange.TabIndex = 8;
            this.labelVehiclesPerDayDesiredRange.Text = "xxx Fahrten/Woche";
            // 
            // tabControlAvailability
            // 
            this.tableLayoutPanelCarAndStationConditions.SetColumnSpan(this.tabControlAvailability, 5);
            this.tabControlAvailability.Controls.Add(this.tabPageMonday);
            this.tabControlAvailability.Controls.Add(this.tabPageTuesday);
            this.tabControlAvailability.Controls.Add(this.tabPageWednesday);
            this.tabControlAvailability.Controls.Add(this.tabPageThursday);
            this.tabControlAvailability.Controls.Add(this.tabPageFriday);
            this.tabControlAvailability.Controls.Add(this.tabPageSaturday);
            this.tabControlAvailability.Controls.Add(this.tabPageSunday);
            this.tabControlAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAvailability.Location = new System.Drawing.Point(216, 93);
            this.tabControlAvailability.Name = "tabControlAvailability";
            this.tableLayoutPanelCarAndStationConditions.SetRowSpan(this.tabControlAvailability, 3);
            this.tabControlAvailability.SelectedIndex = 0;
            this.tabControlAvailability.Size = new System.Drawing.Size(552, 84);
            this.tabControlAvailability.TabIndex = 9;
            this.tabControlAvailability.SelectedIndexChanged += new System.EventHandler(this.ucLadestation_Load);
            // 
            // tabPageMonday
            // 
            this.tabPageMonday.Controls.Add(this.panelDgvAvailability);
            this.tabPageMonday.Location = new System.Drawing.Point(4, 22);
            this.tabPageMonday.Name = "tabPageMonday";
            this.tabPageMonday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonday.Size = new System.Drawing.Size(544, 58);
            this.tabPageMonday.TabIndex = 0;
            this.tabPageMonday.Text = "Montag";
            this.tabPageMonday.UseVisualStyleBackColor = true;
            // 
            // panelDgvAvailability
            // 
            this.panelDgvAvailability.AutoScroll = true;
            this.panelDgvAvailability.Controls.Add(this.dgvAvailability);
            this.panelDgvAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDgvAvailability.Location = new System.Drawing.Point(3, 3);
            this.panelDgvAvailability.Name = "panelDgvAvailability";
            this.panelDgvAvailability.Size = new System.Drawing.Size(538, 52);
            this.panelDgvAvailability.TabIndex = 1;
            // 
            // dgvAvailability
            // 
            this.dgvAvailability.AllowUserToAddRows = false;
            this.dgvAvailability.AllowUserToDeleteRows = false;
            this.dgvAvailability.AllowUserToResizeColumns = false;
            this.dgvAvailability.AllowUserToResizeRows = false;
            this.dgvAvailability.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvAvailability.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAvailability.Location = new System.Drawing.Point(0, 0);
            this.dgvAvailability.Name = "dgvAvailability";
            this.dgvAvailability.RowHeadersVisible = false;
            this.dgvAvailability.Size = new System.Drawing.Size(538, 52);
            this.dgvAvailability.TabIndex = 8;
            this.dgvAvailability.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAvailability_CellMouseUp);
            this.dgvAvailability.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAvailability_CellValueChanged);
            this.dgvAvailability.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvAvailability_KeyPress);
            // 
            // tabPageTuesday
            // 
            this.tabPageTuesday.Location = new System.Drawing.Point(4, 22);
            this.tabPageTuesday.Name = "tabPageTuesday";
            this.tabPageTuesday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTuesday.Size = new System.Drawing.Size(544, 58);
            this.tabPageTuesday.TabIndex = 1;
            this.tabPageTuesday.Text = "Dienstag";
            this.tabPageTuesday.UseVisualStyleBackColor = true;
            // 
            // tabPageWednesday
            // 
            this.tabPageWednesday.Location = new System.Drawing.Point(4, 22);
            this.tabPageWednesday.Name = "tabPageWednesday";
            this.tabPageWednesday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWednesday.Size = new System.Drawing.Size(544, 58);
            this.tabPageWednesday.TabIndex = 2;
            this.tabPageWednesday.Text = "Mittwoch";
            this.tabPageWednesday.UseVisualStyleBackColor = true;
            // 
            // tabPageThursday
            // 
            this.tabPageThursday.Location = new System.Drawing.Point(4, 22);
            this.tabPageThursday.Name = "tabPageThursday";
            this.tabPageThursday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageThursday.Size = new System.Drawing.Size(544, 58);
            this.tabPageThursday.TabIndex = 3;
            this.tabPageThursday.Text = "Donnerstag";
            this.tabPageThursday.UseVisualStyleBackColor = true;
            // 
            // tabPageFriday
            // 
            this.tabPageFriday.Location = new System.Drawing.Point(4, 22);
            this.tabPageFriday.Name = "tabPageFriday";
            this.tabPageFriday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFriday.Size = new System.Drawing.Size(544, 58);
            this.tabPageFriday.TabIndex = 4;
            this.tabPageFriday.Text = "Freitag";
            this.tabPageFriday.UseVisualStyleBackColor = true;
            // 
            // tabPageSaturday
            // 
            this.tabPageSaturday.Location = new System.Drawing.Point(4, 22);
            this.tabPageSaturday.Name = "tabPageSaturday";
            this.tabPageSaturday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSaturday.Size = new System.Drawing.Size(544, 58);
            this.tabPageSaturday.TabIndex = 5;
            this.tabPageSaturday.Text = "Samstag";
            this.tabPageSaturday.UseVisualStyleBackColor = true;
            // 
            // tabPageSunday
            // 
            this.tabPageSunday.Location = new System.Drawing.Point(4, 22);
            this.tabPageSunday.Name = "tabPageSunday";
            this.tabPageSunday.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSunday.Size = new System.Drawing.Size(544, 58);
            this.tabPageSunday.TabIndex = 6;
            this.tabPageSunday.Text = "Sonntag";
            this.tabPageSunday.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelButtonsAvailability
            // 
            this.flowLayoutPanelButtonsAvailability.AutoSize = false;
            this.flowLayoutPanelButtonsAvailability.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelCarAndStationConditions.SetColumnSpan(this.flowLayoutPanelButtonsAvailability, 5);
            this.flowLayoutPanelButtonsAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelButtonsAvailability.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelectAll,
            this.btnUseDaysOfWeekForAllOthers,
            this.btnCopyWeek,
            this.btnPasteWeek});
            this.flowLayoutPanelButtonsAvailability.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.flowLayoutPanelButtonsAvailability.Location = new System.Drawing.Point(213, 180);
            this.flowLayoutPanelButtonsAvailability.Name = "flowLayoutPanelButtonsAvailability";
            this.flowLayoutPanelButtonsAvailability.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tableLayoutPanelCarAndStationConditions.SetRowSpan(this.flowLayoutPanelButtonsAvailability, 2);
            this.flowLayoutPanelButtonsAvailability.Size = new System.Drawing.Size(558, 60);
            this.flowLayoutPanelButtonsAvailability.TabIndex = 11;
            this.flowLayoutPanelButtonsAvailability.TabStop = true;
            this.flowLayoutPanelButtonsAvailability.Text = "toolStrip1";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Image = global::BravoMex.PV.Desktop.WinForms.Images.auswahl_hinzufuegen;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(92, 20);
            this.btnSelectAll.Text = "Alle auswählen";
            this.btnSelectAll.ToolTipText = "Alle auswählen";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUseDaysOfWeekForAllOthers
            // 
            this.btnUseDaysOfWeekForAllOthers.Image = global::BravoMex.PV.Desktop.WinForms.Images.EAutoFuerAlleUebernehmen;
            this.btnUseDaysOfWeekForAllOthers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUseDaysOfWeekForAllOthers.Name = "btnUseDaysOfWeekForAllOthers";
            this.btnUseDaysOfWeekForAllOthers.Size = new System.Drawing.Size(175, 20);
            this.btnUseDaysOfWeekForAllOthers.Text = "Werte für alle Tage übernehmen";
            this.btnUseDaysOfWeekForAllOthers.ToolTipText = "Werte für alle Tage übernehmen";
            this.btnUseDaysOfWeekForAllOthers.Click += new System.EventHandler(this.UseDaysOfWeekForAllOthers);
            // 
            // btnCopyWeek
            // 
            this.btnCopyWeek.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.btnCopyWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyWeek.Name = "btnCopyWeek";
            this.btnCopyWeek.Size = new System.Drawing.Size(123, 20);
            this.btnCopyWeek.Text = "Werte kopieren";
            this.btnCopyWeek.ToolTipText = "Werte kopieren";
            this.btnCopyWeek.Click += new System.EventHandler(this.btnCopyWeek_Click);
            // 
            // btnPasteWeek
            // 
            this.btnPasteWeek.Image = global::BravoMex.PV.Desktop.WinForms.Images.einfuegen;
            this.btnPasteWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPasteWeek.Name = "btnPasteWeek";
            this.btnPasteWeek.Size = new System.Drawing.Size(123, 20);
            this.btnPasteWeek.Text = "Werte einfügen";
            this.btnPasteWeek.ToolTipText = "Werte einfügen";
            this.btnPasteWeek.Click += new System.EventHandler(this.btnPasteWeek_Click);
            // 
            // gbElektroAuto
            // 
            this.gbElektroAuto.Controls.Add(this.tableLayoutPanelDetailsCar);
            this.gbElektroAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbElektroAuto.Location = new System.Drawing.Point(13, 143);
            this.gbElektroAuto.Name = "gBoxElecticCar";
            this.gbElektroAuto.Size = new System.Drawing.Size(427, 244);
            this.gbElektroAuto.TabIndex = 1;
            this.gbElektroAuto.TabStop = false;
            this.gbElektroAuto.Text = "Elektro Pkw";
            // 
            // tableLayoutPanelDetailsCar
            // 
            this.tableLayoutPanelDetailsCar.ColumnCount = 4;
            this.tableLayoutPanelDetailsCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelDetailsCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDetailsCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelDetailsCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblRange, 1, 0);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblBattery, 1, 1);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.labelRangeValue, 2, 0);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblBatteryValue, 2, 1);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblConsumption, 1, 2);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblConsumptionValue, 2, 2);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblSeats, 1, 3);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblMotorPower, 1, 4);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblSeatsValue, 2, 3);
            this.tableLayoutPanelDetailsCar.Controls.Add(this.lblMotorPowerValue, 2, 4);
            this.tableLayoutPanelDetailsCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDetailsCar.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelDetailsCar.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanelDetailsCar.Name = "tableLayoutPanelDetailsCar";
            this.tableLayoutPanelDetailsCar.RowCount = 6;
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDetailsCar.Size = new System.Drawing.Size(421, 225);
            this.tableLayoutPanelDetailsCar.TabIndex = 2;
            // 
            // lblRange
            // 
            this.lblRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRange.AutoSize = true;
            this.lblRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRange.Location = new System.Drawing.Point(13, 8);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(133, 13);
            this.lblRange.TabIndex = 3;
            this.lblRange.Text = "xxx";
            // 
            // lblBattery
            // 
            this.lblBattery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBattery.AutoSize = true;
            this.lblBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBattery.Location = new System.Drawing.Point(13, 38);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(94, 13);
            this.lblBattery.TabIndex = 6;
            this.lblBattery.Text = "Akkukapazität";
            // 
            // labelRangeValue
            // 
            this.labelRangeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRangeValue.AutoSize = true;
            this.tableLayoutPanelDetailsCar.SetColumnSpan(this.labelRangeValue, 2);
            this.labelRangeValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelRangeValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRangeValue.Location = new System.Drawing.Point(218, 8);
            this.labelRangeValue.Name = "labelRangeValue";
            this.labelRangeValue.Size = new System.Drawing.Size(21, 13);
            this.labelRangeValue.TabIndex = 5;
            this.labelRangeValue.Text = "xxx";
            // 
            // lblBatteryValue
            // 
            this.lblBatteryValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBatteryValue.AutoSize = true;
            this.tableLayoutPanelDetailsCar.SetColumnSpan(this.lblBatteryValue, 2);
            this.lblBatteryValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBatteryValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBatteryValue.Location = new System.Drawing.Point(218, 38);
            this.lblBatteryValue.Name = "lblBatteryValue";
            this.lblBatteryValue.Size = new System.Drawing.Size(30, 13);
            this.lblBatteryValue.TabIndex = 8;
            this.lblBatteryValue.Text = "xxx";
            // 
            // lblConsumption
            // 
            this.lblConsumption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConsumption.AutoSize = true;
            this.lblConsumption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConsumption.Location = new System.Drawing.Point(13, 68);
            this.lblConsumption.Name = "lblConsumption";
            this.lblConsumption.Size = new System.Drawing.Size(170, 13);
            this.lblConsumption.TabIndex = 6;
            this.lblConsumption.Text = "Verbrauch Angabe (berechnet)";
            // 
            // lblConsumptionValue
            // 
            this.lblConsumptionValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConsumptionValue.AutoSize = true;
            this.tableLayoutPanelDetailsCar.SetColumnSpan(this.lblConsumptionValue, 2);
            this.lblConsumptionValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblConsumptionValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConsumptionValue.Location = new System.Drawing.Point(218, 68);
            this.lblConsumptionValue.Name = "lblConsumptionValue";
            this.lblConsumptionValue.Size = new System.Drawing.Size(151, 13);
            this.lblConsumptionValue.TabIndex = 8;
            this.lblConsumptionValue.Text = "xxx (xxx: x.x kWh/100km)";
            // 
            // lblSeats
            // 
            this.lblSeats.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeats.AutoSize = true;
            this.lblSeats.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSeats.Location = new System.Drawing.Point(13, 98);
            this.lblSeats.Name = "lblSeats";
            this.lblSeats.Size = new System.Drawing.Size(102, 13);
            this.lblSeats.TabIndex = 6;
            this.lblSeats.Text = "Anzahl verfügbarer Sitze";
            // 
            // lblMotorPower
            // 
            this.lblMotorPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorPower.AutoSize = true;
            this.lblMotorPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorPower.Location = new System.Drawing.Point(13, 128);
            this.lblMotorPower.Name = "lblMotorPower";
            this.lblMotorPower.Size = new System.Drawing.Size(85, 13);
            this.lblMotorPower.TabIndex = 6;
            this.lblMotorPower.Text = "Motorleistungscurve";
            // 
            // lblSeatsValue
            // 
            this.lblSeatsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeatsValue.AutoSize = true;
            this.tableLayoutPanelDetailsCar.SetColumnSpan(this.lblSeatsValue, 2);
            this.lblSeatsValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSeatsValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSeatsValue.Location = new System.Drawing.Point(218, 98);
            this.lblSeatsValue.Name = "lblSeatsValue";
            this.lblSeatsValue.Size = new System.Drawing.Size(42, 13);
            this.lblSeatsValue.TabIndex = 8;
            this.lblSeatsValue.Text = "xxx ";
            // 
            // lblMotorPowerValue
            // 
            this.lblMotorPowerValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorPowerValue.AutoSize = true;
            this.tableLayoutPanelDetailsCar.SetColumnSpan(this.lblMotorPowerValue, 2);
            this.lblMotorPowerValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMotorPowerValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorPowerValue.Location = new System.Drawing.Point(218, 128);
            this.lblMotorPowerValue.Name = "lblMotorPowerValue";
            this.lblMotorPowerValue.Size = new System.Drawing.Size(46, 13);
            this.lblMotorPowerValue.TabIndex = 8;
            this.lblMotorPowerValue.Text = "xxx kW";
            // 
            // ucElektroAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(1000, 760);
            this.Controls.Add(this.mainTablelayoutPanel);
            this.Name = "ucElektroAuto";
            this.Size = new System.Drawing.Size(1154, 853);
            this.Tag = "2.5.2.1";
            this.mainTablelayoutPanel.ResumeLayout(false);
            this.gBoxFahrzeug.ResumeLayout(false);
            this.splitContainerContent.Panel1.ResumeLayout(false);
            this.splitContainerContent.Panel2.ResumeLayout(false);
            this.splitContainerContent.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContent)).EndInit();
            this.splitContainerContent.ResumeLayout(false);
            this.treeviewContextMenu.ResumeLayout(false);
            this.panelToolStrip.ResumeLayout(false);
            this.tsToolStripNewOperation.ResumeLayout(false);
            this.tsToolStripNewOperation.PerformLayout();
            this.ReihenfolgeZusammenfassungPage_tlp.ResumeLayout(false);
            this.gBoxElectricCarAndStation.ResumeLayout(false);
            this.tableLayoutPanelDbFastSelection.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCars)).EndInit();
            this.gbLadeStation.ResumeLayout(false);
            this.tableLayoutPanelDetailsCarAndStation.ResumeLayout(false);
            this.tableLayoutPanelDetailsCarAndStation.PerformLayout();
            this.panelErlaubteEL.ResumeLayout(false);
            this.panelErlaubteEL.PerformLayout();
            this.panel_auto_phase_change.ResumeLayout(false);
            this.panel_auto_phase_change.PerformLayout();
            this.gbUsage.ResumeLayout(false);
            this.tableLayoutPanelCarAndStationConditions.ResumeLayout(false);
            this.tableLayoutPanelCarAndStationConditions.PerformLayout();
            this.panelDesiredRangePerWeekAndCar.ResumeLayout(false);
            this.panelDesiredRangePerWeekAndCar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDesiredRangePerWeekAndCar)).EndInit();
            this.tabControlAvailability.ResumeLayout(false);
            this.tabPageMonday.ResumeLayout(false);
            this.panelDgvAvailability.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailability)).EndInit();
            this.flowLayoutPanelButtonsAvailability.ResumeLayout(false);
            this.flowLayoutPanelButtonsAvailability.PerformLayout();
            this.gbElektroAuto.ResumeLayout(false);
            this.tableLayoutPanelDetailsCar.ResumeLayout(false);
            this.tableLayoutPanelDetailsCar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTablelayoutPanel;
        private QuareTix.Common.Forms.AlsavexGroupBox gBoxFahrzeug;
        private QuareTix.Common.Forms.AlsavexGroupBox gBoxElectricCarAndStation;
        private QuareTix.Common.Forms.AlsavexGroupBox gbElektroAuto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetailsCarAndStation;
        private System.Windows.Forms.Label lblActualLadeleistung;
        private System.Windows.Forms.Label lblWechselwirkung;
        private System.Windows.Forms.Label lblBattery;
        private System.Windows.Forms.Label lblLadetechnik;
        private System.Windows.Forms.Label lblConsumption;
        private System.Windows.Forms.Panel panelErlaubteEL;
        private System.Windows.Forms.RadioButton rbNotPossible;
        private System.Windows.Forms.RadioButton rbPossible;
        private System.Windows.Forms.Panel panel_auto_phase_change;
        private System.Windows.Forms.RadioButton rbAutoPhaseChangeNo;
        private System.Windows.Forms.RadioButton rbAutoPhaseChangeYes;
        private System.Windows.Forms.ComboBox cmbLademodusDataSource;
        private System.Windows.Forms.Label lblSeats;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label labelRangeValue;
        private System.Windows.Forms.Label lblBatteryValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetailsCar;
        private System.Windows.Forms.Label lblConsumptionValue;
        private System.Windows.Forms.Label lblSeatsValue;
        private System.Windows.Forms.Label lblMotorPower;
        private System.Windows.Forms.Label lblMotorPowerValue;
        private QuareTix.Common.Forms.AlsavexGroupBox gbLadeStation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCarAndStationConditions;
        private System.Windows.Forms.DataGridView dgvAvailability;
        private System.Windows.Forms.Label lblWantedRange;
        private System.Windows.Forms.Panel panelDgvAvailability;
        private System.Windows.Forms.Panel panelDesiredRangePerWeekAndCar;
        private System.Windows.Forms.Label labelVehiclesPerDayDesiredRange;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.Label lblUnitValueSelectedMileAge2;
        private QuareTix.Common.Forms.AlsavexNumericEditor nudDesiredRangePerWeekAndCar;
        private System.Windows.Forms.SplitContainer splitContainerContent;
        private System.Windows.Forms.TableLayoutPanel ReihenfolgeZusammenfassungPage_tlp;
        private System.Windows.Forms.TreeView carsTreeView;
        private System.Windows.Forms.Panel panelToolStrip;
        private System.Windows.Forms.ToolStrip tsToolStripNewOperation;
        private System.Windows.Forms.ToolStripButton BtnNew;
        private System.Windows.Forms.ToolStripButton BtnCopy;
        private System.Windows.Forms.ToolStripButton BtnDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BtnCopyAllFromCurrentCar;
        private System.Windows.Forms.ToolStripButton BtnCopyFromCurrentCar;
        private System.Windows.Forms.ToolStripButton BtnPasteToCurrentCar;
        private System.Windows.Forms.TabControl tabControlAvailability;
        private System.Windows.Forms.TabPage tabPageMonday;
        private System.Windows.Forms.TabPage tabPageTuesday;
        private System.Windows.Forms.TabPage tabPageWednesday;
        private System.Windows.Forms.TabPage tabPageThursday;
        private System.Windows.Forms.TabPage tabPageFriday;
        private System.Windows.Forms.TabPage tabPageSaturday;
        private System.Windows.Forms.TabPage tabPageSunday;
        private System.Windows.Forms.ContextMenuStrip treeviewContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CtsNew;
        private System.Windows.Forms.ToolStripMenuItem CtsDuplicate;
        private System.Windows.Forms.ToolStripMenuItem CtsDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem CtsCopyAllFromCurrentCar;
        private System.Windows.Forms.ToolStripMenuItem CtsCopyFromCurrentCar;
        private System.Windows.Forms.ToolStripMenuItem CtsPasteToCurrentCar;
        private QuareTix.Common.Forms.AlsavexGroupBox gbUsage;
        private System.Windows.Forms.ToolStrip flowLayoutPanelButtonsAvailability;
        private System.Windows.Forms.ToolStripButton btnSelectAll;
        private System.Windows.Forms.ToolStripButton btnUseDaysOfWeekForAllOthers;
        private System.Windows.Forms.ToolStripButton btnCopyWeek;
        private System.Windows.Forms.ToolStripButton btnPasteWeek;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanelDbFastSelection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelFastSelection;
        private System.Windows.Forms.ToolStripButton BtnRename;
        private System.Windows.Forms.ToolStripMenuItem CtsBtnRename;
        private System.Windows.Forms.Label LabelAnzahlFahrzeuge;
        private QuareTix.Common.Forms.AlsavexNumericEditor nudNumberOfCars;
        private System.Windows.Forms.Label lblAutomatischePhaseumschaltung;
        private System.Windows.Forms.Label lblEntladeleistung;
        private System.Windows.Forms.Label lblMaxDischargePower;
        private System.Windows.Forms.Label lblEntladen;
        private System.Windows.Forms.Label lblLadetechnikValue;
        private System.Windows.Forms.Label lblLademodus;
        private System.Windows.Forms.Label lblUseTimeAtPV;
        private System.Windows.Forms.Label lblMileageOfElectricCarsPerYear;
        private System.Windows.Forms.Label lblMileageOfElectricCarsPerYearValue;
        private System.Windows.Forms.Label lblNumberOfDaysPerWeekPerVehicle;
    }
}

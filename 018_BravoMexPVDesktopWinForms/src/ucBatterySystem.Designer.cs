namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucBatterySystem
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBatterySystem));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.alsavexGroupBox1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewSelectBatterySystemController = new System.Windows.Forms.TreeView();
            this.contextMenuStripSelectComponent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kontextMenuStripNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.kontextMenuStripUmbenennen = new System.Windows.Forms.ToolStripMenuItem();
            this.kontextMenuStripDuplizieren = new System.Windows.Forms.ToolStripMenuItem();
            this.kontextMenuStripLoesschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.kontextMenuStripBSFuerAlle = new System.Windows.Forms.ToolStripMenuItem();
            this.kontextMenuStripBSKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.kontextMenuStripBSEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonKopie = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonApplyForAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.alsavexGroupBoxInformation = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextAnschlussleistung = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxConsumptionMaxMin = new System.Windows.Forms.PictureBox();
            this.labelTextWertAnschlussleistung = new System.Windows.Forms.Label();
            this.labelTextBatterieenergieC10 = new System.Windows.Forms.Label();
            this.labelTextWertBatterieenergieC10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBoxLadePeakLoad = new System.Windows.Forms.PictureBox();
            this.alsavexGroupBoxComponentSelection = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelComponenteSelection = new System.Windows.Forms.Panel();
            this.labelTextAnzahlBatterieSysteme = new System.Windows.Forms.Label();
            this.numericUpDownAnzahlbatteriesysteme = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.alsavexGroupBoxBatterie = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.panelBatterie = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelValueTyp = new System.Windows.Forms.Label();
            this.panelBatterieInfo = new System.Windows.Forms.Panel();
            this.labelTextBatterie = new System.Windows.Forms.Label();
            this.pictureBoxDataSheet = new System.Windows.Forms.PictureBox();
            this.labelTextSpannung = new System.Windows.Forms.Label();
            this.labelTextAnzahlBatterien = new System.Windows.Forms.Label();
            this.labelValueAnzahlBatterien = new System.Windows.Forms.Label();
            this.labelTextBatteriespannung = new System.Windows.Forms.Label();
            this.labelTextBatterievoltage = new System.Windows.Forms.Label();
            this.labelTextBatteriekapazitaetC10 = new System.Windows.Forms.Label();
            this.labelValueBatterieKapazität = new System.Windows.Forms.Label();
            this.labelTextName = new System.Windows.Forms.Label();
            this.labelTextNennspannung = new System.Windows.Forms.Label();
            this.labelTextTyp = new System.Windows.Forms.Label();
            this.alsavexGroupBox5 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.panelSystemController = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextNennleistung = new System.Windows.Forms.Label();
            this.pictureBoxBatSysConToolTip = new System.Windows.Forms.PictureBox();
            this.labelTextLadeleistung = new System.Windows.Forms.Label();
            this.labelTextEntladeleistung = new System.Windows.Forms.Label();
            this.labelTextMinSOC = new System.Windows.Forms.Label();
            this.labelTextMaxSOC = new System.Windows.Forms.Label();
            this.labelTextSOCmin = new System.Windows.Forms.Label();
            this.labelTextMaxSocValue = new System.Windows.Forms.Label();
            this.labelValueNennleistung = new System.Windows.Forms.Label();
            this.labelValueLadeleistung = new System.Windows.Forms.Label();
            this.labelValueEntladeleistung = new System.Windows.Forms.Label();
            this.labelTextArtDerKopplung = new System.Windows.Forms.Label();
            this.labelBatSystemKopplung = new System.Windows.Forms.Label();
            this.labelTextAngeschlossenAnWR = new System.Windows.Forms.Label();
            this.comboBoxBatSystemConnection = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonZeitsteuerung = new System.Windows.Forms.Button();
            this.labelAktivInaktiv = new System.Windows.Forms.Label();
            this.labelTextZeitsteuerung = new System.Windows.Forms.Label();
            this.toolBarButtonNeu = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonKopie = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolBarErrorSolutionButton = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.alsavexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripSelectComponent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.alsavexGroupBoxInformation.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConsumptionMaxMin)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLadePeakLoad)).BeginInit();
            this.alsavexGroupBoxComponentSelection.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzahlbatteriesysteme)).BeginInit();
            this.alsavexGroupBoxBatterie.SuspendLayout();
            this.panelBatterie.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panelBatterieInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDataSheet)).BeginInit();
            this.alsavexGroupBox5.SuspendLayout();
            this.panelSystemController.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatSysConToolTip)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Controls.Add(this.alsavexGroupBox1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1277, 807);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // alsavexGroupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.alsavexGroupBox1, 3);
            this.alsavexGroupBox1.Controls.Add(this.splitContainer1);
            this.alsavexGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBox1.Location = new System.Drawing.Point(13, 53);
            this.alsavexGroupBox1.Name = "alsavexGroupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.alsavexGroupBox1, 4);
            this.alsavexGroupBox1.Size = new System.Drawing.Size(1250, 751);
            this.alsavexGroupBox1.TabIndex = 29;
            this.alsavexGroupBox1.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSelectBatterySystemController);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(1244, 732);
            this.splitContainer1.SplitterDistance = 247;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewSelectBatterySystemController
            // 
            this.treeViewSelectBatterySystemController.ContextMenuStrip = this.contextMenuStripSelectComponent;
            this.treeViewSelectBatterySystemController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSelectBatterySystemController.FullRowSelect = true;
            this.treeViewSelectBatterySystemController.HideSelection = false;
            this.treeViewSelectBatterySystemController.Indent = 20;
            this.treeViewSelectBatterySystemController.ItemHeight = 20;
            this.treeViewSelectBatterySystemController.Location = new System.Drawing.Point(0, 32);
            this.treeViewSelectBatterySystemController.Name = "treeViewSelectBatterySystemController";
            this.treeViewSelectBatterySystemController.Size = new System.Drawing.Size(247, 700);
            this.treeViewSelectBatterySystemController.TabIndex = 5;
            this.treeViewSelectBatterySystemController.TabStop = false;
            // 
            // contextMenuStripSelectComponent
            // 
            this.contextMenuStripSelectComponent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kontextMenuStripNeu,
            this.kontextMenuStripUmbenennen,
            this.kontextMenuStripDuplizieren,
            this.kontextMenuStripLoesschen,
            this.toolStripMenuItem3,
            this.kontextMenuStripBSFuerAlle,
            this.kontextMenuStripBSKopieren,
            this.kontextMenuStripBSEinfuegen});
            this.contextMenuStripSelectComponent.Name = "kontextMenuStripController";
            this.contextMenuStripSelectComponent.Size = new System.Drawing.Size(209, 164);
            // 
            // kontextMenuStripNeu
            // 
            this.kontextMenuStripNeu.Image = global::BravoMex.PV.Desktop.WinForms.Images.neu;
            this.kontextMenuStripNeu.Name = "kontextMenuStripNeu";
            this.kontextMenuStripNeu.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripNeu.Text = "Neue";
            this.kontextMenuStripNeu.Click += new System.EventHandler(this.kontextMenuStripNeu_Click);
            // 
            // kontextMenuStripUmbenennen
            // 
            this.kontextMenuStripUmbenennen.Image = global::BravoMex.PV.Desktop.WinForms.Images.bearbeiten;
            this.kontextMenuStripUmbenennen.Name = "kontextMenuStripUmbenennen";
            this.kontextMenuStripUmbenennen.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripUmbenennen.Text = "Umbenennen";
            this.kontextMenuStripUmbenennen.Click += new System.EventHandler(this.kontextMenuStripUmbenennen_Click);
            // 
            // kontextMenuStripDuplizieren
            // 
            this.kontextMenuStripDuplizieren.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.kontextMenuStripDuplizieren.Name = "kontextMenuStripDuplizieren";
            this.kontextMenuStripDuplizieren.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripDuplizieren.Text = "Duplizieren";
            this.kontextMenuStripDuplizieren.Click += new System.EventHandler(this.kontextMenuStripDuplizieren_Click);
            // 
            // kontextMenuStripLoesschen
            // 
            this.kontextMenuStripLoesschen.Image = global::BravoMex.PV.Desktop.WinForms.Images.loeschen;
            this.kontextMenuStripLoesschen.Name = "kontextMenuStripLoesschen";
            this.kontextMenuStripLoesschen.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripLoesschen.Text = "Löschen";
            this.kontextMenuStripLoesschen.Click += new System.EventHandler(this.kontextMenuStripLoesschen_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(205, 6);
            // 
            // kontextMenuStripBSFuerAlle
            // 
            this.kontextMenuStripBSFuerAlle.Image = global::BravoMex.PV.Desktop.WinForms.Images.batteriewechelrichterFuerAlleUebernehmen;
            this.kontextMenuStripBSFuerAlle.Name = "kontextMenuStripBSFuerAlle";
            this.kontextMenuStripBSFuerAlle.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripBSFuerAlle.Text = "Batteriewechselrichter für alle übernehmen";
            this.kontextMenuStripBSFuerAlle.Click += new System.EventHandler(this.kontextMenuStripBSFuerAlle_Click);
            // 
            // kontextMenuStripBSKopieren
            // 
            this.kontextMenuStripBSKopieren.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.kontextMenuStripBSKopieren.Name = "kontextMenuStripBSKopieren";
            this.kontextMenuStripBSKopieren.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripBSKopieren.Text = "Batteriewechselrichter kopieren";
            this.kontextMenuStripBSKopieren.Click += new System.EventHandler(this.kontextMenuStripBSKopieren_Click);
            // 
            // kontextMenuStripBSEinfuegen
            // 
            this.kontextMenuStripBSEinfuegen.Image = global::BravoMex.PV.Desktop.WinForms.Images.einfuegen;
            this.kontextMenuStripBSEinfuegen.Name = "kontextMenuStripBSEinfuegen";
            this.kontextMenuStripBSEinfuegen.Size = new System.Drawing.Size(208, 22);
            this.kontextMenuStripBSEinfuegen.Text = "Batteriewechselrichter einfügen";
            this.kontextMenuStripBSEinfuegen.Click += new System.EventHandler(this.kontextMenuStripBSEinfuegen_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.toolBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(247, 32);
            this.panel1.TabIndex = 4;
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.BackColor = System.Drawing.Color.White;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNeu,
            this.toolStripButtonRename,
            this.toolStripButtonKopie,
            this.toolStripButtonLoeschen,
            this.toolStripSeparator2,
            this.toolStripButtonApplyForAll,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.Size = new System.Drawing.Size(247, 23);
            this.toolBar.TabIndex = 0;
            this.toolBar.TabStop = true;
            this.toolBar.Text = "Leiste 1";
            // 
            // toolStripButtonNeu
            // 
            this.toolStripButtonNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNeu.Image = global::BravoMex.PV.Desktop.WinForms.Images.neu;
            this.toolStripButtonNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNeu.Name = "toolStripButtonNeu";
            this.toolStripButtonNeu.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonNeu.Text = "Neue";
            this.toolStripButtonNeu.ToolTipText = "Neue";
            this.toolStripButtonNeu.Click += new System.EventHandler(this.toolStripButtonController_Click);
            // 
            // toolStripButtonRename
            // 
            this.toolStripButtonRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRename.Image = global::BravoMex.PV.Desktop.WinForms.Images.bearbeiten;
            this.toolStripButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRename.Name = "toolStripButtonRename";
            this.toolStripButtonRename.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonRename.Text = "Umbenennen";
            this.toolStripButtonRename.Click += new System.EventHandler(this.toolStripButtonRename_Click);
            // 
            // toolStripButtonKopie
            // 
            this.toolStripButtonKopie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonKopie.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.toolStripButtonKopie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonKopie.Name = "toolStripButtonKopie";
            this.toolStripButtonKopie.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonKopie.Text = "Kopie";
            this.toolStripButtonKopie.ToolTipText = "Kopie";
            this.toolStripButtonKopie.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // toolStripButtonLoeschen
            // 
            this.toolStripButtonLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoeschen.Image = global::BravoMex.PV.Desktop.WinForms.Images.loeschen;
            this.toolStripButtonLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoeschen.Name = "toolStripButtonLoeschen";
            this.toolStripButtonLoeschen.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonLoeschen.Text = "Löschen";
            this.toolStripButtonLoeschen.ToolTipText = "Löschen";
            this.toolStripButtonLoeschen.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButtonApplyForAll
            // 
            this.toolStripButtonApplyForAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonApplyForAll.Image = global::BravoMex.PV.Desktop.WinForms.Images.batteriewechelrichterFuerAlleUebernehmen;
            this.toolStripButtonApplyForAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApplyForAll.Name = "toolStripButtonApplyForAll";
            this.toolStripButtonApplyForAll.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonApplyForAll.Text = "Für alle übernehmen";
            this.toolStripButtonApplyForAll.ToolTipText = "Für alle übernehmen";
            this.toolStripButtonApplyForAll.Click += new System.EventHandler(this.toolStripButtonApplyForAll_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonCopy.Text = "Werte kopieren";
            this.toolStripButtonCopy.ToolTipText = "Werte kopieren";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click_1);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.Image = global::BravoMex.PV.Desktop.WinForms.Images.einfuegen;
            this.toolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonPaste.Text = "Werte einfügen";
            this.toolStripButtonPaste.ToolTipText = "Werte einfügen";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.alsavexGroupBoxInformation, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.alsavexGroupBoxComponentSelection, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.alsavexGroupBoxBatterie, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.alsavexGroupBox5, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(993, 732);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // alsavexGroupBoxInformation
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.alsavexGroupBoxInformation, 2);
            this.alsavexGroupBoxInformation.Controls.Add(this.tableLayoutPanel4);
            this.alsavexGroupBoxInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxInformation.Location = new System.Drawing.Point(3, 423);
            this.alsavexGroupBoxInformation.Name = "alsavexGroupBoxInformation";
            this.alsavexGroupBoxInformation.Size = new System.Drawing.Size(987, 224);
            this.alsavexGroupBoxInformation.TabIndex = 28;
            this.alsavexGroupBoxInformation.TabStop = false;
            this.alsavexGroupBoxInformation.Text = "Batterie-Solarstromanlage";
            this.alsavexGroupBoxInformation.Resize += new System.EventHandler(this.drawOptimizedSystemCalculationResult);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel4.Controls.Add(this.labelTextAnschlussleistung, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel2, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelTextWertAnschlussleistung, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTextBatterieenergieC10, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelTextWertBatterieenergieC10, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(981, 205);
            this.tableLayoutPanel4.TabIndex = 13;
            // 
            // labelTextAnschlussleistung
            // 
            this.labelTextAnschlussleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAnschlussleistung.AutoSize = true;
            this.labelTextAnschlussleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextAnschlussleistung.Location = new System.Drawing.Point(13, 44);
            this.labelTextAnschlussleistung.Name = "labelTextAnschlussleistung";
            this.labelTextAnschlussleistung.Size = new System.Drawing.Size(91, 13);
            this.labelTextAnschlussleistung.TabIndex = 8;
            this.labelTextAnschlussleistung.Text = "Anschlussleistung:";
            // 
            // panel2
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.pictureBoxConsumptionMaxMin);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(250, 105);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 97);
            this.panel2.TabIndex = 0;
            // 
            // pictureBoxConsumptionMaxMin
            // 
            this.pictureBoxConsumptionMaxMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxConsumptionMaxMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxConsumptionMaxMin.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxConsumptionMaxMin.Name = "pictureBoxConsumptionMaxMin";
            this.pictureBoxConsumptionMaxMin.Size = new System.Drawing.Size(728, 97);
            this.pictureBoxConsumptionMaxMin.TabIndex = 0;
            this.pictureBoxConsumptionMaxMin.TabStop = false;
            // 
            // labelTextWertAnschlussleistung
            // 
            this.labelTextWertAnschlussleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextWertAnschlussleistung.AutoSize = true;
            this.labelTextWertAnschlussleistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextWertAnschlussleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextWertAnschlussleistung.Location = new System.Drawing.Point(155, 44);
            this.labelTextWertAnschlussleistung.Name = "labelTextWertAnschlussleistung";
            this.labelTextWertAnschlussleistung.Size = new System.Drawing.Size(30, 13);
            this.labelTextWertAnschlussleistung.TabIndex = 9;
            this.labelTextWertAnschlussleistung.Text = "Wert:";
            // 
            // labelTextBatterieenergieC10
            // 
            this.labelTextBatterieenergieC10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBatterieenergieC10.AutoSize = true;
            this.labelTextBatterieenergieC10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextBatterieenergieC10.Location = new System.Drawing.Point(13, 140);
            this.labelTextBatterieenergieC10.Name = "labelTextBatterieenergieC10";
            this.labelTextBatterieenergieC10.Size = new System.Drawing.Size(135, 26);
            this.labelTextBatterieenergieC10.TabIndex = 11;
            this.labelTextBatterieenergieC10.Text = "Nutzb. Batterieenergie C10:";
            // 
            // labelTextWertBatterieenergieC10
            // 
            this.labelTextWertBatterieenergieC10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextWertBatterieenergieC10.AutoSize = true;
            this.labelTextWertBatterieenergieC10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextWertBatterieenergieC10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextWertBatterieenergieC10.Location = new System.Drawing.Point(155, 147);
            this.labelTextWertBatterieenergieC10.Name = "labelTextWertBatterieenergieC10";
            this.labelTextWertBatterieenergieC10.Size = new System.Drawing.Size(30, 13);
            this.labelTextWertBatterieenergieC10.TabIndex = 12;
            this.labelTextWertBatterieenergieC10.Text = "Wert:";
            // 
            // panel3
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panel3, 3);
            this.panel3.Controls.Add(this.pictureBoxLadePeakLoad);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(250, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(728, 96);
            this.panel3.TabIndex = 13;
            // 
            // pictureBoxLadePeakLoad
            // 
            this.pictureBoxLadePeakLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLadePeakLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxLadePeakLoad.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLadePeakLoad.Name = "pictureBoxLadePeakLoad";
            this.pictureBoxLadePeakLoad.Size = new System.Drawing.Size(728, 96);
            this.pictureBoxLadePeakLoad.TabIndex = 0;
            this.pictureBoxLadePeakLoad.TabStop = false;
            // 
            // alsavexGroupBoxComponentSelection
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.alsavexGroupBoxComponentSelection, 2);
            this.alsavexGroupBoxComponentSelection.Controls.Add(this.tableLayoutPanel3);
            this.alsavexGroupBoxComponentSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxComponentSelection.Location = new System.Drawing.Point(3, 3);
            this.alsavexGroupBoxComponentSelection.Name = "alsavexGroupBoxComponentSelection";
            this.alsavexGroupBoxComponentSelection.Size = new System.Drawing.Size(987, 144);
            this.alsavexGroupBoxComponentSelection.TabIndex = 27;
            this.alsavexGroupBoxComponentSelection.TabStop = false;
            this.alsavexGroupBoxComponentSelection.Text = "Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.52472F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.23765F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.23765F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel3.Controls.Add(this.panelComponenteSelection, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelTextAnzahlBatterieSysteme, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDownAnzahlbatteriesysteme, 5, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(981, 125);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panelComponenteSelection
            // 
            this.panelComponenteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComponenteSelection.Location = new System.Drawing.Point(10, 0);
            this.panelComponenteSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelComponenteSelection.Name = "panelComponenteSelection";
            this.tableLayoutPanel3.SetRowSpan(this.panelComponenteSelection, 3);
            this.panelComponenteSelection.Size = new System.Drawing.Size(479, 125);
            this.panelComponenteSelection.TabIndex = 0;
            // 
            // labelTextAnzahlBatterieSysteme
            // 
            this.labelTextAnzahlBatterieSysteme.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAnzahlBatterieSysteme.AutoSize = true;
            this.labelTextAnzahlBatterieSysteme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextAnzahlBatterieSysteme.Location = new System.Drawing.Point(512, 32);
            this.labelTextAnzahlBatterieSysteme.Name = "labelTextAnzahlBatterieSysteme";
            this.labelTextAnzahlBatterieSysteme.Size = new System.Drawing.Size(116, 13);
            this.labelTextAnzahlBatterieSysteme.TabIndex = 5;
            this.labelTextAnzahlBatterieSysteme.Text = "Anzahl Packs:";
            // 
            // numericUpDownAnzahlbatteriesysteme
            // 
            this.numericUpDownAnzahlbatteriesysteme.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownAnzahlbatteriesysteme.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownAnzahlbatteriesysteme.Location = new System.Drawing.Point(704, 31);
            this.numericUpDownAnzahlbatteriesysteme.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownAnzahlbatteriesysteme.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAnzahlbatteriesysteme.Name = "numericUpDownAnzahlbatteriesysteme";
            this.numericUpDownAnzahlbatteriesysteme.Size = new System.Drawing.Size(87, 16);
            this.numericUpDownAnzahlbatteriesysteme.TabIndex = 6;
            this.numericUpDownAnzahlbatteriesysteme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAnzahlbatteriesysteme.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAnzahlbatteriesysteme.ValueChanged += new System.EventHandler(this.numericUpDownBatteriesystem_ValueChanged);
            // 
            // alsavexGroupBoxBatterie
            // 
            this.alsavexGroupBoxBatterie.Controls.Add(this.panelBatterie);
            this.alsavexGroupBoxBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxBatterie.Location = new System.Drawing.Point(499, 153);
            this.alsavexGroupBoxBatterie.Name = "alsavexGroupBoxBatterie";
            this.alsavexGroupBoxBatterie.Size = new System.Drawing.Size(491, 264);
            this.alsavexGroupBoxBatterie.TabIndex = 12;
            this.alsavexGroupBoxBatterie.TabStop = false;
            this.alsavexGroupBoxBatterie.Text = "Batterie mit Batteriewechselrichter";
            // 
            // panelBatterie
            // 
            this.panelBatterie.Controls.Add(this.tableLayoutPanel5);
            this.panelBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatterie.Location = new System.Drawing.Point(3, 16);
            this.panelBatterie.Name = "panelBatterie";
            this.panelBatterie.Size = new System.Drawing.Size(485, 245);
            this.panelBatterie.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel5.Controls.Add(this.labelValueTyp, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.panelBatterieInfo, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelTextSpannung, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelTextAnzahlBatterien, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelValueAnzahlBatterien, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelTextBatteriespannung, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelTextBatterievoltage, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelTextBatteriekapazitaetC10, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelValueBatterieKapazität, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelTextName, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelTextNennspannung, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelTextTyp, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanel5.MinimumSize = new System.Drawing.Size(0, 180);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(485, 245);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // labelValueTyp
            // 
            this.labelValueTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueTyp.AutoSize = true;
            this.labelValueTyp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueTyp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueTyp.Location = new System.Drawing.Point(209, 68);
            this.labelValueTyp.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelValueTyp.Name = "labelValueTyp";
            this.labelValueTyp.Size = new System.Drawing.Size(38, 13);
            this.labelValueTyp.TabIndex = 52;
            this.labelValueTyp.Text = "Typ";
            // 
            // panelBatterieInfo
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.panelBatterieInfo, 2);
            this.panelBatterieInfo.Controls.Add(this.labelTextBatterie);
            this.panelBatterieInfo.Controls.Add(this.pictureBoxDataSheet);
            this.panelBatterieInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatterieInfo.Location = new System.Drawing.Point(209, 3);
            this.panelBatterieInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelBatterieInfo.Name = "panelBatterieInfo";
            this.panelBatterieInfo.Size = new System.Drawing.Size(273, 27);
            this.panelBatterieInfo.TabIndex = 3;
            // 
            // labelTextBatterie
            // 
            this.labelTextBatterie.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBatterie.AutoSize = true;
            this.labelTextBatterie.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextBatterie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextBatterie.Location = new System.Drawing.Point(19, 7);
            this.labelTextBatterie.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelTextBatterie.Name = "labelTextBatterie";
            this.labelTextBatterie.Size = new System.Drawing.Size(28, 13);
            this.labelTextBatterie.TabIndex = 50;
            this.labelTextBatterie.Text = "-";
            // 
            // pictureBoxDataSheet
            // 
            this.pictureBoxDataSheet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxDataSheet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDataSheet.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxDataSheet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxDataSheet.Location = new System.Drawing.Point(1, 5);
            this.pictureBoxDataSheet.Name = "pictureBoxDataSheet";
            this.pictureBoxDataSheet.Size = new System.Drawing.Size(16, 17);
            this.pictureBoxDataSheet.TabIndex = 51;
            this.pictureBoxDataSheet.TabStop = false;
            this.pictureBoxDataSheet.Click += new System.EventHandler(this.pictureBoxDatenblatt_Click);
            // 
            // labelTextSpannung
            // 
            this.labelTextSpannung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextSpannung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextSpannung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextSpannung.Location = new System.Drawing.Point(209, 37);
            this.labelTextSpannung.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelTextSpannung.Name = "labelTextSpannung";
            this.labelTextSpannung.Size = new System.Drawing.Size(87, 15);
            this.labelTextSpannung.TabIndex = 52;
            this.labelTextSpannung.Text = "240 V";
            // 
            // labelTextAnzahlBatterien
            // 
            this.labelTextAnzahlBatterien.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAnzahlBatterien.AutoSize = true;
            this.labelTextAnzahlBatterien.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextAnzahlBatterien.Location = new System.Drawing.Point(13, 98);
            this.labelTextAnzahlBatterien.Name = "labelTextAnzahlBatterien";
            this.labelTextAnzahlBatterien.Size = new System.Drawing.Size(84, 13);
            this.labelTextAnzahlBatterien.TabIndex = 5;
            this.labelTextAnzahlBatterien.Text = "Anzahl Batterien:";
            // 
            // labelValueAnzahlBatterien
            // 
            this.labelValueAnzahlBatterien.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueAnzahlBatterien.AutoSize = true;
            this.labelValueAnzahlBatterien.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueAnzahlBatterien.Location = new System.Drawing.Point(209, 98);
            this.labelValueAnzahlBatterien.Name = "labelValueAnzahlBatterien";
            this.labelValueAnzahlBatterien.Size = new System.Drawing.Size(22, 13);
            this.labelValueAnzahlBatterien.TabIndex = 11;
            this.labelValueAnzahlBatterien.Text = "-";
            // 
            // labelTextBatteriespannung
            // 
            this.labelTextBatteriespannung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBatteriespannung.AutoSize = true;
            this.labelTextBatteriespannung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextBatteriespannung.Location = new System.Drawing.Point(13, 128);
            this.labelTextBatteriespannung.Name = "labelTextBatteriespannung";
            this.labelTextBatteriespannung.Size = new System.Drawing.Size(108, 13);
            this.labelTextBatteriespannung.TabIndex = 0;
            this.labelTextBatteriespannung.Text = "Batteriespannung:";
            // 
            // labelTextBatterievoltage
            // 
            this.labelTextBatterievoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBatterievoltage.AutoSize = true;
            this.labelTextBatterievoltage.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.labelTextBatterievoltage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextBatterievoltage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextBatterievoltage.Location = new System.Drawing.Point(209, 128);
            this.labelTextBatterievoltage.Margin = new System.Windows.Forms.Padding(3);
            this.labelTextBatterievoltage.Name = "labelTextBatterievoltage";
            this.labelTextBatterievoltage.Size = new System.Drawing.Size(13, 13);
            this.labelTextBatterievoltage.TabIndex = 10;
            this.labelTextBatterievoltage.Text = "-";
            this.labelTextBatterievoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTextBatteriekapazitaetC10
            // 
            this.labelTextBatteriekapazitaetC10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBatteriekapazitaetC10.AutoSize = true;
            this.labelTextBatteriekapazitaetC10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextBatteriekapazitaetC10.Location = new System.Drawing.Point(13, 158);
            this.labelTextBatteriekapazitaetC10.Name = "labelTextBatteriekapazitaetC10";
            this.labelTextBatteriekapazitaetC10.Size = new System.Drawing.Size(108, 13);
            this.labelTextBatteriekapazitaetC10.TabIndex = 9;
            this.labelTextBatteriekapazitaetC10.Text = "Batteriekapazität C10:";
            // 
            // labelValueBatterieKapazität
            // 
            this.labelValueBatterieKapazität.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueBatterieKapazität.AutoSize = true;
            this.labelValueBatterieKapazität.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.labelValueBatterieKapazität.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueBatterieKapazität.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueBatterieKapazität.Location = new System.Drawing.Point(209, 158);
            this.labelValueBatterieKapazität.Margin = new System.Windows.Forms.Padding(3);
            this.labelValueBatterieKapazität.Name = "labelValueBatterieKapazität";
            this.labelValueBatterieKapazität.Size = new System.Drawing.Size(13, 13);
            this.labelValueBatterieKapazität.TabIndex = 10;
            this.labelValueBatterieKapazität.Text = "-";
            this.labelValueBatterieKapazität.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTextName
            // 
            this.labelTextName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextName.AutoSize = true;
            this.labelTextName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextName.Location = new System.Drawing.Point(13, 8);
            this.labelTextName.Name = "labelTextName";
            this.labelTextName.Size = new System.Drawing.Size(35, 13);
            this.labelTextName.TabIndex = 12;
            this.labelTextName.Text = "Name";
            // 
            // labelTextNennspannung
            // 
            this.labelTextNennspannung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextNennspannung.AutoSize = true;
            this.labelTextNennspannung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextNennspannung.Location = new System.Drawing.Point(13, 38);
            this.labelTextNennspannung.Name = "labelTextNennspannung";
            this.labelTextNennspannung.Size = new System.Drawing.Size(80, 13);
            this.labelTextNennspannung.TabIndex = 13;
            this.labelTextNennspannung.Text = "Nennspannung:";
            // 
            // labelTextTyp
            // 
            this.labelTextTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextTyp.AutoSize = true;
            this.labelTextTyp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextTyp.Location = new System.Drawing.Point(13, 68);
            this.labelTextTyp.Name = "labelTextTyp";
            this.labelTextTyp.Size = new System.Drawing.Size(25, 13);
            this.labelTextTyp.TabIndex = 53;
            this.labelTextTyp.Text = "-";
            // 
            // alsavexGroupBox5
            // 
            this.alsavexGroupBox5.Controls.Add(this.panelSystemController);
            this.alsavexGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBox5.Location = new System.Drawing.Point(3, 153);
            this.alsavexGroupBox5.Name = "alsavexGroupBox5";
            this.alsavexGroupBox5.Size = new System.Drawing.Size(490, 264);
            this.alsavexGroupBox5.TabIndex = 1;
            this.alsavexGroupBox5.TabStop = false;
            this.alsavexGroupBox5.Text = "Steuerung";
            // 
            // panelSystemController
            // 
            this.panelSystemController.AutoScroll = true;
            this.panelSystemController.Controls.Add(this.tableLayoutPanel6);
            this.panelSystemController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSystemController.Location = new System.Drawing.Point(3, 16);
            this.panelSystemController.Name = "panelSystemController";
            this.panelSystemController.Size = new System.Drawing.Size(484, 245);
            this.panelSystemController.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.Controls.Add(this.labelTextNennleistung, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelTextLadeleistung, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelTextEntladeleistung, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelTextMinSOC, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.labelTextMaxSOC, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.labelTextSOCmin, 2, 5);
            this.tableLayoutPanel6.Controls.Add(this.labelTextMaxSocValue, 2, 6);
            this.tableLayoutPanel6.Controls.Add(this.labelValueNennleistung, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelValueLadeleistung, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelValueEntladeleistung, 2, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelTextArtDerKopplung, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelBatSystemKopplung, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelTextAngeschlossenAnWR, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.panel5, 2, 7);
            this.tableLayoutPanel6.Controls.Add(this.labelTextZeitsteuerung, 1, 7);
            this.tableLayoutPanel6.Controls.Add(this.panel6, 2, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanel6.MinimumSize = new System.Drawing.Size(0, 180);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 9;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(484, 245);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // labelTextNennleistung
            // 
            this.labelTextNennleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextNennleistung.AutoSize = true;
            this.labelTextNennleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextNennleistung.Location = new System.Drawing.Point(13, 68);
            this.labelTextNennleistung.Name = "labelTextNennleistung";
            this.labelTextNennleistung.Size = new System.Drawing.Size(69, 13);
            this.labelTextNennleistung.TabIndex = 0;
            this.labelTextNennleistung.Text = "Nennleistung:";
            // 
            // pictureBoxBatSysConToolTip
            // 
            this.pictureBoxBatSysConToolTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxBatSysConToolTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBatSysConToolTip.Image = global::BravoMex.PV.Desktop.WinForms.Images.help;
            this.pictureBoxBatSysConToolTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxBatSysConToolTip.Location = new System.Drawing.Point(235, 4);
            this.pictureBoxBatSysConToolTip.Name = "pictureBoxBatSysConToolTip";
            this.pictureBoxBatSysConToolTip.Size = new System.Drawing.Size(16, 17);
            this.pictureBoxBatSysConToolTip.TabIndex = 51;
            this.pictureBoxBatSysConToolTip.TabStop = false;
            // 
            // labelTextLadeleistung
            // 
            this.labelTextLadeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextLadeleistung.AutoSize = true;
            this.labelTextLadeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextLadeleistung.Location = new System.Drawing.Point(13, 98);
            this.labelTextLadeleistung.Name = "labelTextLadeleistung";
            this.labelTextLadeleistung.Size = new System.Drawing.Size(67, 13);
            this.labelTextLadeleistung.TabIndex = 3;
            this.labelTextLadeleistung.Text = "-";
            // 
            // labelTextEntladeleistung
            // 
            this.labelTextEntladeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextEntladeleistung.AutoSize = true;
            this.labelTextEntladeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextEntladeleistung.Location = new System.Drawing.Point(13, 128);
            this.labelTextEntladeleistung.Name = "labelTextEntladeleistung";
            this.labelTextEntladeleistung.Size = new System.Drawing.Size(79, 13);
            this.labelTextEntladeleistung.TabIndex = 6;
            this.labelTextEntladeleistung.Text = "-";
            // 
            // labelTextMinSOC
            // 
            this.labelTextMinSOC.AutoSize = true;
            this.labelTextMinSOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextMinSOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextMinSOC.Location = new System.Drawing.Point(13, 153);
            this.labelTextMinSOC.Margin = new System.Windows.Forms.Padding(3);
            this.labelTextMinSOC.Name = "labelTextMinSOC";
            this.labelTextMinSOC.Size = new System.Drawing.Size(206, 24);
            this.labelTextMinSOC.TabIndex = 10;
            this.labelTextMinSOC.Text = "Min. SOC ?:";
            this.labelTextMinSOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTextMaxSOC
            // 
            this.labelTextMaxSOC.AutoSize = true;
            this.labelTextMaxSOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextMaxSOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextMaxSOC.Location = new System.Drawing.Point(13, 183);
            this.labelTextMaxSOC.Margin = new System.Windows.Forms.Padding(3);
            this.labelTextMaxSOC.Name = "labelTextMaxSOC";
            this.labelTextMaxSOC.Size = new System.Drawing.Size(206, 24);
            this.labelTextMaxSOC.TabIndex = 12;
            this.labelTextMaxSOC.Text = "Max. SOC ?:";
            this.labelTextMaxSOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTextSOCmin
            // 
            this.labelTextSOCmin.AutoSize = true;
            this.labelTextSOCmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextSOCmin.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextSOCmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextSOCmin.Location = new System.Drawing.Point(225, 153);
            this.labelTextSOCmin.Margin = new System.Windows.Forms.Padding(3);
            this.labelTextSOCmin.Name = "labelTextSOCmin";
            this.labelTextSOCmin.Size = new System.Drawing.Size(206, 24);
            this.labelTextSOCmin.TabIndex = 11;
            this.labelTextSOCmin.Text = "-";
            this.labelTextSOCmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTextMaxSocValue
            // 
            this.labelTextMaxSocValue.AutoSize = true;
            this.labelTextMaxSocValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextMaxSocValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTextMaxSocValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextMaxSocValue.Location = new System.Drawing.Point(225, 183);
            this.labelTextMaxSocValue.Margin = new System.Windows.Forms.Padding(3);
            this.labelTextMaxSocValue.Name = "labelTextMaxSocValue";
            this.labelTextMaxSocValue.Size = new System.Drawing.Size(206, 24);
            this.labelTextMaxSocValue.TabIndex = 13;
            this.labelTextMaxSocValue.Text = "-";
            this.labelTextMaxSocValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelValueNennleistung
            // 
            this.labelValueNennleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueNennleistung.AutoSize = true;
            this.labelValueNennleistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueNennleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueNennleistung.Location = new System.Drawing.Point(225, 68);
            this.labelValueNennleistung.Name = "labelValueNennleistung";
            this.labelValueNennleistung.Size = new System.Drawing.Size(24, 13);
            this.labelValueNennleistung.TabIndex = 2;
            this.labelValueNennleistung.Text = "-";
            // 
            // labelValueLadeleistung
            // 
            this.labelValueLadeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueLadeleistung.AutoSize = true;
            this.labelValueLadeleistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueLadeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueLadeleistung.Location = new System.Drawing.Point(225, 98);
            this.labelValueLadeleistung.Name = "labelValueLadeleistung";
            this.labelValueLadeleistung.Size = new System.Drawing.Size(24, 13);
            this.labelValueLadeleistung.TabIndex = 5;
            this.labelValueLadeleistung.Text = "-";
            // 
            // labelValueEntladeleistung
            // 
            this.labelValueEntladeleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueEntladeleistung.AutoSize = true;
            this.labelValueEntladeleistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelValueEntladeleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueEntladeleistung.Location = new System.Drawing.Point(225, 128);
            this.labelValueEntladeleistung.Name = "labelValueEntladeleistung";
            this.labelValueEntladeleistung.Size = new System.Drawing.Size(24, 13);
            this.labelValueEntladeleistung.TabIndex = 8;
            this.labelValueEntladeleistung.Text = "-";
            // 
            // labelTextArtDerKopplung
            // 
            this.labelTextArtDerKopplung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextArtDerKopplung.AutoSize = true;
            this.labelTextArtDerKopplung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextArtDerKopplung.Location = new System.Drawing.Point(13, 8);
            this.labelTextArtDerKopplung.Name = "labelTextArtDerKopplung";
            this.labelTextArtDerKopplung.Size = new System.Drawing.Size(104, 13);
            this.labelTextArtDerKopplung.TabIndex = 0;
            this.labelTextArtDerKopplung.Text = "Art der Batterie-WR-Kopplung:";
            // 
            // labelBatSystemKopplung
            // 
            this.labelBatSystemKopplung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatSystemKopplung.AutoSize = true;
            this.labelBatSystemKopplung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatSystemKopplung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatSystemKopplung.Location = new System.Drawing.Point(225, 8);
            this.labelBatSystemKopplung.Name = "labelBatSystemKopplung";
            this.labelBatSystemKopplung.Size = new System.Drawing.Size(91, 13);
            this.labelBatSystemKopplung.TabIndex = 2;
            this.labelBatSystemKopplung.Text = "Kop";
            // 
            // labelTextAngeschlossenAnWR
            // 
            this.labelTextAngeschlossenAnWR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAngeschlossenAnWR.AutoSize = true;
            this.labelTextAngeschlossenAnWR.Location = new System.Drawing.Point(13, 38);
            this.labelTextAngeschlossenAnWR.Name = "labelTextAngeschlossenAnWR";
            this.labelTextAngeschlossenAnWR.Size = new System.Drawing.Size(134, 13);
            this.labelTextAngeschlossenAnWR.TabIndex = 14;
            this.labelTextAngeschlossenAnWR.Text = "Angeschlossen an WR:";
            // 
            // comboBoxBatSystemConnection
            // 
            this.comboBoxBatSystemConnection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxBatSystemConnection.FormattingEnabled = true;
            this.comboBoxBatSystemConnection.Location = new System.Drawing.Point(0, 1);
            this.comboBoxBatSystemConnection.Name = "comboBoxBatSystemConnection";
            this.comboBoxBatSystemConnection.Size = new System.Drawing.Size(229, 21);
            this.comboBoxBatSystemConnection.TabIndex = 15;
            this.comboBoxBatSystemConnection.SelectedIndexChanged += new System.EventHandler(this.comboBoxBatSystemConnection_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.panel5, 2);
            this.panel5.Controls.Add(this.buttonZeitsteuerung);
            this.panel5.Controls.Add(this.labelAktivInaktiv);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(222, 210);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(262, 30);
            this.panel5.TabIndex = 53;
            // 
            // buttonZeitsteuerung
            // 
            this.buttonZeitsteuerung.AutoSize = true;
            this.buttonZeitsteuerung.Image = global::BravoMex.PV.Desktop.WinForms.Images.bearbeiten;
            this.buttonZeitsteuerung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonZeitsteuerung.Location = new System.Drawing.Point(3, 3);
            this.buttonZeitsteuerung.Name = "buttonZeitsteuerung";
            this.buttonZeitsteuerung.Size = new System.Drawing.Size(121, 25);
            this.buttonZeitsteuerung.TabIndex = 54;
            this.buttonZeitsteuerung.Text = "Bearbeiten";
            this.buttonZeitsteuerung.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonZeitsteuerung.UseVisualStyleBackColor = true;
            this.buttonZeitsteuerung.Click += new System.EventHandler(this.buttonZeitsteuerung_Click);
            // 
            // labelAktivInaktiv
            // 
            this.labelAktivInaktiv.AutoSize = true;
            this.labelAktivInaktiv.Location = new System.Drawing.Point(130, 9);
            this.labelAktivInaktiv.Name = "labelAktivInaktiv";
            this.labelAktivInaktiv.Size = new System.Drawing.Size(36, 13);
            this.labelAktivInaktiv.TabIndex = 53;
            this.labelAktivInaktiv.Text = "Inaktiv";
            // 
            // labelTextZeitsteuerung
            // 
            this.labelTextZeitsteuerung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextZeitsteuerung.AutoSize = true;
            this.labelTextZeitsteuerung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTextZeitsteuerung.Location = new System.Drawing.Point(13, 218);
            this.labelTextZeitsteuerung.Name = "labelTextZeitsteuerung";
            this.labelTextZeitsteuerung.Size = new System.Drawing.Size(72, 13);
            this.labelTextZeitsteuerung.TabIndex = 3;
            this.labelTextZeitsteuerung.Text = "Laden/Boost:";
            // 
            // toolBarButtonNeu
            // 
            this.toolBarButtonNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarButtonNeu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNeu.Image")));
            this.toolBarButtonNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarButtonNeu.Name = "toolBarButtonNeu";
            this.toolBarButtonNeu.Size = new System.Drawing.Size(23, 20);
            this.toolBarButtonNeu.Text = "Neue";
            this.toolBarButtonNeu.ToolTipText = "Neue";
            // 
            // toolBarButtonKopie
            // 
            this.toolBarButtonKopie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarButtonKopie.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonKopie.Image")));
            this.toolBarButtonKopie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarButtonKopie.Name = "toolBarButtonKopie";
            this.toolBarButtonKopie.Size = new System.Drawing.Size(23, 20);
            this.toolBarButtonKopie.Text = "Hinzufügen";
            this.toolBarButtonKopie.ToolTipText = "Hinzufügen";
            // 
            // toolBarButtonLoeschen
            // 
            this.toolBarButtonLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarButtonLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoeschen.Image")));
            this.toolBarButtonLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarButtonLoeschen.Name = "toolBarButtonLoeschen";
            this.toolBarButtonLoeschen.Size = new System.Drawing.Size(23, 20);
            this.toolBarButtonLoeschen.Text = "Löschen";
            this.toolBarButtonLoeschen.ToolTipText = "Löschen";
            // 
            // toolBarErrorSolutionButton
            // 
            this.toolBarErrorSolutionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarErrorSolutionButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBarErrorSolutionButton.Image")));
            this.toolBarErrorSolutionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarErrorSolutionButton.Name = "toolBarErrorSolutionButton";
            this.toolBarErrorSolutionButton.Size = new System.Drawing.Size(23, 20);
            this.toolBarErrorSolutionButton.Text = "Werte mit Netbetreiberdatenbank vergleichen";
            this.toolBarErrorSolutionButton.ToolTipText = "Werte prüfen";
            // 
            // panel6
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.panel6, 2);
            this.panel6.Controls.Add(this.comboBoxBatSystemConnection);
            this.panel6.Controls.Add(this.pictureBoxBatSysConToolTip);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(225, 33);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(256, 24);
            this.panel6.TabIndex = 54;
            // 
            // ucBatterySystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucBatterySystem";
            this.Size = new System.Drawing.Size(1277, 807);
            this.Tag = "ucBatterySystem";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.alsavexGroupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripSelectComponent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.alsavexGroupBoxInformation.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConsumptionMaxMin)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLadePeakLoad)).EndInit();
            this.alsavexGroupBoxComponentSelection.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzahlbatteriesysteme)).EndInit();
            this.alsavexGroupBoxBatterie.ResumeLayout(false);
            this.panelBatterie.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panelBatterieInfo.ResumeLayout(false);
            this.panelBatterieInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDataSheet)).EndInit();
            this.alsavexGroupBox5.ResumeLayout(false);
            this.panelSystemController.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatSysConToolTip)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ToolStripButton toolBarButtonNeu;
        private System.Windows.Forms.ToolStripButton toolBarButtonKopie;
        private System.Windows.Forms.ToolStripButton toolBarButtonLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBarErrorSolutionButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label labelTextEntladeleistung;
        private System.Windows.Forms.Label labelTextLadeleistung;
        private System.Windows.Forms.Label labelValueNennleistung;
        private System.Windows.Forms.Label labelValueLadeleistung;
        private System.Windows.Forms.Label labelValueEntladeleistung;
        private System.Windows.Forms.Label labelTextNennleistung;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox5;
        private System.Windows.Forms.Label labelTextMinSOC;
        private System.Windows.Forms.Label labelTextMaxSOC;
        private System.Windows.Forms.Label labelTextSOCmin;
        private System.Windows.Forms.Label labelTextMaxSocValue;
        private System.Windows.Forms.Panel panelComponenteSelection;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxBatterie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panelBatterieInfo;
        private System.Windows.Forms.Label labelTextSpannung;
        private System.Windows.Forms.Label labelTextBatterie;
        private System.Windows.Forms.PictureBox pictureBoxDataSheet;
        private System.Windows.Forms.Label labelValueBatterieKapazität;
        private System.Windows.Forms.Label labelTextBatteriekapazitaetC10;
        private System.Windows.Forms.Label labelTextBatteriespannung;
        private System.Windows.Forms.Label labelTextAnzahlBatterien;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxComponentSelection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelValueTyp;
        private System.Windows.Forms.Label labelTextBatterievoltage;
        private System.Windows.Forms.Label labelValueAnzahlBatterien;
        private System.Windows.Forms.Label labelTextName;
        private System.Windows.Forms.Label labelTextNennspannung;
        private System.Windows.Forms.Label labelTextTyp;
        private System.Windows.Forms.Label labelTextArtDerKopplung;
        private System.Windows.Forms.Label labelBatSystemKopplung;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxInformation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelTextAnschlussleistung;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBoxConsumptionMaxMin;
        private System.Windows.Forms.Label labelTextWertAnschlussleistung;
        private System.Windows.Forms.Label labelTextBatterieenergieC10;
        private System.Windows.Forms.Label labelTextWertBatterieenergieC10;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBoxLadePeakLoad;
        private System.Windows.Forms.Panel panelSystemController;
        private System.Windows.Forms.Panel panelBatterie;
        private System.Windows.Forms.Label labelTextAnzahlBatterieSysteme;
        private QuareTix.Common.Forms.AlsavexNumericEditor numericUpDownAnzahlbatteriesysteme;
        private System.Windows.Forms.Label labelTextAngeschlossenAnWR;
        private System.Windows.Forms.ComboBox comboBoxBatSystemConnection;
        private System.Windows.Forms.PictureBox pictureBoxBatSysConToolTip;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton toolStripButtonNeu;
        private System.Windows.Forms.ToolStripButton toolStripButtonKopie;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonApplyForAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        private System.Windows.Forms.TreeView treeViewSelectBatterySystemController;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSelectComponent;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripNeu;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripDuplizieren;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripLoesschen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripBSFuerAlle;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripBSKopieren;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripBSEinfuegen;
        private System.Windows.Forms.ToolStripMenuItem kontextMenuStripUmbenennen;
        private System.Windows.Forms.ToolStripButton toolStripButtonRename;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelAktivInaktiv;
        private System.Windows.Forms.Button buttonZeitsteuerung;
        private System.Windows.Forms.Label labelTextZeitsteuerung;
        private System.Windows.Forms.Panel panel6;
    }
}

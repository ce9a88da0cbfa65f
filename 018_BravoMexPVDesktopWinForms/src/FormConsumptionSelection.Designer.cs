namespace BravoMex.PV.Desktop.WinForms
{
    partial class FormConsumptionSelection
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvVerbraucher = new Infragistics.Win.UltraWinTree.UltraTree();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.import = new System.Windows.Forms.ToolStripMenuItem();
            this.generate = new System.Windows.Forms.ToolStripMenuItem();
            this.einzel = new System.Windows.Forms.ToolStripMenuItem();
            this.bEdit1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.bLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panel_VWT = new System.Windows.Forms.Panel();
            this.panelBeschreibung = new System.Windows.Forms.TableLayoutPanel();
            this.labelBezeichnung = new System.Windows.Forms.Label();
            this.labelKommentar = new System.Windows.Forms.Label();
            this.labelAnzahlWerte = new System.Windows.Forms.Label();
            this.labelAnzahlTage = new System.Windows.Forms.Label();
            this.labelEnergieverbrauchProJahr = new System.Windows.Forms.Label();
            this.labelEnergieverbrauchProJahrValue = new System.Windows.Forms.Label();
            this.labelAnzahlTageValue = new System.Windows.Forms.Label();
            this.labelAnzahlWertenValue = new System.Windows.Forms.Label();
            this.labelAbstand = new System.Windows.Forms.Label();
            this.labelLetzteAktualisierung = new System.Windows.Forms.Label();
            this.tbEnergieverbrauchProJahr = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.labelLetzteAktualisierungValue = new System.Windows.Forms.Label();
            this.lbJahresstrombedarf = new System.Windows.Forms.Label();
            this.labelEinheitJahresstrombedarf = new System.Windows.Forms.Label();
            this.cbLastprofilumHalbesJahrVerschieben = new System.Windows.Forms.CheckBox();
            this.panel_Chart_in = new System.Windows.Forms.Panel();
            this.tbBezeichnung = new QuareTix.Common.Forms.AlsavexTextBox();
            this.tbKommentar = new QuareTix.Common.Forms.AlsavexTextBox();
            this.panel_EV = new System.Windows.Forms.Panel();
            this.panelServerHeight = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Jahresverlauf = new System.Windows.Forms.Panel();
            this.lblJahresstrombedarf = new System.Windows.Forms.Label();
            this.tb_day_consum = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.panel_Tagesverlauf = new System.Windows.Forms.Panel();
            this.bImportTagesverlauf = new System.Windows.Forms.Button();
            this.panel_Profil = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.bNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.bImport = new System.Windows.Forms.ToolStripMenuItem();
            this.bGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.bEinzelWerte = new System.Windows.Forms.ToolStripMenuItem();
            this.separator_Verb_erstellen = new System.Windows.Forms.ToolStripSeparator();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.separator_Lp_add = new System.Windows.Forms.ToolStripSeparator();
            this.bCopy = new System.Windows.Forms.ToolStripButton();
            this.separator_Kopieren = new System.Windows.Forms.ToolStripSeparator();
            this.bLoesche = new System.Windows.Forms.ToolStripButton();
            this.separator_GL_add = new System.Windows.Forms.ToolStripSeparator();
            this.bImportLastprofil = new System.Windows.Forms.ToolStripButton();
            this.separator_Test = new System.Windows.Forms.ToolStripSeparator();
            this.bTestReset = new System.Windows.Forms.ToolStripButton();
            this.separator_Suche = new System.Windows.Forms.ToolStripSeparator();
            this.bSuche = new System.Windows.Forms.ToolStripLabel();
            this.tbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.bHelp = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.openGenerateFileDialogue = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvVerbraucher)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panel_VWT.SuspendLayout();
            this.panelBeschreibung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEnergieverbrauchProJahr)).BeginInit();
            this.panel_EV.SuspendLayout();
            this.panelServerHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_day_consum)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Controls.Add(this.splitContainer, 0, 1);
            this.tableLayoutMain.Controls.Add(this.toolStrip, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutMain.Size = new System.Drawing.Size(1082, 749);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutMain.SetColumnSpan(this.splitContainer, 2);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 49);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.tvVerbraucher);
            this.splitContainer.Panel2.Controls.Add(this.panelContent);
            this.splitContainer.Size = new System.Drawing.Size(1076, 651);
            this.splitContainer.SplitterDistance = 299;
            this.splitContainer.SplitterWidth = 10;
            this.splitContainer.TabIndex = 0;
            // 
            // tvVerbraucher
            // 
            this.tvVerbraucher.AllowAutoDragScrolling = false;
            this.tvVerbraucher.ContextMenuStrip = this.contextMenu;
            this.tvVerbraucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvVerbraucher.HideSelection = false;
            this.tvVerbraucher.Location = new System.Drawing.Point(0, 0);
            this.tvVerbraucher.Margin = new System.Windows.Forms.Padding(0);
            this.tvVerbraucher.Name = "tvVerbraucher";
            this.tvVerbraucher.Size = new System.Drawing.Size(299, 651);
            this.tvVerbraucher.TabIndex = 1;
            this.tvVerbraucher.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.SelectVerbraucher);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNeu,
            this.bEdit1,
            this.miKopieren,
            this.bLoeschen});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(173, 92);
            // 
            // bNeu
            // 
            this.bNeu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.import,
            this.generate,
            this.einzel});
            this.bNeu.Image = Images.neu;
            this.bNeu.Name = "bNeu";
            this.bNeu.Size = new System.Drawing.Size(172, 22);
            // 
            // import
            // 
            this.import.Name = "import";
            this.import.Size = new System.Drawing.Size(223, 22);
            this.import.Click += new System.EventHandler(this.bImport_Click);
            // 
            // generate
            // 
            this.generate.Name = "generate";
            this.generate.Size = new System.Drawing.Size(223, 22);
            this.generate.Click += new System.EventHandler(this.bGenerate_Click);
            // 
            // einzel
            // 
            this.einzel.Name = "einzel";
            this.einzel.Size = new System.Drawing.Size(223, 22);
            this.einzel.Click += new System.EventHandler(this.bEinzelWerte_Click);
            // 
            // bEdit1
            // 
            this.bEdit1.Image = Images.bearbeiten;
            this.bEdit1.Name = "bEdit1";
            this.bEdit1.Size = new System.Drawing.Size(172, 22);
            this.bEdit1.Click += new System.EventHandler(this.bEdit_Click_1);
            // 
            // miKopieren
            // 
            this.miKopieren.Image = Images.kopieren;
            this.miKopieren.Name = "miKopieren";
            this.miKopieren.Size = new System.Drawing.Size(172, 22);
            this.miKopieren.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // bLoeschen
            // 
            this.bLoeschen.Image = Images.loeschen;
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new System.Drawing.Size(172, 22);
            this.bLoeschen.Click += new System.EventHandler(this.bLoesche_Click);
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.panel_VWT);
            this.panelContent.Controls.Add(this.panel_EV);
            this.panelContent.Controls.Add(this.panel_Profil);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(767, 651);
            this.panelContent.TabIndex = 3;
            // 
            // panel_VWT
            // 
            this.panel_VWT.Controls.Add(this.panelBeschreibung);
            this.panel_VWT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_VWT.Location = new System.Drawing.Point(0, 0);
            this.panel_VWT.Name = "panel_VWT";
            this.panel_VWT.Size = new System.Drawing.Size(767, 651);
            this.panel_VWT.TabIndex = 18;
            // 
            // panelBeschreibung
            // 
            this.panelBeschreibung.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelBeschreibung.ColumnCount = 5;
            this.panelBeschreibung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelBeschreibung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.panelBeschreibung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panelBeschreibung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBeschreibung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelBeschreibung.Controls.Add(this.labelBezeichnung, 1, 4);
            this.panelBeschreibung.Controls.Add(this.labelKommentar, 1, 5);
            this.panelBeschreibung.Controls.Add(this.labelAnzahlWerte, 1, 6);
            this.panelBeschreibung.Controls.Add(this.labelAnzahlTage, 1, 7);
            this.panelBeschreibung.Controls.Add(this.labelEnergieverbrauchProJahr, 1, 8);
            this.panelBeschreibung.Controls.Add(this.labelEnergieverbrauchProJahrValue, 2, 8);
            this.panelBeschreibung.Controls.Add(this.labelAnzahlTageValue, 2, 7);
            this.panelBeschreibung.Controls.Add(this.labelAnzahlWertenValue, 2, 6);
            this.panelBeschreibung.Controls.Add(this.labelAbstand, 0, 4);
            this.panelBeschreibung.Controls.Add(this.labelLetzteAktualisierung, 1, 9);
            this.panelBeschreibung.Controls.Add(this.tbEnergieverbrauchProJahr, 2, 1);
            this.panelBeschreibung.Controls.Add(this.labelLetzteAktualisierungValue, 2, 9);
            this.panelBeschreibung.Controls.Add(this.lbJahresstrombedarf, 1, 1);
            this.panelBeschreibung.Controls.Add(this.labelEinheitJahresstrombedarf, 3, 1);
            this.panelBeschreibung.Controls.Add(this.cbLastprofilumHalbesJahrVerschieben, 2, 2);
            this.panelBeschreibung.Controls.Add(this.panel_Chart_in, 1, 3);
            this.panelBeschreibung.Controls.Add(this.tbBezeichnung, 2, 4);
            this.panelBeschreibung.Controls.Add(this.tbKommentar, 2, 5);
            this.panelBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBeschreibung.Location = new System.Drawing.Point(0, 0);
            this.panelBeschreibung.Margin = new System.Windows.Forms.Padding(0);
            this.panelBeschreibung.Name = "panelBeschreibung";
            this.panelBeschreibung.RowCount = 12;
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.panelBeschreibung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelBeschreibung.Size = new System.Drawing.Size(767, 651);
            this.panelBeschreibung.TabIndex = 2;
            // 
            // labelBezeichnung
            // 
            this.labelBezeichnung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBezeichnung.AutoSize = true;
            this.labelBezeichnung.Location = new System.Drawing.Point(13, 383);
            this.labelBezeichnung.Name = "labelBezeichnung";
            this.labelBezeichnung.Size = new System.Drawing.Size(69, 13);
            this.labelBezeichnung.TabIndex = 0;
            // 
            // labelKommentar
            // 
            this.labelKommentar.AutoSize = true;
            this.labelKommentar.Location = new System.Drawing.Point(13, 405);
            this.labelKommentar.Name = "labelKommentar";
            this.labelKommentar.Size = new System.Drawing.Size(60, 13);
            this.labelKommentar.TabIndex = 2;
            // 
            // labelAnzahlWerte
            // 
            this.labelAnzahlWerte.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnzahlWerte.AutoSize = true;
            this.labelAnzahlWerte.Location = new System.Drawing.Point(13, 513);
            this.labelAnzahlWerte.Name = "labelAnzahlWerte";
            this.labelAnzahlWerte.Size = new System.Drawing.Size(71, 13);
            this.labelAnzahlWerte.TabIndex = 4;
            // 
            // labelAnzahlTage
            // 
            this.labelAnzahlTage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnzahlTage.AutoSize = true;
            this.labelAnzahlTage.Location = new System.Drawing.Point(13, 543);
            this.labelAnzahlTage.Name = "labelAnzahlTage";
            this.labelAnzahlTage.Size = new System.Drawing.Size(67, 13);
            this.labelAnzahlTage.TabIndex = 6;
            // 
            // labelEnergieverbrauchProJahr
            // 
            this.labelEnergieverbrauchProJahr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEnergieverbrauchProJahr.AutoSize = true;
            this.labelEnergieverbrauchProJahr.Location = new System.Drawing.Point(13, 573);
            this.labelEnergieverbrauchProJahr.Name = "labelEnergieverbrauchProJahr";
            this.labelEnergieverbrauchProJahr.Size = new System.Drawing.Size(132, 13);
            this.labelEnergieverbrauchProJahr.TabIndex = 8;
            // 
            // labelEnergieverbrauchProJahrValue
            // 
            this.labelEnergieverbrauchProJahrValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEnergieverbrauchProJahrValue.AutoSize = true;
            this.labelEnergieverbrauchProJahrValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelEnergieverbrauchProJahrValue.Location = new System.Drawing.Point(213, 573);
            this.labelEnergieverbrauchProJahrValue.Name = "labelEnergieverbrauchProJahrValue";
            this.labelEnergieverbrauchProJahrValue.Size = new System.Drawing.Size(35, 13);
            this.labelEnergieverbrauchProJahrValue.TabIndex = 9;
            // 
            // labelAnzahlTageValue
            // 
            this.labelAnzahlTageValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnzahlTageValue.AutoSize = true;
            this.labelAnzahlTageValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelAnzahlTageValue.Location = new System.Drawing.Point(213, 543);
            this.labelAnzahlTageValue.Name = "labelAnzahlTageValue";
            this.labelAnzahlTageValue.Size = new System.Drawing.Size(35, 13);
            this.labelAnzahlTageValue.TabIndex = 7;
            // 
            // labelAnzahlWertenValue
            // 
            this.labelAnzahlWertenValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnzahlWertenValue.AutoSize = true;
            this.labelAnzahlWertenValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelAnzahlWertenValue.Location = new System.Drawing.Point(213, 513);
            this.labelAnzahlWertenValue.Name = "labelAnzahlWertenValue";
            this.labelAnzahlWertenValue.Size = new System.Drawing.Size(35, 13);
            this.labelAnzahlWertenValue.TabIndex = 5;
            // 
            // labelAbstand
            // 
            this.labelAbstand.AutoSize = true;
            this.labelAbstand.Location = new System.Drawing.Point(3, 375);
            this.labelAbstand.Name = "labelAbstand";
            this.labelAbstand.Size = new System.Drawing.Size(4, 30);
            this.labelAbstand.TabIndex = 14;
            // 
            // labelLetzteAktualisierung
            // 
            this.labelLetzteAktualisierung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLetzteAktualisierung.AutoSize = true;
            this.labelLetzteAktualisierung.Location = new System.Drawing.Point(13, 603);
            this.labelLetzteAktualisierung.Name = "labelLetzteAktualisierung";
            this.labelLetzteAktualisierung.Size = new System.Drawing.Size(105, 13);
            this.labelLetzteAktualisierung.TabIndex = 10;
            // 
            // tbEnergieverbrauchProJahr
            // 
            this.tbEnergieverbrauchProJahr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEnergieverbrauchProJahr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEnergieverbrauchProJahr.Location = new System.Drawing.Point(213, 13);
            this.tbEnergieverbrauchProJahr.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.tbEnergieverbrauchProJahr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbEnergieverbrauchProJahr.Name = "tbEnergieverbrauchProJahr";
            this.tbEnergieverbrauchProJahr.Size = new System.Drawing.Size(94, 16);
            this.tbEnergieverbrauchProJahr.TabIndex = 14;
            this.tbEnergieverbrauchProJahr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbEnergieverbrauchProJahr.Leave += new System.EventHandler(this.tbEnergieverbrauchProJahr_Leave);
            // 
            // labelLetzteAktualisierungValue
            // 
            this.labelLetzteAktualisierungValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLetzteAktualisierungValue.AutoSize = true;
            this.panelBeschreibung.SetColumnSpan(this.labelLetzteAktualisierungValue, 2);
            this.labelLetzteAktualisierungValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelLetzteAktualisierungValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLetzteAktualisierungValue.Location = new System.Drawing.Point(213, 603);
            this.labelLetzteAktualisierungValue.Name = "labelLetzteAktualisierungValue";
            this.labelLetzteAktualisierungValue.Size = new System.Drawing.Size(35, 13);
            this.labelLetzteAktualisierungValue.TabIndex = 12;
            // 
            // lbJahresstrombedarf
            // 
            this.lbJahresstrombedarf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbJahresstrombedarf.AutoSize = true;
            this.lbJahresstrombedarf.Location = new System.Drawing.Point(13, 18);
            this.lbJahresstrombedarf.Name = "lbJahresstrombedarf";
            this.lbJahresstrombedarf.Size = new System.Drawing.Size(93, 13);
            this.lbJahresstrombedarf.TabIndex = 13;
            // 
            // labelEinheitJahresstrombedarf
            // 
            this.labelEinheitJahresstrombedarf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEinheitJahresstrombedarf.AutoSize = true;
            this.labelEinheitJahresstrombedarf.Location = new System.Drawing.Point(313, 18);
            this.labelEinheitJahresstrombedarf.Name = "labelEinheitJahresstrombedarf";
            this.labelEinheitJahresstrombedarf.Size = new System.Drawing.Size(30, 13);
            this.labelEinheitJahresstrombedarf.TabIndex = 15;
            this.labelEinheitJahresstrombedarf.Text = "kWh";
            // 
            // cbLastprofilumHalbesJahrVerschieben
            // 
            this.cbLastprofilumHalbesJahrVerschieben.AutoSize = true;
            this.panelBeschreibung.SetColumnSpan(this.cbLastprofilumHalbesJahrVerschieben, 2);
            this.cbLastprofilumHalbesJahrVerschieben.Location = new System.Drawing.Point(213, 43);
            this.cbLastprofilumHalbesJahrVerschieben.Name = "cbLastprofilumHalbesJahrVerschieben";
            this.cbLastprofilumHalbesJahrVerschieben.Size = new System.Drawing.Size(203, 17);
            this.cbLastprofilumHalbesJahrVerschieben.TabIndex = 16;
            this.cbLastprofilumHalbesJahrVerschieben.UseVisualStyleBackColor = true;
            this.cbLastprofilumHalbesJahrVerschieben.CheckedChanged += new System.EventHandler(this.cbLastprofilumHalbesJahrVerschieben_CheckedChanged);
            // 
            // panel_Chart_in
            // 
            this.panelBeschreibung.SetColumnSpan(this.panel_Chart_in, 3);
            this.panel_Chart_in.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Chart_in.Location = new System.Drawing.Point(13, 73);
            this.panel_Chart_in.Name = "panel_Chart_in";
            this.panel_Chart_in.Size = new System.Drawing.Size(741, 299);
            this.panel_Chart_in.TabIndex = 17;
            // 
            // tbBezeichnung
            // 
            this.tbBezeichnung.BorderColor = System.Drawing.Color.FromArgb(156, 194, 215);
            this.tbBezeichnung.BorderColorFocused = System.Drawing.Color.FromArgb(120, 170, 200);
            this.tbBezeichnung.BorderColorHover = System.Drawing.Color.FromArgb(150, 170, 200);
            this.tbBezeichnung.BorderRadius = 0;
            this.panelBeschreibung.SetColumnSpan(this.tbBezeichnung, 2);
            this.tbBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBezeichnung.Enabled = false;
            this.tbBezeichnung.Location = new System.Drawing.Point(212, 377);
            this.tbBezeichnung.Margin = new System.Windows.Forms.Padding(2);
            this.tbBezeichnung.MaxLength = 255;
            this.tbBezeichnung.Multiline = false;
            this.tbBezeichnung.Name = "tbBezeichnung";
            this.tbBezeichnung.Padding = new System.Windows.Forms.Padding(5);
            this.tbBezeichnung.Size = new System.Drawing.Size(543, 26);
            this.tbBezeichnung.TabIndex = 18;
            // 
            // tbKommentar
            // 
            this.tbKommentar.BorderColor = System.Drawing.Color.FromArgb(156, 194, 215);
            this.tbKommentar.BorderColorFocused = System.Drawing.Color.FromArgb(120, 170, 200);
            this.tbKommentar.BorderColorHover = System.Drawing.Color.FromArgb(150, 170, 200);
            this.tbKommentar.BorderRadius = 0;
            this.panelBeschreibung.SetColumnSpan(this.tbKommentar, 2);
            this.tbKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKommentar.Enabled = false;
            this.tbKommentar.Location = new System.Drawing.Point(212, 407);
            this.tbKommentar.Margin = new System.Windows.Forms.Padding(2);
            this.tbKommentar.MaxLength = 1024;
            this.tbKommentar.Multiline = true;
            this.tbKommentar.Name = "tbKommentar";
            this.tbKommentar.Padding = new System.Windows.Forms.Padding(5);
            this.tbKommentar.Size = new System.Drawing.Size(543, 96);
            this.tbKommentar.TabIndex = 19;
            // 
            // panel_EV
            // 
            this.panel_EV.Controls.Add(this.panelServerHeight);
            this.panel_EV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_EV.Location = new System.Drawing.Point(0, 0);
            this.panel_EV.Name = "panel_EV";
            this.panel_EV.Size = new System.Drawing.Size(767, 651);
            this.panel_EV.TabIndex = 18;
            // 
            // panelServerHeight
            // 
            this.panelServerHeight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelServerHeight.ColumnCount = 6;
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelServerHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelServerHeight.Controls.Add(this.panel_Jahresverlauf, 1, 2);
            this.panelServerHeight.Controls.Add(this.lblJahresstrombedarf, 1, 1);
            this.panelServerHeight.Controls.Add(this.tb_day_consum, 2, 1);
            this.panelServerHeight.Controls.Add(this.label7, 3, 1);
            this.panelServerHeight.Controls.Add(this.panel_Tagesverlauf, 1, 3);
            this.panelServerHeight.Controls.Add(this.bImportTagesverlauf, 4, 1);
            this.panelServerHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelServerHeight.Location = new System.Drawing.Point(0, 0);
            this.panelServerHeight.Margin = new System.Windows.Forms.Padding(0);
            this.panelServerHeight.Name = "panelServerHeight";
            this.panelServerHeight.RowCount = 12;
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelServerHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelServerHeight.Size = new System.Drawing.Size(767, 651);
            this.panelServerHeight.TabIndex = 3;
            // 
            // panel_Jahresverlauf
            // 
            this.panelServerHeight.SetColumnSpan(this.panel_Jahresverlauf, 4);
            this.panel_Jahresverlauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Jahresverlauf.Location = new System.Drawing.Point(13, 43);
            this.panel_Jahresverlauf.Name = "panel_Jahresverlauf";
            this.panel_Jahresverlauf.Size = new System.Drawing.Size(741, 196);
            this.panel_Jahresverlauf.TabIndex = 18;
            // 
            // lblJahresstrombedarf
            // 
            this.lblJahresstrombedarf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJahresstrombedarf.AutoSize = true;
            this.lblJahresstrombedarf.Location = new System.Drawing.Point(13, 18);
            this.lblJahresstrombedarf.Name = "lblJahresstrombedarf";
            this.lblJahresstrombedarf.Size = new System.Drawing.Size(111, 13);
            this.lblJahresstrombedarf.TabIndex = 0;
            // 
            // tb_day_consum
            // 
            this.tb_day_consum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tb_day_consum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_day_consum.Location = new System.Drawing.Point(213, 17);
            this.tb_day_consum.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.tb_day_consum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tb_day_consum.Name = "tb_day_consum";
            this.tb_day_consum.Size = new System.Drawing.Size(94, 16);
            this.tb_day_consum.TabIndex = 15;
            this.tb_day_consum.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tb_day_consum.ValueChanged += new System.EventHandler(this.change_generate_values);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(313, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "kWh";
            // 
            // panel_Tagesverlauf
            // 
            this.panelServerHeight.SetColumnSpan(this.panel_Tagesverlauf, 4);
            this.panel_Tagesverlauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Tagesverlauf.Location = new System.Drawing.Point(13, 245);
            this.panel_Tagesverlauf.Name = "panel_Tagesverlauf";
            this.panelServerHeight.SetRowSpan(this.panel_Tagesverlauf, 7);
            this.panel_Tagesverlauf.Size = new System.Drawing.Size(741, 376);
            this.panel_Tagesverlauf.TabIndex = 19;
            // 
            // bImportTagesverlauf
            // 
            this.bImportTagesverlauf.Location = new System.Drawing.Point(413, 13);
            this.bImportTagesverlauf.Name = "bImportTagesverlauf";
            this.bImportTagesverlauf.Size = new System.Drawing.Size(75, 23);
            this.bImportTagesverlauf.TabIndex = 0;
            this.bImportTagesverlauf.UseVisualStyleBackColor = true;
            this.bImportTagesverlauf.Visible = false;
            this.bImportTagesverlauf.Click += new System.EventHandler(this.ImportLastprofil_Click);
            // 
            // panel_Profil
            // 
            this.panel_Profil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Profil.Location = new System.Drawing.Point(0, 0);
            this.panel_Profil.Name = "panel_Profil";
            this.panel_Profil.Size = new System.Drawing.Size(767, 651);
            this.panel_Profil.TabIndex = 20;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.tableLayoutMain.SetColumnSpan(this.toolStrip, 2);
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.separator_Verb_erstellen,
            this.bEdit,
            this.separator_Lp_add,
            this.bCopy,
            this.separator_Kopieren,
            this.bLoesche,
            this.separator_GL_add,
            this.bImportLastprofil,
            this.separator_Test,
            this.bTestReset,
            this.separator_Suche,
            this.bSuche,
            this.tbSearch});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(10);
            this.toolStrip.Size = new System.Drawing.Size(1082, 46);
            this.toolStrip.TabIndex = 0;
            // 
            // bNew
            // 
            this.bNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bImport,
            this.bGenerate,
            this.bEinzelWerte});
            this.bNew.Image = Images.neu;
            this.bNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(134, 20);
            // 
            // bImport
            // 
            this.bImport.BackColor = System.Drawing.Color.White;
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(223, 22);
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bGenerate
            // 
            this.bGenerate.BackColor = System.Drawing.Color.White;
            this.bGenerate.Name = "bGenerate";
            this.bGenerate.Size = new System.Drawing.Size(223, 22);
            this.bGenerate.Click += new System.EventHandler(this.bGenerate_Click);
            // 
            // bEinzelWerte
            // 
            this.bEinzelWerte.BackColor = System.Drawing.Color.White;
            this.bEinzelWerte.Name = "bEinzelWerte";
            this.bEinzelWerte.Size = new System.Drawing.Size(223, 22);
            this.bEinzelWerte.Click += new System.EventHandler(this.bEinzelWerte_Click);
            // 
            // separator_Verb_erstellen
            // 
            this.separator_Verb_erstellen.Name = "separator_Verb_erstellen";
            this.separator_Verb_erstellen.Size = new System.Drawing.Size(6, 23);
            // 
            // bEdit
            // 
            this.bEdit.Image = Images.bearbeiten;
            this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(83, 20);
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click_1);
            // 
            // separator_Lp_add
            // 
            this.separator_Lp_add.Name = "separator_Lp_add";
            this.separator_Lp_add.Size = new System.Drawing.Size(6, 23);
            // 
            // bCopy
            // 
            this.bCopy.Image = Images.kopieren;
            this.bCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bCopy.Name = "bCopy";
            this.bCopy.Size = new System.Drawing.Size(74, 20);
            this.bCopy.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // separator_Kopieren
            // 
            this.separator_Kopieren.Name = "separator_Kopieren";
            this.separator_Kopieren.Size = new System.Drawing.Size(6, 23);
            // 
            // bLoesche
            // 
            this.bLoesche.Image = Images.loeschen;
            this.bLoesche.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bLoesche.Name = "bLoesche";
            this.bLoesche.Size = new System.Drawing.Size(71, 20);
            this.bLoesche.Click += new System.EventHandler(this.bLoesche_Click);
            // 
            // separator_GL_add
            // 
            this.separator_GL_add.Name = "separator_GL_add";
            this.separator_GL_add.Size = new System.Drawing.Size(6, 23);
            // 
            // bImportLastprofil
            // 
            this.bImportLastprofil.Image = Images.projekt_oeffnen;
            this.bImportLastprofil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bImportLastprofil.Name = "bImportLastprofil";
            this.bImportLastprofil.Size = new System.Drawing.Size(171, 20);
            this.bImportLastprofil.Click += new System.EventHandler(this.bImportLastprofil_Click);
            // 
            // separator_Test
            // 
            this.separator_Test.Name = "separator_Test";
            this.separator_Test.Size = new System.Drawing.Size(6, 23);
            this.separator_Test.Visible = false;
            this.separator_Test.Click += new System.EventHandler(this.bTestReset_Click);
            // 
            // bTestReset
            // 
            this.bTestReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bTestReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bTestReset.Name = "bTestReset";
            this.bTestReset.Size = new System.Drawing.Size(23, 20);
            this.bTestReset.Visible = false;
            this.bTestReset.Click += new System.EventHandler(this.bTestReset_Click);
            // 
            // separator_Suche
            // 
            this.separator_Suche.Name = "separator_Suche";
            this.separator_Suche.Size = new System.Drawing.Size(6, 23);
            // 
            // bSuche
            // 
            this.bSuche.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bSuche.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.bSuche.Name = "bSuche";
            this.bSuche.Size = new System.Drawing.Size(39, 15);
            // 
            // tbSearch
            // 
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(150, 23);
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSuche_TextChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.bHelp);
            this.panelButtons.Controls.Add(this.bCancel);
            this.panelButtons.Controls.Add(this.bOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 706);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1082, 43);
            this.panelButtons.TabIndex = 1;
            // 
            // bHelp
            // 
            this.bHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bHelp.Image = Images.help;
            this.bHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bHelp.Location = new System.Drawing.Point(870, 10);
            this.bHelp.Margin = new System.Windows.Forms.Padding(4);
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(30, 25);
            this.bHelp.TabIndex = 0;
            this.bHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bHelp.UseVisualStyleBackColor = true;
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancel.Location = new System.Drawing.Point(996, 10);
            this.bCancel.Margin = new System.Windows.Forms.Padding(4);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(80, 25);
            this.bCancel.TabIndex = 2;
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bOk
            // 
            this.bOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bOk.Location = new System.Drawing.Point(908, 10);
            this.bOk.Margin = new System.Windows.Forms.Padding(4);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(80, 25);
            this.bOk.TabIndex = 1;
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // FormConsumptionSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 749);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tableLayoutMain);
            this.MinimumSize = new System.Drawing.Size(1070, 600);
            this.Name = "FormConsumptionSelection";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvVerbraucher)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panel_VWT.ResumeLayout(false);
            this.panelBeschreibung.ResumeLayout(false);
            this.panelBeschreibung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEnergieverbrauchProJahr)).EndInit();
            this.panel_EV.ResumeLayout(false);
            this.panelServerHeight.ResumeLayout(false);
            this.panelServerHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_day_consum)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private Infragistics.Win.UltraWinTree.UltraTree tvVerbraucher;
        private System.Windows.Forms.TableLayoutPanel panelBeschreibung;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton bLoesche;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button bHelp;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Label labelBezeichnung;
        private System.Windows.Forms.Label labelKommentar;
        private System.Windows.Forms.Label labelAnzahlWerte;
        private System.Windows.Forms.Label labelAnzahlTage;
        private System.Windows.Forms.Label labelEnergieverbrauchProJahr;
        private System.Windows.Forms.Label labelLetzteAktualisierung;
        private System.Windows.Forms.Label labelLetzteAktualisierungValue;
        private QuareTix.Common.Forms.AlsavexNumericEditor tbEnergieverbrauchProJahr;
        private System.Windows.Forms.Label labelEnergieverbrauchProJahrValue;
        private System.Windows.Forms.Label labelAnzahlTageValue;
        private System.Windows.Forms.Label labelAnzahlWertenValue;
        private System.Windows.Forms.Label labelAbstand;
        private System.Windows.Forms.Label lbJahresstrombedarf;
        private System.Windows.Forms.Label labelEinheitJahresstrombedarf;
        private System.Windows.Forms.ToolStripSeparator separator_Lp_add;
        private System.Windows.Forms.CheckBox cbLastprofilumHalbesJahrVerschieben;
        private System.Windows.Forms.Panel panel_Chart_in;
        private System.Windows.Forms.Panel panel_EV;
        private System.Windows.Forms.Panel panel_VWT;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.TableLayoutPanel panelServerHeight;
        private System.Windows.Forms.Panel panel_Jahresverlauf;
        private QuareTix.Common.Forms.AlsavexNumericEditor tb_day_consum;
        private System.Windows.Forms.Label lblJahresstrombedarf;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel_Tagesverlauf;
        private System.Windows.Forms.ToolStripSeparator separator_Verb_erstellen;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripButton bCopy;
        private System.Windows.Forms.ToolStripSeparator separator_Kopieren;
        private System.Windows.Forms.Button bImportTagesverlauf;
        private System.Windows.Forms.OpenFileDialog openGenerateFileDialogue;
        private System.Windows.Forms.Panel panel_Profil;
        private System.Windows.Forms.ToolStripDropDownButton bNew;
        private System.Windows.Forms.ToolStripMenuItem bImport;
        private System.Windows.Forms.ToolStripMenuItem bGenerate;
        private System.Windows.Forms.ToolStripMenuItem bEinzelWerte;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem bNeu;
        private System.Windows.Forms.ToolStripMenuItem import;
        private System.Windows.Forms.ToolStripMenuItem generate;
        private System.Windows.Forms.ToolStripMenuItem einzel;
        private System.Windows.Forms.ToolStripMenuItem bEdit1;
        private System.Windows.Forms.ToolStripMenuItem miKopieren;
        private System.Windows.Forms.ToolStripMenuItem bLoeschen;
        private System.Windows.Forms.ToolStripSeparator separator_GL_add;
        private System.Windows.Forms.ToolStripButton bImportLastprofil;
        private System.Windows.Forms.ToolStripSeparator separator_Test;
        private System.Windows.Forms.ToolStripButton bTestReset;
        private System.Windows.Forms.ToolStripSeparator separator_Suche;
        private System.Windows.Forms.ToolStripLabel bSuche;
        private System.Windows.Forms.ToolStripTextBox tbSearch;
        private QuareTix.Common.Forms.AlsavexTextBox tbBezeichnung;
        private QuareTix.Common.Forms.AlsavexTextBox tbKommentar;
    }
}

namespace BravoMex.PV.Desktop.WinForms
{
  partial class FormTariffList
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTariffList));
      this.m_splitContainer = new System.Windows.Forms.SplitContainer();
      this.tableLayoutPanelCountries = new System.Windows.Forms.TableLayoutPanel();
      this.m_toolStripCountries = new System.Windows.Forms.ToolStrip();
      this.m_dgvCountryList = new System.Windows.Forms.DataGridView();
      this.columnFavorite = new System.Windows.Forms.DataGridViewImageColumn();
      this.columnCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panelLine1 = new System.Windows.Forms.Panel();
      this.tableLayoutPanelTariffs = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanelOptions = new System.Windows.Forms.TableLayoutPanel();
      this.m_chkWithNotAvailableDataSets = new System.Windows.Forms.CheckBox();
      this.m_chkOnlyUserDefinedDataSets = new System.Windows.Forms.CheckBox();
      this.m_chkAllVersions = new System.Windows.Forms.CheckBox();
      this.m_utgTariffList = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.m_contextCountryGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.m_tsmiNewTariff = new System.Windows.Forms.ToolStripMenuItem();
      this.m_tsmiEditTariff = new System.Windows.Forms.ToolStripMenuItem();
      this.m_tsmiCopyTariff = new System.Windows.Forms.ToolStripMenuItem();
      this.m_tsmiDeleteTariff = new System.Windows.Forms.ToolStripMenuItem();
      this.m_tsmiAddTariffToFavorites = new System.Windows.Forms.ToolStripMenuItem();
      this.m_tsmiDeleteTariffFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
      this.m_toolStripTariffs = new System.Windows.Forms.ToolStrip();
      this.m_tsbtnAdd = new System.Windows.Forms.ToolStripButton();
      this.m_tsbtnEdit = new System.Windows.Forms.ToolStripButton();
      this.m_tsbtnCopy = new System.Windows.Forms.ToolStripButton();
      this.m_tsbtnDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.m_tsbtnChooseColumns = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.m_tslSearching = new System.Windows.Forms.ToolStripLabel();
      this.m_tstbSearching = new System.Windows.Forms.ToolStripTextBox();
      this.m_tslWithPlaceholder = new System.Windows.Forms.ToolStripLabel();
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.m_cmdHelp = new System.Windows.Forms.Button();
      this.m_cmdCancel = new System.Windows.Forms.Button();
      this.m_cmdSelect = new System.Windows.Forms.Button();
      this.m_lblCountries = new System.Windows.Forms.Label();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.m_menuStrip = new System.Windows.Forms.MenuStrip();
      this.m_tsmiOfflineModeLabel = new System.Windows.Forms.ToolStripMenuItem();
      this.panelContent = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
      this.m_splitContainer.Panel1.SuspendLayout();
      this.m_splitContainer.Panel2.SuspendLayout();
      this.m_splitContainer.SuspendLayout();
      this.tableLayoutPanelCountries.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_dgvCountryList)).BeginInit();
      this.panelLine1.SuspendLayout();
      this.tableLayoutPanelTariffs.SuspendLayout();
      this.tableLayoutPanelOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_utgTariffList)).BeginInit();
      this.m_contextCountryGrid.SuspendLayout();
      this.m_toolStripTariffs.SuspendLayout();
      this.tableLayoutPanelMain.SuspendLayout();
      this.panelBottom.SuspendLayout();
      this.tableLayoutPanelButtons.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.m_menuStrip.SuspendLayout();
      this.panelContent.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_splitContainer
      // 
      this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_splitContainer.Location = new System.Drawing.Point(2, 2);
      this.m_splitContainer.Margin = new System.Windows.Forms.Padding(2);
      this.m_splitContainer.Name = "m_splitContainer";
      // 
      // m_splitContainer.Panel1
      // 
      this.m_splitContainer.Panel1.Controls.Add(this.tableLayoutPanelCountries);
      // 
      // m_splitContainer.Panel2
      // 
      this.m_splitContainer.Panel2.Controls.Add(this.tableLayoutPanelTariffs);
      this.m_splitContainer.Size = new System.Drawing.Size(928, 446);
      this.m_splitContainer.SplitterDistance = 223;
      this.m_splitContainer.SplitterWidth = 3;
      this.m_splitContainer.TabIndex = 2;
      // 
      // tableLayoutPanelCountries
      // 
      this.tableLayoutPanelCountries.ColumnCount = 1;
      this.tableLayoutPanelCountries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelCountries.Controls.Add(this.m_toolStripCountries, 0, 0);
      this.tableLayoutPanelCountries.Controls.Add(this.m_dgvCountryList, 0, 2);
      this.tableLayoutPanelCountries.Controls.Add(this.panelLine1, 0, 1);
      this.tableLayoutPanelCountries.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelCountries.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelCountries.Margin = new System.Windows.Forms.Padding(2);
      this.tableLayoutPanelCountries.Name = "tableLayoutPanelCountries";
      this.tableLayoutPanelCountries.RowCount = 3;
      this.tableLayoutPanelCountries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tableLayoutPanelCountries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelCountries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelCountries.Size = new System.Drawing.Size(223, 446);
      this.tableLayoutPanelCountries.TabIndex = 0;
      // 
      // m_toolStripCountries
      // 
      this.m_toolStripCountries.BackColor = System.Drawing.Color.White;
      this.m_toolStripCountries.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_toolStripCountries.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.m_toolStripCountries.Location = new System.Drawing.Point(0, 0);
      this.m_toolStripCountries.Name = "m_toolStripCountries";
      this.m_toolStripCountries.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.m_toolStripCountries.Size = new System.Drawing.Size(223, 24);
      this.m_toolStripCountries.TabIndex = 14;
      this.m_toolStripCountries.Text = "toolStrip1";
      // 
      // m_dgvCountryList
      // 
      this.m_dgvCountryList.AllowUserToAddRows = false;
      this.m_dgvCountryList.AllowUserToDeleteRows = false;
      this.m_dgvCountryList.AllowUserToResizeColumns = false;
      this.m_dgvCountryList.AllowUserToResizeRows = false;
      this.m_dgvCountryList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.m_dgvCountryList.ColumnHeadersVisible = false;
      this.m_dgvCountryList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFavorite,
            this.columnCountry});
      this.m_dgvCountryList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_dgvCountryList.Location = new System.Drawing.Point(3, 44);
      this.m_dgvCountryList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.m_dgvCountryList.MultiSelect = false;
      this.m_dgvCountryList.Name = "m_dgvCountryList";
      this.m_dgvCountryList.ReadOnly = true;
      this.m_dgvCountryList.RowHeadersVisible = false;
      this.m_dgvCountryList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.m_dgvCountryList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.m_dgvCountryList.Size = new System.Drawing.Size(217, 399);
      this.m_dgvCountryList.TabIndex = 15;
      this.m_dgvCountryList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnClickCountry);
      this.m_dgvCountryList.SelectionChanged += new System.EventHandler(this.OnChangedSelectionCountry);
      // 
      // columnFavorite
      // 
      this.columnFavorite.HeaderText = "Favorite";
      this.columnFavorite.Name = "columnFavorite";
      this.columnFavorite.ReadOnly = true;
      this.columnFavorite.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.columnFavorite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.columnFavorite.Width = 20;
      // 
      // columnCountry
      // 
      this.columnCountry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnCountry.HeaderText = "Country";
      this.columnCountry.Name = "columnCountry";
      this.columnCountry.ReadOnly = true;
      this.columnCountry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // panelLine1
      // 
      this.panelLine1.Controls.Add(this.m_lblCountries);
      this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelLine1.Location = new System.Drawing.Point(0, 24);
      this.panelLine1.Margin = new System.Windows.Forms.Padding(0);
      this.panelLine1.Name = "panelLine1";
      this.panelLine1.Size = new System.Drawing.Size(223, 20);
      this.panelLine1.TabIndex = 16;
      // 
      // tableLayoutPanelTariffs
      // 
      this.tableLayoutPanelTariffs.ColumnCount = 1;
      this.tableLayoutPanelTariffs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelTariffs.Controls.Add(this.tableLayoutPanelOptions, 0, 2);
      this.tableLayoutPanelTariffs.Controls.Add(this.m_utgTariffList, 0, 1);
      this.tableLayoutPanelTariffs.Controls.Add(this.m_toolStripTariffs, 0, 0);
      this.tableLayoutPanelTariffs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelTariffs.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelTariffs.Margin = new System.Windows.Forms.Padding(2);
      this.tableLayoutPanelTariffs.Name = "tableLayoutPanelTariffs";
      this.tableLayoutPanelTariffs.RowCount = 3;
      this.tableLayoutPanelTariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tableLayoutPanelTariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelTariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
      this.tableLayoutPanelTariffs.Size = new System.Drawing.Size(702, 446);
      this.tableLayoutPanelTariffs.TabIndex = 0;
      // 
      // tableLayoutPanelOptions
      // 
      this.tableLayoutPanelOptions.ColumnCount = 3;
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanelOptions.Controls.Add(this.m_chkWithNotAvailableDataSets, 1, 0);
      this.tableLayoutPanelOptions.Controls.Add(this.m_chkOnlyUserDefinedDataSets, 0, 0);
      this.tableLayoutPanelOptions.Controls.Add(this.m_chkAllVersions, 2, 0);
      this.tableLayoutPanelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelOptions.Location = new System.Drawing.Point(0, 410);
      this.tableLayoutPanelOptions.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanelOptions.Name = "tableLayoutPanelOptions";
      this.tableLayoutPanelOptions.RowCount = 1;
      this.tableLayoutPanelOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelOptions.Size = new System.Drawing.Size(702, 36);
      this.tableLayoutPanelOptions.TabIndex = 20;
      // 
      // m_chkWithNotAvailableDataSets
      // 
      this.m_chkWithNotAvailableDataSets.AutoSize = true;
      this.m_chkWithNotAvailableDataSets.Dock = System.Windows.Forms.DockStyle.Left;
      this.m_chkWithNotAvailableDataSets.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_chkWithNotAvailableDataSets.Location = new System.Drawing.Point(189, 2);
      this.m_chkWithNotAvailableDataSets.Margin = new System.Windows.Forms.Padding(2);
      this.m_chkWithNotAvailableDataSets.Name = "m_chkWithNotAvailableDataSets";
      this.m_chkWithNotAvailableDataSets.Size = new System.Drawing.Size(252, 32);
      this.m_chkWithNotAvailableDataSets.TabIndex = 18;
      this.m_chkWithNotAvailableDataSets.Text = "Also tariffs that are no longer available";
      this.m_chkWithNotAvailableDataSets.UseVisualStyleBackColor = true;
      this.m_chkWithNotAvailableDataSets.CheckedChanged += new System.EventHandler(this.OnToggleShowNotAvailableTariff);
      // 
      // m_chkOnlyUserDefinedDataSets
      // 
      this.m_chkOnlyUserDefinedDataSets.AutoSize = true;
      this.m_chkOnlyUserDefinedDataSets.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_chkOnlyUserDefinedDataSets.Location = new System.Drawing.Point(3, 3);
      this.m_chkOnlyUserDefinedDataSets.Name = "m_chkOnlyUserDefinedDataSets";
      this.m_chkOnlyUserDefinedDataSets.Size = new System.Drawing.Size(181, 30);
      this.m_chkOnlyUserDefinedDataSets.TabIndex = 19;
      this.m_chkOnlyUserDefinedDataSets.Text = "Only own data sets";
      this.m_chkOnlyUserDefinedDataSets.UseVisualStyleBackColor = true;
      this.m_chkOnlyUserDefinedDataSets.CheckedChanged += new System.EventHandler(this.OnToggleShowOnlyUserCreatedTariffs);
      // 
      // m_chkAllVersions
      // 
      this.m_chkAllVersions.AutoSize = true;
      this.m_chkAllVersions.Dock = System.Windows.Forms.DockStyle.Left;
      this.m_chkAllVersions.Location = new System.Drawing.Point(446, 3);
      this.m_chkAllVersions.Name = "m_chkAllVersions";
      this.m_chkAllVersions.Size = new System.Drawing.Size(149, 30);
      this.m_chkAllVersions.TabIndex = 20;
      this.m_chkAllVersions.Text = "All versions";
      this.m_chkAllVersions.UseVisualStyleBackColor = true;
      this.m_chkAllVersions.CheckedChanged += new System.EventHandler(this.OnToggleShowAllVersions);
      // 
      // m_utgTariffList
      // 
      this.m_utgTariffList.ContextMenuStrip = this.m_contextCountryGrid;
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.m_utgTariffList.DisplayLayout.Appearance = appearance1;
      this.m_utgTariffList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      this.m_utgTariffList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.m_utgTariffList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.m_utgTariffList.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.m_utgTariffList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.m_utgTariffList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.m_utgTariffList.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.m_utgTariffList.DisplayLayout.MaxColScrollRegions = 1;
      this.m_utgTariffList.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.m_utgTariffList.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.m_utgTariffList.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.m_utgTariffList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.m_utgTariffList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.m_utgTariffList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.m_utgTariffList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      this.m_utgTariffList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.m_utgTariffList.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.m_utgTariffList.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.LightGray;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.m_utgTariffList.DisplayLayout.Override.CellAppearance = appearance8;
      this.m_utgTariffList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.m_utgTariffList.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.m_utgTariffList.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      this.m_utgTariffList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.m_utgTariffList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance10.BackColor = System.Drawing.SystemColors.Window;
      appearance10.BorderColor = System.Drawing.Color.Silver;
      appearance10.TextHAlignAsString = "Left";
      this.m_utgTariffList.DisplayLayout.Override.RowAppearance = appearance10;
      this.m_utgTariffList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.m_utgTariffList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.m_utgTariffList.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.m_utgTariffList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
      this.m_utgTariffList.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
      this.m_utgTariffList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.m_utgTariffList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.m_utgTariffList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_utgTariffList.Location = new System.Drawing.Point(2, 24);
      this.m_utgTariffList.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
      this.m_utgTariffList.Name = "m_utgTariffList";
      this.m_utgTariffList.Size = new System.Drawing.Size(698, 384);
      this.m_utgTariffList.TabIndex = 17;
      this.m_utgTariffList.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
      this.m_utgTariffList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.OnInitializeLayout);
      this.m_utgTariffList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.OnSelectTariff);
      this.m_utgTariffList.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.OnClickTariff);
      this.m_utgTariffList.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.OnDoubleClickTariff);
      this.m_utgTariffList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.OnBeforeColumnChooserDisplayed);
      // 
      // m_contextCountryGrid
      // 
      this.m_contextCountryGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiNewTariff,
            this.m_tsmiEditTariff,
            this.m_tsmiCopyTariff,
            this.m_tsmiDeleteTariff,
            this.m_tsmiAddTariffToFavorites,
            this.m_tsmiDeleteTariffFromFavorites});
      this.m_contextCountryGrid.Name = "m_contextCountryGrid";
      this.m_contextCountryGrid.Size = new System.Drawing.Size(275, 136);
      this.m_contextCountryGrid.Text = "New";
      // 
      // m_tsmiNewTariff
      // 
      this.m_tsmiNewTariff.Image = Images.neu;
      this.m_tsmiNewTariff.Name = "m_tsmiNewTariff";
      this.m_tsmiNewTariff.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiNewTariff.Text = "New";
      this.m_tsmiNewTariff.Click += new System.EventHandler(this.OnClickAddTariffFromMenu);
      // 
      // m_tsmiEditTariff
      // 
      this.m_tsmiEditTariff.Image = Images.bearbeiten;
      this.m_tsmiEditTariff.Name = "m_tsmiEditTariff";
      this.m_tsmiEditTariff.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiEditTariff.Text = "Edit";
      this.m_tsmiEditTariff.Click += new System.EventHandler(this.OnClickEditTariffFromMenu);
      // 
      // m_tsmiCopyTariff
      // 
      this.m_tsmiCopyTariff.Image = Images.kopieren;
      this.m_tsmiCopyTariff.Name = "m_tsmiCopyTariff";
      this.m_tsmiCopyTariff.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiCopyTariff.Text = "Copy selection";
      this.m_tsmiCopyTariff.Click += new System.EventHandler(this.OnClickCopyTariffFromMenu);
      // 
      // m_tsmiDeleteTariff
      // 
      this.m_tsmiDeleteTariff.Image = Images.loeschen;
      this.m_tsmiDeleteTariff.Name = "m_tsmiDeleteTariff";
      this.m_tsmiDeleteTariff.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiDeleteTariff.Text = "Delete selection";
      this.m_tsmiDeleteTariff.Click += new System.EventHandler(this.OnClickDeleteTariffFromMenu);
      // 
      // m_tsmiAddTariffToFavorites
      // 
      this.m_tsmiAddTariffToFavorites.Image = Images.favoriten_hinzufuegen;
      this.m_tsmiAddTariffToFavorites.Name = "m_tsmiAddTariffToFavorites";
      this.m_tsmiAddTariffToFavorites.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiAddTariffToFavorites.Text = "Add selection to favorites";
      this.m_tsmiAddTariffToFavorites.Click += new System.EventHandler(this.OnClickAddFavoriteMenu);
      // 
      // m_tsmiDeleteTariffFromFavorites
      // 
      this.m_tsmiDeleteTariffFromFavorites.Image = Images.favoriten_loeschen;
      this.m_tsmiDeleteTariffFromFavorites.Name = "m_tsmiDeleteTariffFromFavorites";
      this.m_tsmiDeleteTariffFromFavorites.Size = new System.Drawing.Size(274, 22);
      this.m_tsmiDeleteTariffFromFavorites.Text = "Remove selection from favorites";
      this.m_tsmiDeleteTariffFromFavorites.Click += new System.EventHandler(this.OnClickDeleteFavoriteMenu);
      // 
      // m_toolStripTariffs
      // 
      this.m_toolStripTariffs.BackColor = System.Drawing.Color.White;
      this.m_toolStripTariffs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_toolStripTariffs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnAdd,
            this.m_tsbtnEdit,
            this.m_tsbtnCopy,
            this.m_tsbtnDelete,
            this.toolStripSeparator1,
            this.m_tsbtnChooseColumns,
            this.toolStripSeparator2,
            this.m_tslSearching,
            this.m_tstbSearching,
            this.m_tslWithPlaceholder});
      this.m_toolStripTariffs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.m_toolStripTariffs.Location = new System.Drawing.Point(0, 0);
      this.m_toolStripTariffs.Name = "m_toolStripTariffs";
      this.m_toolStripTariffs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.m_toolStripTariffs.Size = new System.Drawing.Size(702, 24);
      this.m_toolStripTariffs.TabIndex = 18;
      this.m_toolStripTariffs.Text = "toolStrip2";
      // 
      // m_tsbtnAdd
      // 
      this.m_tsbtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_tsbtnAdd.Image = Images.neu;
      this.m_tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.m_tsbtnAdd.Name = "m_tsbtnAdd";
      this.m_tsbtnAdd.Size = new System.Drawing.Size(23, 20);
      this.m_tsbtnAdd.Tag = "New";
      this.m_tsbtnAdd.Text = "New";
      this.m_tsbtnAdd.ToolTipText = "New";
      this.m_tsbtnAdd.Click += new System.EventHandler(this.OnClickAddTariff);
      // 
      // m_tsbtnEdit
      // 
      this.m_tsbtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_tsbtnEdit.Image = Images.bearbeiten;
      this.m_tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.m_tsbtnEdit.Name = "m_tsbtnEdit";
      this.m_tsbtnEdit.Size = new System.Drawing.Size(23, 20);
      this.m_tsbtnEdit.Text = "Edit";
      this.m_tsbtnEdit.ToolTipText = "Edit";
      this.m_tsbtnEdit.Click += new System.EventHandler(this.OnClickEditTariff);
      // 
      // m_tsbtnCopy
      // 
      this.m_tsbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_tsbtnCopy.Image = Images.kopieren;
      this.m_tsbtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.m_tsbtnCopy.Name = "m_tsbtnCopy";
      this.m_tsbtnCopy.Size = new System.Drawing.Size(23, 20);
      this.m_tsbtnCopy.Text = "Copy selection";
      this.m_tsbtnCopy.Click += new System.EventHandler(this.OnClickCopyTariff);
      // 
      // m_tsbtnDelete
      // 
      this.m_tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_tsbtnDelete.Image = Images.loeschen;
      this.m_tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.m_tsbtnDelete.Name = "m_tsbtnDelete";
      this.m_tsbtnDelete.Size = new System.Drawing.Size(23, 20);
      this.m_tsbtnDelete.Text = "Delete selection";
      this.m_tsbtnDelete.ToolTipText = "Delete selection";
      this.m_tsbtnDelete.Click += new System.EventHandler(this.OnClickDeleteTariff);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
      // 
      // m_tsbtnChooseColumns
      // 
      this.m_tsbtnChooseColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_tsbtnChooseColumns.Image = Images.spalten_auswaehlen;
      this.m_tsbtnChooseColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.m_tsbtnChooseColumns.Name = "m_tsbtnChooseColumns";
      this.m_tsbtnChooseColumns.Size = new System.Drawing.Size(23, 20);
      this.m_tsbtnChooseColumns.Text = "Choose columns";
      this.m_tsbtnChooseColumns.ToolTipText = "Choose columns";
      this.m_tsbtnChooseColumns.Click += new System.EventHandler(this.OnClickChooseColumnsFromButton);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
      // 
      // m_tslSearching
      // 
      this.m_tslSearching.Margin = new System.Windows.Forms.Padding(10, 4, 0, 2);
      this.m_tslSearching.Name = "m_tslSearching";
      this.m_tslSearching.Size = new System.Drawing.Size(39, 15);
      this.m_tslSearching.Text = "Search";
      // 
      // m_tstbSearching
      // 
      this.m_tstbSearching.AccessibleName = "Search";
      this.m_tstbSearching.Name = "m_tstbSearching";
      this.m_tstbSearching.Size = new System.Drawing.Size(235, 23);
      this.m_tstbSearching.Leave += new System.EventHandler(this.OnClickSearchReset);
      this.m_tstbSearching.TextChanged += new System.EventHandler(this.OnSearchTextChanged);
      // 
      // m_tslWithPlaceholder
      // 
      this.m_tslWithPlaceholder.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
      this.m_tslWithPlaceholder.Name = "m_tslWithPlaceholder";
      this.m_tslWithPlaceholder.Size = new System.Drawing.Size(205, 15);
      this.m_tslWithPlaceholder.Text = "Search with placeholder";
      // 
      // tableLayoutPanelMain
      // 
      this.tableLayoutPanelMain.ColumnCount = 1;
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.Controls.Add(this.panelBottom, 0, 1);
      this.tableLayoutPanelMain.Controls.Add(this.m_splitContainer, 0, 0);
      this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.RowCount = 2;
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.Size = new System.Drawing.Size(932, 485);
      this.tableLayoutPanelMain.TabIndex = 1;
      // 
      // panelBottom
      // 
      this.panelBottom.Controls.Add(this.tableLayoutPanelButtons);
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBottom.Location = new System.Drawing.Point(3, 453);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(926, 29);
      this.panelBottom.TabIndex = 0;
      // 
      // tableLayoutPanelButtons
      // 
      this.tableLayoutPanelButtons.ColumnCount = 9;
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 249F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tableLayoutPanelButtons.Controls.Add(this.panelButtons, 6, 0);
      this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tableLayoutPanelButtons.Location = new System.Drawing.Point(0, -5);
      this.tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(2);
      this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
      this.tableLayoutPanelButtons.RowCount = 1;
      this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.1F));
      this.tableLayoutPanelButtons.Size = new System.Drawing.Size(926, 34);
      this.tableLayoutPanelButtons.TabIndex = 1;
      this.tableLayoutPanelButtons.SetColumnSpan(this.panelButtons, 3);
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.m_cmdHelp);
      this.panelButtons.Controls.Add(this.m_cmdCancel);
      this.panelButtons.Controls.Add(this.m_cmdSelect);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelButtons.Location = new System.Drawing.Point(709, 3);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(214, 28);
      this.panelButtons.TabIndex = 14;
      // 
      // m_cmdHelp
      // 
      this.m_cmdHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.m_cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.m_cmdHelp.Image = Images.help;
      this.m_cmdHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_cmdHelp.Location = new System.Drawing.Point(9, 2);
      this.m_cmdHelp.Margin = new System.Windows.Forms.Padding(0);
      this.m_cmdHelp.Name = "m_cmdHelp";
      this.m_cmdHelp.Size = new System.Drawing.Size(30, 25);
      this.m_cmdHelp.TabIndex = 6;
      this.m_cmdHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.m_cmdHelp.UseVisualStyleBackColor = true;
      this.m_cmdHelp.Click += new System.EventHandler(this.OnClickHelp);
      // 
      // m_cmdCancel
      // 
      this.m_cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_cmdCancel.Location = new System.Drawing.Point(131, 2);
      this.m_cmdCancel.Margin = new System.Windows.Forms.Padding(0);
      this.m_cmdCancel.Name = "m_cmdCancel";
      this.m_cmdCancel.Size = new System.Drawing.Size(80, 25);
      this.m_cmdCancel.TabIndex = 11;
      this.m_cmdCancel.Text = "Cancel";
      this.m_cmdCancel.UseVisualStyleBackColor = true;
      // 
      // m_cmdSelect
      // 
      this.m_cmdSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.m_cmdSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_cmdSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_cmdSelect.Location = new System.Drawing.Point(45, 2);
      this.m_cmdSelect.Margin = new System.Windows.Forms.Padding(0);
      this.m_cmdSelect.Name = "m_cmdSelect";
      this.m_cmdSelect.Size = new System.Drawing.Size(80, 25);
      this.m_cmdSelect.TabIndex = 7;
      this.m_cmdSelect.Text = "Select";
      this.m_cmdSelect.UseVisualStyleBackColor = true;
      this.m_cmdSelect.Click += new System.EventHandler(this.OnClickSelect);
      // 
      // m_lblCountries
      // 
      this.m_lblCountries.AutoSize = true;
      this.m_lblCountries.Location = new System.Drawing.Point(3, 4);
      this.m_lblCountries.Name = "m_lblCountries";
      this.m_lblCountries.Size = new System.Drawing.Size(66, 13);
      this.m_lblCountries.TabIndex = 16;
      this.m_lblCountries.Text = "Countries:";
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "Favorite");
      this.imageList1.Images.SetKeyName(1, "NoFavorite");
      // 
      // m_menuStrip
      // 
      this.m_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiOfflineModeLabel});
      this.m_menuStrip.Location = new System.Drawing.Point(0, 0);
      this.m_menuStrip.Name = "m_menuStrip";
      this.m_menuStrip.Size = new System.Drawing.Size(932, 24);
      this.m_menuStrip.TabIndex = 2;
      this.m_menuStrip.Text = "menuStrip1";
      // 
      // m_tsmiOfflineModeLabel
      // 
      this.m_tsmiOfflineModeLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.m_tsmiOfflineModeLabel.Name = "m_tsmiOfflineModeLabel";
      this.m_tsmiOfflineModeLabel.Size = new System.Drawing.Size(95, 20);
      this.m_tsmiOfflineModeLabel.Text = "Offline";
      // 
      // panelContent
      // 
      this.panelContent.Controls.Add(this.tableLayoutPanelMain);
      this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelContent.Location = new System.Drawing.Point(0, 24);
      this.panelContent.Name = "panelContent";
      this.panelContent.Size = new System.Drawing.Size(932, 485);
      this.panelContent.TabIndex = 3;
      // 
      // FormTariffList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(932, 509);
      this.Controls.Add(this.panelContent);
      this.Controls.Add(this.m_menuStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MainMenuStrip = this.m_menuStrip;
      this.Name = "FormTariffList";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Tariffs";
      this.Shown += new System.EventHandler(this.OnShown);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
      this.m_splitContainer.Panel1.ResumeLayout(false);
      this.m_splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
      this.m_splitContainer.ResumeLayout(false);
      this.tableLayoutPanelCountries.ResumeLayout(false);
      this.tableLayoutPanelCountries.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_dgvCountryList)).EndInit();
      this.panelLine1.ResumeLayout(false);
      this.panelLine1.PerformLayout();
      this.tableLayoutPanelTariffs.ResumeLayout(false);
      this.tableLayoutPanelTariffs.PerformLayout();
      this.tableLayoutPanelOptions.ResumeLayout(false);
      this.tableLayoutPanelOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_utgTariffList)).EndInit();
      this.m_contextCountryGrid.ResumeLayout(false);
      this.m_toolStripTariffs.ResumeLayout(false);
      this.m_toolStripTariffs.PerformLayout();
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.panelBottom.ResumeLayout(false);
      this.tableLayoutPanelButtons.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.m_menuStrip.ResumeLayout(false);
      this.m_menuStrip.PerformLayout();
      this.panelContent.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.SplitContainer m_splitContainer;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCountries;
    private System.Windows.Forms.ToolStrip m_toolStripCountries;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTariffs;
    private System.Windows.Forms.ToolStrip m_toolStripTariffs;
    private System.Windows.Forms.ToolStripButton m_tsbtnAdd;
    private System.Windows.Forms.ToolStripButton m_tsbtnEdit;
    private System.Windows.Forms.ToolStripButton m_tsbtnDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton m_tsbtnChooseColumns;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private Infragistics.Win.UltraWinGrid.UltraGrid m_utgTariffList;
    private System.Windows.Forms.ToolStripButton m_tsbtnCopy;
    private System.Windows.Forms.ContextMenuStrip m_contextCountryGrid;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiNewTariff;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiEditTariff;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiCopyTariff;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiAddTariffToFavorites;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteTariffFromFavorites;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteTariff;
    private System.Windows.Forms.ToolStripLabel m_tslSearching;
    private System.Windows.Forms.ToolStripTextBox m_tstbSearching;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
    private System.Windows.Forms.Button m_cmdCancel;
    private System.Windows.Forms.Button m_cmdSelect;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOptions;
    private System.Windows.Forms.CheckBox m_chkWithNotAvailableDataSets;
    private System.Windows.Forms.CheckBox m_chkOnlyUserDefinedDataSets;
    private System.Windows.Forms.ToolStripLabel m_tslWithPlaceholder;
    private System.Windows.Forms.Button m_cmdHelp;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.DataGridView m_dgvCountryList;
    private System.Windows.Forms.DataGridViewImageColumn columnFavorite;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnCountry;
    private System.Windows.Forms.CheckBox m_chkAllVersions;
    private System.Windows.Forms.MenuStrip m_menuStrip;
    private System.Windows.Forms.ToolStripMenuItem m_tsmiOfflineModeLabel;
    private System.Windows.Forms.Panel panelContent;
    private System.Windows.Forms.Label m_lblCountries;
    private System.Windows.Forms.Panel panelLine1;
  }
}

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuareTix.Common.Extensions;
using QuareTix.Common.Forms;
using QuareTix.Common.Utils;
using QuareTix.PV.Calculation.Simulation.Losses;
using QuareTix.PV.DB.Core;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Commands;
using QuareTix.PV.Main.Config;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Models.Config;
using QuareTix.PV.Models.PvField;
using QuareTix.PV.Models.Simulation;
using QuareTix.PV.Models.Simulation.Sunshades;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;

using BravoMex.PV.Calculation.Services.Economy;
using BravoMex.PV.Calculation.Shadows;
using BravoMex.PV.Controls;
using BravoMex.PV.Main.Commands;
using BravoMex.PV.Main.DisplayValues;
using BravoMex.PV.Main.Dxf;
using BravoMex.PV.Main.Modules.Controller;
using BravoMex.PV.Main.PvField.MeteoSyn;
using BravoMex.PV.Main.Simulation.SimulationResult.LossFlow;
using BravoMex.PV.Models.Economy;
using BravoMex.PV.Properties;
using BravoMex.PV.Tools;
using BravoMex.PV.WpfGUI;
using BravoMex.PV.WpfGUI.SimulationWpf;

using StringResources = RuntimeSupport.MainHiddenStrings;

namespace BravoMex.PV.GUI
{
    public partial class ucPvField : Page, IPvFieldView
    {
        /// <summary>
        /// Builds the page layout: a 4-column, 5-row outer table whose 182-pixel column and
        /// percent-filled row hold the area tree group box, with the totals strip in the 32-pixel
        /// fourth row. Each control is suspended or put in BeginInit before setup and resumed
        /// afterwards, so the order of the closing ResumeLayout and EndInit calls has to mirror the
        /// opening ones.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucPvField));
            Infragistics.Win.Appearance treeAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance columnHeaderAppearance = new Infragistics.Win.Appearance();
            UltraTreeColumnSet mainColumnSet = new UltraTreeColumnSet();
            UltraTreeNodeColumn checkColumn = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance checkActiveCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance checkCellAppearance = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn nameColumn = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance nameActiveCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance nameCellAppearance = new Infragistics.Win.Appearance();
            UltraTreeColumnSet secondColumnSet = new UltraTreeColumnSet();
            Infragistics.Win.Appearance secondActiveCellAppearance = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn secondNameColumn = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance secondNameCellAppearance = new Infragistics.Win.Appearance();
            UltraTreeColumnSet rootColumnSet = new UltraTreeColumnSet();
            UltraTreeNode firstNode = new UltraTreeNode();
            UltraTreeNode secondNode = new UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance activeNodeAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance selectedNodeAppearance = new Infragistics.Win.Appearance();
            ValueListItem firstOptionItem = new ValueListItem();
            ValueListItem secondOptionItem = new ValueListItem();
            Infragistics.Win.Appearance toolTipAppearance = new Infragistics.Win.Appearance();
            treeContextMenu = new ContextMenuStrip(components);
            newMenuItem = new ToolStripMenuItem();
            copyMenuItem = new ToolStripMenuItem();
            deleteMenuItem = new ToolStripMenuItem();
            menuSeparator = new ToolStripSeparator();
            applyToAllMenuItem = new ToolStripMenuItem();
            copySettingsMenuItem = new ToolStripMenuItem();
            pasteSettingsMenuItem = new ToolStripMenuItem();
            toolTip = new System.Windows.Forms.ToolTip(components);
            orientationButton = new Button();
            mainTableLayout = new TableLayoutPanel();
            fieldsGroupBox = new AlsavexGroupBox();
            splitContainer = new SplitContainer();
            fieldsTree = new UltraTree();
            toolbarPanel = new Panel();
            treeToolStrip = new ToolStrip();
            newButton = new ToolStripButton();
            copyButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            toolStripSeparator = new ToolStripSeparator();
            applyToAllButton = new ToolStripButton();
            copySettingsButton = new ToolStripButton();
            pasteSettingsButton = new ToolStripButton();
            fieldPanel = new Panel();
            fieldTableLayout = new TableLayoutPanel();
            secondOptionEditButton = new Button();
            separatorLine = new Panel();
            headerPanel = new Panel();
            firstOptionCheckBox = new CheckBox();
            firstOptionButtonsPanel = new Panel();
            firstOptionTurnButton = new Button();
            firstOptionEditButton = new Button();
            firstOptionPictureBox = new AlsavexPictureBox();
            secondOptionCheckBox = new CheckBox();
            secondOptionPictureBox = new AlsavexPictureBox();
            summaryPanel = new Panel();
            summaryValue6Label = new Label();
            summaryValue5Label = new Label();
            summaryCaption5Label = new Label();
            summaryCaption4Label = new Label();
            summaryValue4Label = new Label();
            summaryCaption6Label = new Label();
            summaryValue3Label = new Label();
            summaryCaption3Label = new Label();
            summaryUnit2Label = new Label();
            summaryValue2Label = new Label();
            summaryCaption2Label = new Label();
            summaryCaption1Label = new Label();
            summaryValue1Label = new Label();
            summaryUnit1Label = new Label();
            inputPanel = new Panel();
            inputCaption2Label = new Label();
            inputUnitLabel = new Label();
            inputCaption1Label = new Label();
            inputFactorEditor = new AlsavexNumericEditor();
            inputValueEditor = new AlsavexNumericEditor();
            inputLinkLabel = new LinkLabel();
            detailsLinkLabel = new LinkLabel();
            mountingPanel = new Panel();
            mountingGroupBox = new AlsavexGroupBox();
            mountingHintLabel = new Label();
            firstAngleMarkerPanel = new Panel();
            secondAngleMarkerPanel = new Panel();
            mountingComboBox = new ComboBox();
            mountingValueEditor = new AlsavexNumericEditor();
            mountingValueLabel = new Label();
            mountingCheckBox = new CheckBox();
            mountingPictureBox = new PictureBox();
            anglePreviewPanel = new Panel();
            secondAngleLabel = new Label();
            firstAngleUnitLabel = new Label();
            secondAngleEditor = new AlsavexNumericEditor();
            firstAngleEditor = new AlsavexNumericEditor();
            mountingValueUnitLabel = new Label();
            secondAngleUnitLabel = new Label();
            firstAngleLabel = new Label();
            bottomPanel = new Panel();
            alternativePanel = new Panel();
            alternativeTableLayout = new TableLayoutPanel();
            alternativeContentPanel = new Panel();
            alternativeHeaderPanel = new Panel();
            alternativeCaptionLabel = new Label();
            alternativeOptionSet = new UltraOptionSet();
            alternativeUnitLabel = new Label();
            alternativeValueEditor = new AlsavexNumericEditor();
            hostPanel = new Panel();
            totalsPanel = new Panel();
            totalValue2Label = new Label();
            totalCaption2Label = new Label();
            totalValue1Label = new Label();
            totalCaption1Label = new Label();
            ultraToolTipManager = new UltraToolTipManager(components);
            treeContextMenu.SuspendLayout();
            mainTableLayout.SuspendLayout();
            fieldsGroupBox.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)fieldsTree).BeginInit();
            toolbarPanel.SuspendLayout();
            treeToolStrip.SuspendLayout();
            fieldPanel.SuspendLayout();
            fieldTableLayout.SuspendLayout();
            firstOptionButtonsPanel.SuspendLayout();
            ((ISupportInitialize)firstOptionPictureBox).BeginInit();
            ((ISupportInitialize)secondOptionPictureBox).BeginInit();
            summaryPanel.SuspendLayout();
            inputPanel.SuspendLayout();
            ((ISupportInitialize)inputFactorEditor).BeginInit();
            ((ISupportInitialize)inputValueEditor).BeginInit();
            mountingPanel.SuspendLayout();
            mountingGroupBox.SuspendLayout();
            ((ISupportInitialize)mountingValueEditor).BeginInit();
            ((ISupportInitialize)mountingPictureBox).BeginInit();
            ((ISupportInitialize)secondAngleEditor).BeginInit();
            ((ISupportInitialize)firstAngleEditor).BeginInit();
            alternativePanel.SuspendLayout();
            alternativeTableLayout.SuspendLayout();
            alternativeHeaderPanel.SuspendLayout();
            ((ISupportInitialize)alternativeOptionSet).BeginInit();
            ((ISupportInitialize)alternativeValueEditor).BeginInit();
            totalsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // treeContextMenu
            // 
            treeContextMenu.Items.AddRange(new ToolStripItem[] { newMenuItem, copyMenuItem, deleteMenuItem, menuSeparator, applyToAllMenuItem, copySettingsMenuItem, pasteSettingsMenuItem });
            treeContextMenu.Name = StringResources.Get(8228);
            treeContextMenu.Size = new Size(220, 142);
            treeContextMenu.Opening += OnTreeContextMenuOpening;
            // 
            // newMenuItem
            // 
            newMenuItem.Image = Images.neu;
            newMenuItem.Name = StringResources.Get(25970);
            newMenuItem.Size = new Size(219, 22);
            newMenuItem.Text = StringResources.Get(21446);
            newMenuItem.Click += OnNewClick;
            // 
            // copyMenuItem
            // 
            copyMenuItem.Image = Images.kopieren;
            copyMenuItem.Name = StringResources.Get(8852);
            copyMenuItem.Size = new Size(219, 22);
            copyMenuItem.Text = StringResources.Get(71718);
            copyMenuItem.Click += OnCopyClick;
            // 
            // deleteMenuItem
            // 
            deleteMenuItem.Image = Images.loeschen;
            deleteMenuItem.Name = StringResources.Get(88388);
            deleteMenuItem.Size = new Size(219, 22);
            deleteMenuItem.Text = StringResources.Get(8980);
            deleteMenuItem.Click += OnDeleteClick;
            // 
            // menuSeparator
            // 
            menuSeparator.Name = StringResources.Get(10726);
            menuSeparator.Size = new Size(216, 6);
            // 
            // applyToAllMenuItem
            // 
            applyToAllMenuItem.Image = Images.ModulFuerAlleUebernehmen;
            applyToAllMenuItem.Name = StringResources.Get(88440);
            applyToAllMenuItem.Size = new Size(219, 22);
            applyToAllMenuItem.Text = StringResources.Get(77758);
            applyToAllMenuItem.Click += OnApplyToAllClick;
            // 
            // copySettingsMenuItem
            // 
            copySettingsMenuItem.Image = Images.kopieren;
            copySettingsMenuItem.Name = StringResources.Get(88522);
            copySettingsMenuItem.Size = new Size(219, 22);
            copySettingsMenuItem.Text = StringResources.Get(77872);
            copySettingsMenuItem.Click += OnCopySettingsClick;
            // 
            // pasteSettingsMenuItem
            // 
            pasteSettingsMenuItem.Image = Images.einfuegen;
            pasteSettingsMenuItem.Name = StringResources.Get(88600);
            pasteSettingsMenuItem.Size = new Size(219, 22);
            pasteSettingsMenuItem.Text = StringResources.Get(77980);
            pasteSettingsMenuItem.Click += OnPasteSettingsClick;
            // 
            // orientationButton
            // 
            orientationButton.Image = (Image)resources.GetObject(StringResources.Get(88678));
            orientationButton.ImeMode = ImeMode.NoControl;
            orientationButton.Location = new Point(251, 30);
            orientationButton.Name = StringResources.Get(88744);
            orientationButton.Size = new Size(23, 23);
            orientationButton.TabIndex = 5;
            toolTip.SetToolTip(orientationButton, StringResources.Get(88798));
            orientationButton.UseVisualStyleBackColor = true;
            orientationButton.Click += OnOrientationButtonClick;
            // 
            // mainTableLayout
            // 
            mainTableLayout.ColumnCount = 4;
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 182F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            mainTableLayout.Controls.Add(fieldsGroupBox, 1, 2);
            mainTableLayout.Controls.Add(totalsPanel, 2, 3);
            mainTableLayout.Dock = DockStyle.Fill;
            mainTableLayout.Font = new Font(StringResources.Get(930), 8.25F);
            mainTableLayout.Location = new Point(0, 0);
            mainTableLayout.MinimumSize = new Size(900, 500);
            mainTableLayout.Name = StringResources.Get(4172);
            mainTableLayout.RowCount = 5;
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            mainTableLayout.Size = new Size(925, 1147);
            mainTableLayout.TabIndex = 0;
            // 
            // fieldsGroupBox
            // 
            mainTableLayout.SetColumnSpan(fieldsGroupBox, 2);
            fieldsGroupBox.Controls.Add(splitContainer);
            fieldsGroupBox.Dock = DockStyle.Fill;
            fieldsGroupBox.Font = new Font(StringResources.Get(930), 8F);
            fieldsGroupBox.Location = new Point(13, 47);
            fieldsGroupBox.Name = StringResources.Get(88848);
            fieldsGroupBox.Size = new Size(899, 1055);
            fieldsGroupBox.TabIndex = 1;
            fieldsGroupBox.TabStop = false;
            // 
            // splitContainer
            // 
            splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer.BackColor = SystemColors.Control;
            splitContainer.Location = new Point(3, 10);
            splitContainer.Margin = new Padding(3, 10, 3, 3);
            splitContainer.Name = StringResources.Get(88882);
            splitContainer.Panel1.BackColor = Color.White;
            splitContainer.Panel1.Controls.Add(fieldsTree);
            splitContainer.Panel1.Controls.Add(toolbarPanel);
            splitContainer.Panel2.BackColor = Color.White;
            splitContainer.Panel2.Controls.Add(fieldPanel);
            splitContainer.Panel2.Controls.Add(alternativePanel);
            splitContainer.Panel2.Controls.Add(hostPanel);
            splitContainer.Size = new Size(893, 1039);
            splitContainer.SplitterDistance = 194;
            splitContainer.TabIndex = 13;
            // 
            // fieldsTree
            // 
            treeAppearance.ForeColor = Color.Black;
            fieldsTree.Appearance = treeAppearance;
            fieldsTree.BorderStyle = UIElementBorderStyle.None;
            fieldsTree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            fieldsTree.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            fieldsTree.ColumnSettings.BorderStyleCell = (UIElementBorderStyle)12;
            fieldsTree.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            columnHeaderAppearance.BackColor = Color.White;
            columnHeaderAppearance.BackColor2 = Color.White;
            columnHeaderAppearance.BorderColor = Color.White;
            columnHeaderAppearance.BorderColor2 = Color.White;
            columnHeaderAppearance.BorderColor3DBase = Color.White;
            columnHeaderAppearance.ForeColor = Color.White;
            fieldsTree.ColumnSettings.ColumnHeaderAppearance = columnHeaderAppearance;
            mainColumnSet.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Free;
            mainColumnSet.ColumnAutoSizeMode = (Infragistics.Win.UltraWinTree.ColumnAutoSizeMode)4;
            checkActiveCellAppearance.BackColor = Color.Transparent;
            checkColumn.ActiveCellAppearance = checkActiveCellAppearance;
            checkColumn.AllowCellEdit = AllowCellEdit.Disabled;
            checkColumn.AllowSorting = DefaultableBoolean.False;
            checkCellAppearance.BorderColor = Color.Transparent;
            checkColumn.CellAppearance = checkCellAppearance;
            checkColumn.Key = StringResources.Get(71826);
            checkColumn.LayoutInfo.PreferredCellSize = new Size(30, 0);
            checkColumn.LayoutInfo.SpanX = 2;
            checkColumn.LayoutInfo.SpanY = 2;
            nameActiveCellAppearance.BackColor = Color.Transparent;
            nameColumn.ActiveCellAppearance = nameActiveCellAppearance;
            nameColumn.AllowCellEdit = AllowCellEdit.Full;
            nameColumn.AllowSorting = DefaultableBoolean.False;
            nameColumn.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.None;
            nameColumn.CanShowExpansionIndicator = DefaultableBoolean.False;
            nameCellAppearance.BorderColor = Color.DarkGray;
            nameColumn.CellAppearance = nameCellAppearance;
            nameColumn.Key = StringResources.Get(71806);
            nameColumn.LayoutInfo.PreferredCellSize = new Size(100, 0);
            nameColumn.LayoutInfo.SpanX = 2;
            nameColumn.LayoutInfo.SpanY = 2;
            mainColumnSet.Columns.Add(checkColumn);
            mainColumnSet.Columns.Add(nameColumn);
            mainColumnSet.Key = StringResources.Get(71846);
            secondActiveCellAppearance.BorderColor = Color.Transparent;
            secondColumnSet.ActiveCellAppearance = secondActiveCellAppearance;
            secondNameCellAppearance.BorderColor = Color.Transparent;
            secondNameColumn.CellAppearance = secondNameCellAppearance;
            secondNameColumn.Key = StringResources.Get(71806);
            secondColumnSet.Columns.Add(secondNameColumn);
            secondColumnSet.Key = StringResources.Get(76942);
            fieldsTree.ColumnSettings.ColumnSets.Add(mainColumnSet);
            fieldsTree.ColumnSettings.ColumnSets.Add(secondColumnSet);
            fieldsTree.ColumnSettings.HeaderStyle = HeaderStyle.WindowsVista;
            fieldsTree.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            rootColumnSet.BorderStyleCell = UIElementBorderStyle.None;
            rootColumnSet.BorderStyleColumnHeader = UIElementBorderStyle.None;
            rootColumnSet.HeaderStyle = HeaderStyle.WindowsVista;
            rootColumnSet.ShowSortIndicators = DefaultableBoolean.False;
            fieldsTree.ColumnSettings.RootColumnSet = rootColumnSet;
            fieldsTree.ColumnSettings.ShowBandNodes = (ShowBandNodes)1;
            fieldsTree.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
            fieldsTree.ContextMenuStrip = treeContextMenu;
            fieldsTree.Dock = DockStyle.Fill;
            fieldsTree.FullRowSelect = true;
            fieldsTree.HideExpansionIndicators = (HideExpansionIndicators)1;
            fieldsTree.HideSelection = false;
            fieldsTree.ImageTransparentColor = Color.Transparent;
            fieldsTree.IncludeCollapsedDescendantsOnRangeSelection = DefaultableBoolean.False;
            fieldsTree.Location = new Point(0, 32);
            fieldsTree.Name = StringResources.Get(88916);
            fieldsTree.NodeConnectorColor = SystemColors.ControlDark;
            fieldsTree.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            firstNode.AllowCellEdit = AllowCellEdit.Disabled;
            firstNode.Text = StringResources.Get(77024);
            secondNode.Text = StringResources.Get(77074);
            fieldsTree.Nodes.AddRange(new UltraTreeNode[] { firstNode, secondNode });
            activeNodeAppearance.ForeColor = Color.Black;
            treeOverride.ActiveNodeAppearance = activeNodeAppearance;
            selectedNodeAppearance.ForeColor = Color.Black;
            treeOverride.SelectedNodeAppearance = selectedNodeAppearance;
            fieldsTree.Override = treeOverride;
            fieldsTree.Scrollable = (Scrollbar)6;
            fieldsTree.SelectionBehavior = (Infragistics.Win.UltraWinTree.SelectionBehavior)2;
            fieldsTree.Size = new Size(194, 1007);
            fieldsTree.TabIndex = 1;
            fieldsTree.TabStop = false;
            fieldsTree.ViewStyle = (Infragistics.Win.UltraWinTree.ViewStyle)4;
            fieldsTree.AfterSelect += OnFieldsTreeAfterSelect;
            fieldsTree.BeforeCellExitEditMode += OnFieldsTreeBeforeCellExitEditMode;
            fieldsTree.CellValueChanged += OnFieldsTreeCellValueChanged;
            // 
            // toolbarPanel
            // 
            toolbarPanel.BackColor = Color.Transparent;
            toolbarPanel.Controls.Add(treeToolStrip);
            toolbarPanel.Dock = DockStyle.Top;
            toolbarPanel.Location = new Point(0, 0);
            toolbarPanel.Name = StringResources.Get(318);
            toolbarPanel.Size = new Size(194, 32);
            toolbarPanel.TabIndex = 2;
            // 
            // treeToolStrip
            // 
            treeToolStrip.AutoSize = false;
            treeToolStrip.BackColor = Color.White;
            treeToolStrip.Items.AddRange(new ToolStripItem[] { newButton, copyButton, deleteButton, toolStripSeparator, applyToAllButton, copySettingsButton, pasteSettingsButton });
            treeToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            treeToolStrip.Location = new Point(0, 0);
            treeToolStrip.Name = StringResources.Get(63040);
            treeToolStrip.RenderMode = ToolStripRenderMode.System;
            treeToolStrip.Size = new Size(194, 23);
            treeToolStrip.TabIndex = 0;
            treeToolStrip.TabStop = true;
            treeToolStrip.Text = StringResources.Get(63040);
            // 
            // newButton
            // 
            newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newButton.Image = Images.neu;
            newButton.ImageTransparentColor = Color.Magenta;
            newButton.Name = StringResources.Get(88950);
            newButton.Size = new Size(23, 20);
            newButton.Text = StringResources.Get(22412);
            newButton.ToolTipText = StringResources.Get(21446);
            newButton.Click += OnNewClick;
            // 
            // copyButton
            // 
            copyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            copyButton.Image = Images.kopieren;
            copyButton.ImageTransparentColor = Color.Magenta;
            copyButton.Name = StringResources.Get(88966);
            copyButton.Size = new Size(23, 20);
            copyButton.Text = StringResources.Get(66182);
            copyButton.ToolTipText = StringResources.Get(71718);
            copyButton.Click += OnCopyClick;
            // 
            // deleteButton
            // 
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteButton.Image = Images.loeschen;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = StringResources.Get(71974);
            deleteButton.Size = new Size(23, 20);
            deleteButton.Text = StringResources.Get(66266);
            deleteButton.ToolTipText = StringResources.Get(8980);
            deleteButton.Click += OnDeleteClick;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = StringResources.Get(10654);
            toolStripSeparator.Size = new Size(6, 23);
            // 
            // applyToAllButton
            // 
            applyToAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            applyToAllButton.Image = Images.ModulFuerAlleUebernehmen;
            applyToAllButton.ImageTransparentColor = Color.Magenta;
            applyToAllButton.Name = StringResources.Get(88992);
            applyToAllButton.Size = new Size(23, 20);
            applyToAllButton.Text = StringResources.Get(66182);
            applyToAllButton.ToolTipText = StringResources.Get(77758);
            applyToAllButton.Click += OnApplyToAllClick;
            // 
            // copySettingsButton
            // 
            copySettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            copySettingsButton.Image = Images.kopieren;
            copySettingsButton.ImageTransparentColor = Color.Magenta;
            copySettingsButton.Name = StringResources.Get(63064);
            copySettingsButton.Size = new Size(23, 20);
            copySettingsButton.Text = StringResources.Get(63100);
            copySettingsButton.ToolTipText = StringResources.Get(77872);
            copySettingsButton.Click += OnCopySettingsClick;
            // 
            // pasteSettingsButton
            // 
            pasteSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pasteSettingsButton.Image = Images.einfuegen;
            pasteSettingsButton.ImageTransparentColor = Color.Magenta;
            pasteSettingsButton.Name = StringResources.Get(63190);
            pasteSettingsButton.Size = new Size(23, 20);
            pasteSettingsButton.Text = StringResources.Get(22448);
            pasteSettingsButton.ToolTipText = StringResources.Get(77980);
            pasteSettingsButton.Click += OnPasteSettingsClick;
            // 
            // fieldPanel
            // 
            fieldPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fieldPanel.Controls.Add(fieldTableLayout);
            fieldPanel.Location = new Point(0, 0);
            fieldPanel.Name = StringResources.Get(53146);
            fieldPanel.Size = new Size(692, 1039);
            fieldPanel.TabIndex = 0;
            fieldPanel.Layout += OnFieldPanelLayout;
            // 
            // fieldTableLayout
            // 
            fieldTableLayout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fieldTableLayout.ColumnCount = 4;
            fieldTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            fieldTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            fieldTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fieldTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            fieldTableLayout.Controls.Add(secondOptionEditButton, 1, 6);
            fieldTableLayout.Controls.Add(separatorLine, 1, 12);
            fieldTableLayout.Controls.Add(headerPanel, 1, 1);
            fieldTableLayout.Controls.Add(firstOptionCheckBox, 1, 2);
            fieldTableLayout.Controls.Add(firstOptionButtonsPanel, 1, 3);
            fieldTableLayout.Controls.Add(firstOptionPictureBox, 2, 3);
            fieldTableLayout.Controls.Add(secondOptionCheckBox, 1, 5);
            fieldTableLayout.Controls.Add(secondOptionPictureBox, 2, 6);
            fieldTableLayout.Controls.Add(summaryPanel, 1, 13);
            fieldTableLayout.Controls.Add(inputPanel, 1, 8);
            fieldTableLayout.Controls.Add(detailsLinkLabel, 1, 10);
            fieldTableLayout.Controls.Add(mountingPanel, 0, 9);
            fieldTableLayout.Controls.Add(bottomPanel, 0, 15);
            fieldTableLayout.Location = new Point(0, 0);
            fieldTableLayout.MinimumSize = new Size(600, 0);
            fieldTableLayout.Name = StringResources.Get(89034);
            fieldTableLayout.RowCount = 17;
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 104F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 144F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
            fieldTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            fieldTableLayout.Size = new Size(692, 1016);
            fieldTableLayout.TabIndex = 0;
            // 
            // secondOptionEditButton
            // 
            secondOptionEditButton.Image = Images.bearbeiten;
            secondOptionEditButton.ImeMode = ImeMode.NoControl;
            secondOptionEditButton.Location = new Point(13, 313);
            secondOptionEditButton.Name = StringResources.Get(89068);
            secondOptionEditButton.Size = new Size(100, 25);
            secondOptionEditButton.TabIndex = 6;
            secondOptionEditButton.TabStop = false;
            secondOptionEditButton.Text = StringResources.Get(8828);
            secondOptionEditButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            secondOptionEditButton.UseVisualStyleBackColor = true;
            secondOptionEditButton.Click += OnSecondOptionEditClick;
            // 
            // separatorLine
            // 
            separatorLine.BackColor = SystemColors.ActiveBorder;
            fieldTableLayout.SetColumnSpan(separatorLine, 3);
            separatorLine.Dock = DockStyle.Fill;
            separatorLine.Location = new Point(13, 834);
            separatorLine.Margin = new Padding(3, 0, 20, 0);
            separatorLine.Name = StringResources.Get(89084);
            separatorLine.Size = new Size(659, 1);
            separatorLine.TabIndex = 47;
            // 
            // headerPanel
            // 
            headerPanel.BackColor = Color.White;
            fieldTableLayout.SetColumnSpan(headerPanel, 3);
            headerPanel.Dock = DockStyle.Fill;
            headerPanel.Location = new Point(10, 10);
            headerPanel.Margin = new Padding(0);
            headerPanel.Name = StringResources.Get(63542);
            headerPanel.Size = new Size(682, 140);
            headerPanel.TabIndex = 1;
            headerPanel.TabStop = true;
            // 
            // firstOptionCheckBox
            // 
            firstOptionCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            firstOptionCheckBox.AutoSize = true;
            fieldTableLayout.SetColumnSpan(firstOptionCheckBox, 2);
            firstOptionCheckBox.Font = new Font(StringResources.Get(930), 8.25F);
            firstOptionCheckBox.ImeMode = ImeMode.NoControl;
            firstOptionCheckBox.Location = new Point(13, 153);
            firstOptionCheckBox.Name = StringResources.Get(89102);
            firstOptionCheckBox.Size = new Size(243, 24);
            firstOptionCheckBox.TabIndex = 2;
            firstOptionCheckBox.Text = StringResources.Get(89134);
            firstOptionCheckBox.UseVisualStyleBackColor = true;
            firstOptionCheckBox.CheckedChanged += OnFirstOptionCheckedChanged;
            // 
            // firstOptionButtonsPanel
            // 
            firstOptionButtonsPanel.Controls.Add(firstOptionTurnButton);
            firstOptionButtonsPanel.Controls.Add(firstOptionEditButton);
            firstOptionButtonsPanel.Dock = DockStyle.Fill;
            firstOptionButtonsPanel.Location = new Point(13, 183);
            firstOptionButtonsPanel.Name = StringResources.Get(13890);
            firstOptionButtonsPanel.Size = new Size(134, 84);
            firstOptionButtonsPanel.TabIndex = 3;
            // 
            // firstOptionTurnButton
            // 
            firstOptionTurnButton.Image = Images.arrow_turn_right;
            firstOptionTurnButton.ImeMode = ImeMode.NoControl;
            firstOptionTurnButton.Location = new Point(0, 34);
            firstOptionTurnButton.Name = StringResources.Get(89222);
            firstOptionTurnButton.Size = new Size(100, 25);
            firstOptionTurnButton.TabIndex = 12;
            firstOptionTurnButton.Text = StringResources.Get(89256);
            firstOptionTurnButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            firstOptionTurnButton.UseVisualStyleBackColor = true;
            firstOptionTurnButton.Click += OnFirstOptionTurnClick;
            // 
            // firstOptionEditButton
            // 
            firstOptionEditButton.Image = Images.bearbeiten;
            firstOptionEditButton.ImeMode = ImeMode.NoControl;
            firstOptionEditButton.Location = new Point(0, 3);
            firstOptionEditButton.Name = StringResources.Get(89280);
            firstOptionEditButton.Size = new Size(100, 25);
            firstOptionEditButton.TabIndex = 4;
            firstOptionEditButton.TabStop = false;
            firstOptionEditButton.Text = StringResources.Get(8828);
            firstOptionEditButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            firstOptionEditButton.UseVisualStyleBackColor = true;
            firstOptionEditButton.Click += OnFirstOptionEditClick;
            // 
            // firstOptionPictureBox
            // 
            firstOptionPictureBox.DefaultImage = null;
            firstOptionPictureBox.Dock = DockStyle.Left;
            firstOptionPictureBox.Image = null;
            firstOptionPictureBox.ImeMode = ImeMode.NoControl;
            firstOptionPictureBox.Location = new Point(153, 183);
            firstOptionPictureBox.Name = StringResources.Get(89314);
            firstOptionPictureBox.Size = new Size(145, 84);
            firstOptionPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            firstOptionPictureBox.TabIndex = 1;
            firstOptionPictureBox.TabStop = false;
            // 
            // secondOptionCheckBox
            // 
            secondOptionCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            secondOptionCheckBox.AutoSize = true;
            fieldTableLayout.SetColumnSpan(secondOptionCheckBox, 2);
            secondOptionCheckBox.Font = new Font(StringResources.Get(930), 8.25F);
            secondOptionCheckBox.ImeMode = ImeMode.NoControl;
            secondOptionCheckBox.Location = new Point(13, 283);
            secondOptionCheckBox.Name = StringResources.Get(89342);
            secondOptionCheckBox.Size = new Size(118, 24);
            secondOptionCheckBox.TabIndex = 5;
            secondOptionCheckBox.Text = StringResources.Get(89384);
            secondOptionCheckBox.UseVisualStyleBackColor = true;
            secondOptionCheckBox.CheckedChanged += OnSecondOptionCheckedChanged;
            // 
            // secondOptionPictureBox
            // 
            secondOptionPictureBox.DefaultImage = null;
            secondOptionPictureBox.Dock = DockStyle.Left;
            secondOptionPictureBox.Image = null;
            secondOptionPictureBox.ImeMode = ImeMode.NoControl;
            secondOptionPictureBox.Location = new Point(153, 313);
            secondOptionPictureBox.Name = StringResources.Get(89424);
            secondOptionPictureBox.Size = new Size(150, 84);
            secondOptionPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            secondOptionPictureBox.TabIndex = 1;
            secondOptionPictureBox.TabStop = false;
            secondOptionPictureBox.Click += OnSecondOptionEditClick;
            // 
            // summaryPanel
            // 
            fieldTableLayout.SetColumnSpan(summaryPanel, 3);
            summaryPanel.Controls.Add(summaryValue6Label);
            summaryPanel.Controls.Add(summaryValue5Label);
            summaryPanel.Controls.Add(summaryCaption5Label);
            summaryPanel.Controls.Add(summaryCaption4Label);
            summaryPanel.Controls.Add(summaryValue4Label);
            summaryPanel.Controls.Add(summaryCaption6Label);
            summaryPanel.Controls.Add(summaryValue3Label);
            summaryPanel.Controls.Add(summaryCaption3Label);
            summaryPanel.Controls.Add(summaryUnit2Label);
            summaryPanel.Controls.Add(summaryValue2Label);
            summaryPanel.Controls.Add(summaryCaption2Label);
            summaryPanel.Controls.Add(summaryCaption1Label);
            summaryPanel.Controls.Add(summaryValue1Label);
            summaryPanel.Controls.Add(summaryUnit1Label);
            summaryPanel.Dock = DockStyle.Top;
            summaryPanel.Location = new Point(13, 835);
            summaryPanel.Margin = new Padding(3, 0, 3, 0);
            summaryPanel.Name = StringResources.Get(89442);
            summaryPanel.Size = new Size(676, 144);
            summaryPanel.TabIndex = 21;
            // 
            // summaryValue6Label
            // 
            summaryValue6Label.Anchor = AnchorStyles.Left;
            summaryValue6Label.AutoSize = true;
            summaryValue6Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue6Label.ImeMode = ImeMode.NoControl;
            summaryValue6Label.Location = new Point(140, 113);
            summaryValue6Label.Name = StringResources.Get(89476);
            summaryValue6Label.Size = new Size(104, 13);
            summaryValue6Label.TabIndex = 15;
            summaryValue6Label.Text = StringResources.Get(89520);
            // 
            // summaryValue5Label
            // 
            summaryValue5Label.Anchor = AnchorStyles.Left;
            summaryValue5Label.AutoSize = true;
            summaryValue5Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue5Label.ImeMode = ImeMode.NoControl;
            summaryValue5Label.Location = new Point(483, 52);
            summaryValue5Label.Name = StringResources.Get(89562);
            summaryValue5Label.Size = new Size(137, 13);
            summaryValue5Label.TabIndex = 0;
            summaryValue5Label.Text = StringResources.Get(89620);
            // 
            // summaryCaption5Label
            // 
            summaryCaption5Label.Anchor = AnchorStyles.Left;
            summaryCaption5Label.AutoSize = true;
            summaryCaption5Label.ImeMode = ImeMode.NoControl;
            summaryCaption5Label.Location = new Point(344, 52);
            summaryCaption5Label.Name = StringResources.Get(89672);
            summaryCaption5Label.Size = new Size(113, 13);
            summaryCaption5Label.TabIndex = 12;
            summaryCaption5Label.Text = StringResources.Get(89722);
            summaryCaption5Label.Visible = false;
            // 
            // summaryCaption4Label
            // 
            summaryCaption4Label.Anchor = AnchorStyles.Left;
            summaryCaption4Label.AutoSize = true;
            summaryCaption4Label.ImeMode = ImeMode.NoControl;
            summaryCaption4Label.Location = new Point(344, 22);
            summaryCaption4Label.Name = StringResources.Get(89766);
            summaryCaption4Label.Size = new Size(116, 13);
            summaryCaption4Label.TabIndex = 10;
            summaryCaption4Label.Text = StringResources.Get(89812);
            // 
            // summaryValue4Label
            // 
            summaryValue4Label.Anchor = AnchorStyles.Left;
            summaryValue4Label.AutoSize = true;
            summaryValue4Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue4Label.ImeMode = ImeMode.NoControl;
            summaryValue4Label.Location = new Point(483, 22);
            summaryValue4Label.Name = StringResources.Get(89858);
            summaryValue4Label.Size = new Size(135, 13);
            summaryValue4Label.TabIndex = 0;
            summaryValue4Label.Text = StringResources.Get(89912);
            // 
            // summaryCaption6Label
            // 
            summaryCaption6Label.Anchor = AnchorStyles.Left;
            summaryCaption6Label.AutoSize = true;
            summaryCaption6Label.ImeMode = ImeMode.NoControl;
            summaryCaption6Label.Location = new Point(-3, 113);
            summaryCaption6Label.Margin = new Padding(3);
            summaryCaption6Label.Name = StringResources.Get(9680);
            summaryCaption6Label.Size = new Size(80, 13);
            summaryCaption6Label.TabIndex = 14;
            summaryCaption6Label.Text = StringResources.Get(64434);
            // 
            // summaryValue3Label
            // 
            summaryValue3Label.Anchor = AnchorStyles.Left;
            summaryValue3Label.AutoSize = true;
            summaryValue3Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue3Label.ImeMode = ImeMode.NoControl;
            summaryValue3Label.Location = new Point(140, 82);
            summaryValue3Label.Name = StringResources.Get(89962);
            summaryValue3Label.Size = new Size(27, 13);
            summaryValue3Label.TabIndex = 13;
            summaryValue3Label.Text = StringResources.Get(90002);
            // 
            // summaryCaption3Label
            // 
            summaryCaption3Label.Anchor = AnchorStyles.Left;
            summaryCaption3Label.AutoSize = true;
            summaryCaption3Label.ImeMode = ImeMode.NoControl;
            summaryCaption3Label.Location = new Point(-3, 82);
            summaryCaption3Label.Margin = new Padding(3);
            summaryCaption3Label.Name = StringResources.Get(9638);
            summaryCaption3Label.Size = new Size(102, 13);
            summaryCaption3Label.TabIndex = 12;
            summaryCaption3Label.Text = StringResources.Get(64272);
            // 
            // summaryUnit2Label
            // 
            summaryUnit2Label.Anchor = AnchorStyles.Left;
            summaryUnit2Label.AutoSize = true;
            summaryUnit2Label.ForeColor = SystemColors.ControlDarkDark;
            summaryUnit2Label.ImeMode = ImeMode.NoControl;
            summaryUnit2Label.Location = new Point(180, 52);
            summaryUnit2Label.Name = StringResources.Get(90014);
            summaryUnit2Label.Size = new Size(61, 13);
            summaryUnit2Label.TabIndex = 11;
            summaryUnit2Label.Text = StringResources.Get(90042);
            // 
            // summaryValue2Label
            // 
            summaryValue2Label.Anchor = AnchorStyles.Left;
            summaryValue2Label.AutoSize = true;
            summaryValue2Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue2Label.ImeMode = ImeMode.NoControl;
            summaryValue2Label.Location = new Point(140, 52);
            summaryValue2Label.Name = StringResources.Get(90068);
            summaryValue2Label.Size = new Size(33, 13);
            summaryValue2Label.TabIndex = 10;
            summaryValue2Label.Text = StringResources.Get(90116);
            // 
            // summaryCaption2Label
            // 
            summaryCaption2Label.Anchor = AnchorStyles.Left;
            summaryCaption2Label.AutoSize = true;
            summaryCaption2Label.ImeMode = ImeMode.NoControl;
            summaryCaption2Label.Location = new Point(-3, 52);
            summaryCaption2Label.Margin = new Padding(3);
            summaryCaption2Label.Name = StringResources.Get(9556);
            summaryCaption2Label.Size = new Size(136, 13);
            summaryCaption2Label.TabIndex = 9;
            summaryCaption2Label.Text = StringResources.Get(64030);
            // 
            // summaryCaption1Label
            // 
            summaryCaption1Label.Anchor = AnchorStyles.Left;
            summaryCaption1Label.AutoSize = true;
            summaryCaption1Label.ImeMode = ImeMode.NoControl;
            summaryCaption1Label.Location = new Point(-3, 22);
            summaryCaption1Label.Margin = new Padding(3);
            summaryCaption1Label.Name = StringResources.Get(374);
            summaryCaption1Label.Size = new Size(66, 13);
            summaryCaption1Label.TabIndex = 6;
            summaryCaption1Label.Text = StringResources.Get(51978);
            // 
            // summaryValue1Label
            // 
            summaryValue1Label.Anchor = AnchorStyles.Left;
            summaryValue1Label.AutoSize = true;
            summaryValue1Label.ForeColor = SystemColors.ControlDarkDark;
            summaryValue1Label.ImeMode = ImeMode.NoControl;
            summaryValue1Label.Location = new Point(140, 22);
            summaryValue1Label.Name = StringResources.Get(90130);
            summaryValue1Label.Size = new Size(19, 13);
            summaryValue1Label.TabIndex = 0;
            summaryValue1Label.Text = StringResources.Get(63920);
            // 
            // summaryUnit1Label
            // 
            summaryUnit1Label.Anchor = AnchorStyles.Left;
            summaryUnit1Label.AutoSize = true;
            summaryUnit1Label.Font = new Font(StringResources.Get(930), 8F);
            summaryUnit1Label.ForeColor = SystemColors.ControlDarkDark;
            summaryUnit1Label.ImeMode = ImeMode.NoControl;
            summaryUnit1Label.Location = new Point(180, 22);
            summaryUnit1Label.Name = StringResources.Get(90168);
            summaryUnit1Label.Size = new Size(49, 13);
            summaryUnit1Label.TabIndex = 2;
            summaryUnit1Label.Text = StringResources.Get(90198);
            // 
            // inputPanel
            // 
            fieldTableLayout.SetColumnSpan(inputPanel, 3);
            inputPanel.Controls.Add(inputCaption2Label);
            inputPanel.Controls.Add(inputUnitLabel);
            inputPanel.Controls.Add(inputCaption1Label);
            inputPanel.Controls.Add(inputFactorEditor);
            inputPanel.Controls.Add(inputValueEditor);
            inputPanel.Controls.Add(inputLinkLabel);
            inputPanel.Dock = DockStyle.Top;
            inputPanel.Location = new Point(13, 413);
            inputPanel.Name = StringResources.Get(90216);
            inputPanel.Size = new Size(676, 74);
            inputPanel.TabIndex = 7;
            // 
            // inputCaption2Label
            // 
            inputCaption2Label.Anchor = AnchorStyles.Left;
            inputCaption2Label.AutoSize = true;
            inputCaption2Label.ImeMode = ImeMode.NoControl;
            inputCaption2Label.Location = new Point(-3, 47);
            inputCaption2Label.Margin = new Padding(3);
            inputCaption2Label.Name = StringResources.Get(64396);
            inputCaption2Label.Size = new Size(80, 13);
            inputCaption2Label.TabIndex = 12;
            inputCaption2Label.Text = StringResources.Get(64434);
            // 
            // inputUnitLabel
            // 
            inputUnitLabel.Anchor = AnchorStyles.Left;
            inputUnitLabel.AutoSize = true;
            inputUnitLabel.ImeMode = ImeMode.NoControl;
            inputUnitLabel.Location = new Point(313, 17);
            inputUnitLabel.Name = StringResources.Get(90258);
            inputUnitLabel.Size = new Size(28, 13);
            inputUnitLabel.TabIndex = 8;
            inputUnitLabel.Text = StringResources.Get(48294);
            // 
            // inputCaption1Label
            // 
            inputCaption1Label.Anchor = AnchorStyles.Left;
            inputCaption1Label.AutoSize = true;
            inputCaption1Label.ImeMode = ImeMode.NoControl;
            inputCaption1Label.Location = new Point(-3, 17);
            inputCaption1Label.Margin = new Padding(3);
            inputCaption1Label.Name = StringResources.Get(90272);
            inputCaption1Label.Size = new Size(66, 13);
            inputCaption1Label.TabIndex = 5;
            inputCaption1Label.Text = StringResources.Get(51978);
            // 
            // inputFactorEditor
            // 
            inputFactorEditor.Anchor = AnchorStyles.Left;
            inputFactorEditor.BorderStyle = BorderStyle.FixedSingle;
            inputFactorEditor.DecimalPlaces = 2;
            inputFactorEditor.Location = new Point(241, 15);
            inputFactorEditor.Name = StringResources.Get(90308);
            inputFactorEditor.Size = new Size(66, 20);
            inputFactorEditor.TabIndex = 9;
            inputFactorEditor.ValueChanged += OnInputFactorValueChanged;
            // 
            // inputValueEditor
            // 
            inputValueEditor.Anchor = AnchorStyles.Left;
            inputValueEditor.BorderStyle = BorderStyle.FixedSingle;
            inputValueEditor.Location = new Point(140, 15);
            inputValueEditor.Margin = new Padding(0);
            inputValueEditor.Name = StringResources.Get(90352);
            inputValueEditor.Size = new Size(80, 20);
            inputValueEditor.TabIndex = 8;
            inputValueEditor.TextAlign = HorizontalAlignment.Right;
            inputValueEditor.ValueChanged += OnInputValueChanged;
            // 
            // inputLinkLabel
            // 
            inputLinkLabel.Anchor = AnchorStyles.Left;
            inputLinkLabel.AutoSize = true;
            inputLinkLabel.ImeMode = ImeMode.NoControl;
            inputLinkLabel.Location = new Point(395, 17);
            inputLinkLabel.Name = StringResources.Get(90384);
            inputLinkLabel.Size = new Size(195, 13);
            inputLinkLabel.TabIndex = 10;
            inputLinkLabel.TabStop = true;
            inputLinkLabel.Text = StringResources.Get(90442);
            inputLinkLabel.LinkClicked += OnInputLinkClicked;
            // 
            // detailsLinkLabel
            // 
            detailsLinkLabel.Anchor = AnchorStyles.Left;
            detailsLinkLabel.AutoSize = true;
            fieldTableLayout.SetColumnSpan(detailsLinkLabel, 2);
            detailsLinkLabel.ImeMode = ImeMode.NoControl;
            detailsLinkLabel.Location = new Point(10, 782);
            detailsLinkLabel.Margin = new Padding(0, 0, 3, 0);
            detailsLinkLabel.Name = StringResources.Get(64622);
            detailsLinkLabel.Size = new Size(98, 13);
            detailsLinkLabel.TabIndex = 50;
            detailsLinkLabel.TabStop = true;
            detailsLinkLabel.Text = StringResources.Get(64654);
            detailsLinkLabel.LinkClicked += OnDetailsLinkClicked;
            // 
            // mountingPanel
            // 
            fieldTableLayout.SetColumnSpan(mountingPanel, 3);
            mountingPanel.Controls.Add(mountingGroupBox);
            mountingPanel.Dock = DockStyle.Fill;
            mountingPanel.Location = new Point(3, 517);
            mountingPanel.Name = StringResources.Get(90518);
            mountingPanel.Size = new Size(676, 254);
            mountingPanel.TabIndex = 48;
            // 
            // mountingGroupBox
            // 
            mountingGroupBox.Controls.Add(mountingHintLabel);
            mountingGroupBox.Controls.Add(firstAngleMarkerPanel);
            mountingGroupBox.Controls.Add(secondAngleMarkerPanel);
            mountingGroupBox.Controls.Add(orientationButton);
            mountingGroupBox.Controls.Add(mountingComboBox);
            mountingGroupBox.Controls.Add(mountingValueEditor);
            mountingGroupBox.Controls.Add(mountingValueLabel);
            mountingGroupBox.Controls.Add(mountingCheckBox);
            mountingGroupBox.Controls.Add(mountingPictureBox);
            mountingGroupBox.Controls.Add(anglePreviewPanel);
            mountingGroupBox.Controls.Add(secondAngleLabel);
            mountingGroupBox.Controls.Add(firstAngleUnitLabel);
            mountingGroupBox.Controls.Add(secondAngleEditor);
            mountingGroupBox.Controls.Add(firstAngleEditor);
            mountingGroupBox.Controls.Add(mountingValueUnitLabel);
            mountingGroupBox.Controls.Add(secondAngleUnitLabel);
            mountingGroupBox.Controls.Add(firstAngleLabel);
            mountingGroupBox.Dock = DockStyle.Fill;
            mountingGroupBox.Location = new Point(0, 0);
            mountingGroupBox.Name = StringResources.Get(90548);
            mountingGroupBox.Size = new Size(676, 254);
            mountingGroupBox.TabIndex = 48;
            mountingGroupBox.TabStop = false;
            mountingGroupBox.Text = StringResources.Get(90580);
            // 
            // mountingHintLabel
            // 
            mountingHintLabel.AutoSize = true;
            mountingHintLabel.ForeColor = SystemColors.ControlDarkDark;
            mountingHintLabel.Location = new Point(405, 216);
            mountingHintLabel.MaximumSize = new Size(200, 0);
            mountingHintLabel.Name = StringResources.Get(90606);
            mountingHintLabel.Size = new Size(158, 13);
            mountingHintLabel.TabIndex = 26;
            mountingHintLabel.Text = StringResources.Get(90662);
            // 
            // firstAngleMarkerPanel
            // 
            firstAngleMarkerPanel.BackColor = Color.OrangeRed;
            firstAngleMarkerPanel.Location = new Point(144, 31);
            firstAngleMarkerPanel.Margin = new Padding(0);
            firstAngleMarkerPanel.Name = StringResources.Get(90730);
            firstAngleMarkerPanel.Size = new Size(3, 20);
            firstAngleMarkerPanel.TabIndex = 25;
            // 
            // secondAngleMarkerPanel
            // 
            secondAngleMarkerPanel.BackColor = Color.DodgerBlue;
            secondAngleMarkerPanel.Location = new Point(144, 61);
            secondAngleMarkerPanel.Margin = new Padding(0);
            secondAngleMarkerPanel.Name = StringResources.Get(90776);
            secondAngleMarkerPanel.Size = new Size(3, 20);
            secondAngleMarkerPanel.TabIndex = 25;
            // 
            // mountingComboBox
            // 
            mountingComboBox.FormattingEnabled = true;
            mountingComboBox.Items.AddRange(new object[] {
                StringResources.Get(90824),
                StringResources.Get(90856),
                StringResources.Get(90894),
                StringResources.Get(90932),
                StringResources.Get(90992)});
            mountingComboBox.Location = new Point(150, 0);
            mountingComboBox.Name = StringResources.Get(91012);
            mountingComboBox.Size = new Size(200, 21);
            mountingComboBox.TabIndex = 0;
            mountingComboBox.SelectedIndexChanged += OnMountingComboBoxSelectedIndexChanged;
            // 
            // mountingValueEditor
            // 
            mountingValueEditor.BorderStyle = BorderStyle.FixedSingle;
            mountingValueEditor.DecimalPlaces = 1;
            mountingValueEditor.Location = new Point(150, 123);
            mountingValueEditor.Name = StringResources.Get(91044);
            mountingValueEditor.Size = new Size(80, 20);
            mountingValueEditor.TabIndex = 6;
            mountingValueEditor.ValueChanged += OnMountingValueChanged;
            // 
            // mountingValueLabel
            // 
            mountingValueLabel.AutoSize = true;
            mountingValueLabel.ImeMode = ImeMode.NoControl;
            mountingValueLabel.Location = new Point(6, 127);
            mountingValueLabel.Margin = new Padding(3);
            mountingValueLabel.Name = StringResources.Get(91098);
            mountingValueLabel.Size = new Size(117, 13);
            mountingValueLabel.TabIndex = 22;
            mountingValueLabel.Text = StringResources.Get(91112);
            // 
            // mountingCheckBox
            // 
            mountingCheckBox.AutoSize = true;
            mountingCheckBox.Font = new Font(StringResources.Get(930), 8.25F);
            mountingCheckBox.ImeMode = ImeMode.NoControl;
            mountingCheckBox.Location = new Point(8, 95);
            mountingCheckBox.Name = StringResources.Get(91158);
            mountingCheckBox.Size = new Size(86, 17);
            mountingCheckBox.TabIndex = 21;
            mountingCheckBox.TabStop = false;
            mountingCheckBox.Text = StringResources.Get(91190);
            mountingCheckBox.UseVisualStyleBackColor = true;
            mountingCheckBox.CheckedChanged += OnMountingCheckedChanged;
            // 
            // mountingPictureBox
            // 
            mountingPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            mountingPictureBox.ImeMode = ImeMode.NoControl;
            mountingPictureBox.Location = new Point(408, 19);
            mountingPictureBox.Name = StringResources.Get(91218);
            mountingPictureBox.Size = new Size(192, 194);
            mountingPictureBox.TabIndex = 24;
            mountingPictureBox.TabStop = false;
            // 
            // anglePreviewPanel
            // 
            anglePreviewPanel.Location = new Point(296, 35);
            anglePreviewPanel.Margin = new Padding(2, 0, 2, 2);
            anglePreviewPanel.Name = StringResources.Get(64596);
            anglePreviewPanel.Size = new Size(76, 78);
            anglePreviewPanel.TabIndex = 5;
            anglePreviewPanel.Paint += OnAnglePreviewPaint;
            // 
            // secondAngleLabel
            // 
            secondAngleLabel.AutoSize = true;
            secondAngleLabel.ImeMode = ImeMode.NoControl;
            secondAngleLabel.Location = new Point(6, 65);
            secondAngleLabel.Margin = new Padding(3);
            secondAngleLabel.Name = StringResources.Get(91264);
            secondAngleLabel.Size = new Size(136, 13);
            secondAngleLabel.TabIndex = 8;
            secondAngleLabel.Text = StringResources.Get(64030);
            // 
            // firstAngleUnitLabel
            // 
            firstAngleUnitLabel.Anchor = AnchorStyles.Left;
            firstAngleUnitLabel.AutoSize = true;
            firstAngleUnitLabel.ImeMode = ImeMode.NoControl;
            firstAngleUnitLabel.Location = new Point(233, 35);
            firstAngleUnitLabel.Name = StringResources.Get(91300);
            firstAngleUnitLabel.Size = new Size(12, 13);
            firstAngleUnitLabel.TabIndex = 2;
            firstAngleUnitLabel.Text = StringResources.Get(60522);
            // 
            // secondAngleEditor
            // 
            secondAngleEditor.BorderStyle = BorderStyle.FixedSingle;
            secondAngleEditor.Location = new Point(150, 61);
            secondAngleEditor.Name = StringResources.Get(91336);
            secondAngleEditor.Size = new Size(80, 20);
            secondAngleEditor.TabIndex = 4;
            secondAngleEditor.ValueChanged += OnSecondAngleValueChanged;
            // 
            // firstAngleEditor
            // 
            firstAngleEditor.BorderStyle = BorderStyle.FixedSingle;
            firstAngleEditor.Location = new Point(150, 31);
            firstAngleEditor.Name = StringResources.Get(91368);
            firstAngleEditor.Size = new Size(80, 20);
            firstAngleEditor.TabIndex = 3;
            firstAngleEditor.ValueChanged += OnFirstAngleValueChanged;
            // 
            // mountingValueUnitLabel
            // 
            mountingValueUnitLabel.AutoSize = true;
            mountingValueUnitLabel.ForeColor = SystemColors.ControlDarkDark;
            mountingValueUnitLabel.ImeMode = ImeMode.NoControl;
            mountingValueUnitLabel.Location = new Point(303, 123);
            mountingValueUnitLabel.Name = StringResources.Get(91392);
            mountingValueUnitLabel.Size = new Size(61, 13);
            mountingValueUnitLabel.TabIndex = 1;
            mountingValueUnitLabel.Text = StringResources.Get(90042);
            // 
            // secondAngleUnitLabel
            // 
            secondAngleUnitLabel.Anchor = AnchorStyles.Left;
            secondAngleUnitLabel.AutoSize = true;
            secondAngleUnitLabel.ImeMode = ImeMode.NoControl;
            secondAngleUnitLabel.Location = new Point(232, 63);
            secondAngleUnitLabel.Name = StringResources.Get(91420);
            secondAngleUnitLabel.Size = new Size(12, 13);
            secondAngleUnitLabel.TabIndex = 3;
            secondAngleUnitLabel.Text = StringResources.Get(60522);
            // 
            // firstAngleLabel
            // 
            firstAngleLabel.AutoSize = true;
            firstAngleLabel.ImeMode = ImeMode.NoControl;
            firstAngleLabel.Location = new Point(7, 35);
            firstAngleLabel.Margin = new Padding(3);
            firstAngleLabel.Name = StringResources.Get(91464);
            firstAngleLabel.Size = new Size(102, 13);
            firstAngleLabel.TabIndex = 10;
            firstAngleLabel.Text = StringResources.Get(64272);
            // 
            // bottomPanel
            // 
            fieldTableLayout.SetColumnSpan(bottomPanel, 3);
            bottomPanel.Dock = DockStyle.Fill;
            bottomPanel.Location = new Point(3, 992);
            bottomPanel.Name = StringResources.Get(91492);
            bottomPanel.Size = new Size(676, 154);
            bottomPanel.TabIndex = 51;
            // 
            // alternativePanel
            // 
            alternativePanel.Controls.Add(alternativeTableLayout);
            alternativePanel.Dock = DockStyle.Fill;
            alternativePanel.Location = new Point(0, 0);
            alternativePanel.Name = StringResources.Get(91540);
            alternativePanel.Size = new Size(695, 1039);
            alternativePanel.TabIndex = 2;
            alternativePanel.Visible = false;
            // 
            // alternativeTableLayout
            // 
            alternativeTableLayout.ColumnCount = 3;
            alternativeTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            alternativeTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            alternativeTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            alternativeTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            alternativeTableLayout.Controls.Add(alternativeContentPanel, 1, 2);
            alternativeTableLayout.Controls.Add(alternativeHeaderPanel, 1, 1);
            alternativeTableLayout.Dock = DockStyle.Fill;
            alternativeTableLayout.Location = new Point(0, 0);
            alternativeTableLayout.Name = StringResources.Get(91572);
            alternativeTableLayout.RowCount = 3;
            alternativeTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            alternativeTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            alternativeTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            alternativeTableLayout.Size = new Size(695, 1039);
            alternativeTableLayout.TabIndex = 0;
            // 
            // alternativeContentPanel
            // 
            alternativeContentPanel.Dock = DockStyle.Fill;
            alternativeContentPanel.Location = new Point(13, 73);
            alternativeContentPanel.Name = StringResources.Get(91622);
            alternativeContentPanel.Size = new Size(669, 963);
            alternativeContentPanel.TabIndex = 1;
            // 
            // alternativeHeaderPanel
            // 
            alternativeHeaderPanel.Controls.Add(alternativeCaptionLabel);
            alternativeHeaderPanel.Controls.Add(alternativeOptionSet);
            alternativeHeaderPanel.Controls.Add(alternativeUnitLabel);
            alternativeHeaderPanel.Controls.Add(alternativeValueEditor);
            alternativeHeaderPanel.Dock = DockStyle.Fill;
            alternativeHeaderPanel.Location = new Point(13, 13);
            alternativeHeaderPanel.Name = StringResources.Get(91676);
            alternativeHeaderPanel.Size = new Size(669, 54);
            alternativeHeaderPanel.TabIndex = 0;
            // 
            // alternativeCaptionLabel
            // 
            alternativeCaptionLabel.Anchor = AnchorStyles.Left;
            alternativeCaptionLabel.AutoSize = true;
            alternativeCaptionLabel.ImeMode = ImeMode.NoControl;
            alternativeCaptionLabel.Location = new Point(5, 6);
            alternativeCaptionLabel.Name = StringResources.Get(91736);
            alternativeCaptionLabel.Size = new Size(131, 13);
            alternativeCaptionLabel.TabIndex = 0;
            alternativeCaptionLabel.Text = StringResources.Get(91788);
            // 
            // alternativeOptionSet
            // 
            alternativeOptionSet.Anchor = AnchorStyles.Left;
            alternativeOptionSet.BorderStyle = UIElementBorderStyle.None;
            firstOptionItem.DataValue = StringResources.Get(91840);
            firstOptionItem.DisplayText = StringResources.Get(91868);
            secondOptionItem.DataValue = StringResources.Get(91906);
            secondOptionItem.DisplayText = StringResources.Get(91938);
            alternativeOptionSet.Items.AddRange(new ValueListItem[] { firstOptionItem, secondOptionItem });
            alternativeOptionSet.ItemSpacingVertical = 5;
            alternativeOptionSet.Location = new Point(185, 4);
            alternativeOptionSet.Name = StringResources.Get(91968);
            alternativeOptionSet.Size = new Size(169, 45);
            alternativeOptionSet.TabIndex = 1;
            alternativeOptionSet.ValueChanged += OnAlternativeOptionValueChanged;
            // 
            // alternativeUnitLabel
            // 
            alternativeUnitLabel.AutoSize = true;
            alternativeUnitLabel.ImeMode = ImeMode.NoControl;
            alternativeUnitLabel.Location = new Point(446, 7);
            alternativeUnitLabel.Name = StringResources.Get(92008);
            alternativeUnitLabel.Size = new Size(18, 13);
            alternativeUnitLabel.TabIndex = 32;
            alternativeUnitLabel.Text = StringResources.Get(7056);
            // 
            // alternativeValueEditor
            // 
            alternativeValueEditor.Anchor = AnchorStyles.Left;
            alternativeValueEditor.BorderStyle = BorderStyle.None;
            alternativeValueEditor.Location = new Point(360, 2);
            alternativeValueEditor.Name = StringResources.Get(92036);
            alternativeValueEditor.Size = new Size(80, 16);
            alternativeValueEditor.TabIndex = 2;
            alternativeValueEditor.ValueChanged += OnAlternativeValueChanged;
            // 
            // hostPanel
            // 
            hostPanel.Dock = DockStyle.Fill;
            hostPanel.Location = new Point(0, 0);
            hostPanel.Name = StringResources.Get(92092);
            hostPanel.Size = new Size(695, 1039);
            hostPanel.TabIndex = 3;
            hostPanel.Visible = false;
            // 
            // totalsPanel
            // 
            totalsPanel.Controls.Add(totalValue2Label);
            totalsPanel.Controls.Add(totalCaption2Label);
            totalsPanel.Controls.Add(totalValue1Label);
            totalsPanel.Controls.Add(totalCaption1Label);
            totalsPanel.Dock = DockStyle.Fill;
            totalsPanel.ForeColor = Color.Black;
            totalsPanel.Location = new Point(195, 1108);
            totalsPanel.Margin = new Padding(3, 3, 0, 3);
            totalsPanel.Name = StringResources.Get(92122);
            totalsPanel.Size = new Size(720, 26);
            totalsPanel.TabIndex = 17;
            // 
            // totalValue2Label
            // 
            totalValue2Label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            totalValue2Label.Font = new Font(StringResources.Get(930), 8F);
            totalValue2Label.ImeMode = ImeMode.NoControl;
            totalValue2Label.Location = new Point(644, 10);
            totalValue2Label.Margin = new Padding(3, 0, 0, 0);
            totalValue2Label.Name = StringResources.Get(92164);
            totalValue2Label.Size = new Size(76, 13);
            totalValue2Label.TabIndex = 18;
            totalValue2Label.Text = StringResources.Get(90198);
            totalValue2Label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // totalCaption2Label
            // 
            totalCaption2Label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            totalCaption2Label.Font = new Font(StringResources.Get(930), 8F);
            totalCaption2Label.ImeMode = ImeMode.NoControl;
            totalCaption2Label.Location = new Point(393, 10);
            totalCaption2Label.Name = StringResources.Get(92194);
            totalCaption2Label.RightToLeft = RightToLeft.No;
            totalCaption2Label.Size = new Size(254, 13);
            totalCaption2Label.TabIndex = 17;
            totalCaption2Label.Text = StringResources.Get(92216);
            totalCaption2Label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // totalValue1Label
            // 
            totalValue1Label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            totalValue1Label.Font = new Font(StringResources.Get(930), 8F);
            totalValue1Label.ImeMode = ImeMode.NoControl;
            totalValue1Label.Location = new Point(644, -3);
            totalValue1Label.Margin = new Padding(3, 0, 0, 0);
            totalValue1Label.Name = StringResources.Get(92256);
            totalValue1Label.Size = new Size(76, 13);
            totalValue1Label.TabIndex = 16;
            totalValue1Label.Text = StringResources.Get(90198);
            totalValue1Label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // totalCaption1Label
            // 
            totalCaption1Label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            totalCaption1Label.Font = new Font(StringResources.Get(930), 8F);
            totalCaption1Label.ImeMode = ImeMode.NoControl;
            totalCaption1Label.Location = new Point(393, -3);
            totalCaption1Label.Name = StringResources.Get(92286);
            totalCaption1Label.RightToLeft = RightToLeft.No;
            totalCaption1Label.Size = new Size(254, 13);
            totalCaption1Label.TabIndex = 15;
            totalCaption1Label.Text = StringResources.Get(65336);
            totalCaption1Label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ultraToolTipManager
            // 
            toolTipAppearance.ThemedElementAlpha = Alpha.Transparent;
            ultraToolTipManager.Appearance = toolTipAppearance;
            ultraToolTipManager.ContainingControl = this;
            ultraToolTipManager.DisplayStyle = (ToolTipDisplayStyle)4;
            // 
            // ucPvField
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoScrollMinSize = new Size(900, 700);
            BackColor = SystemColors.HighlightText;
            Controls.Add(mainTableLayout);
            Margin = new Padding(4);
            Name = StringResources.Get(92306);
            Size = new Size(925, 1147);
            Tag = StringResources.Get(87916);
            treeContextMenu.ResumeLayout(false);
            mainTableLayout.ResumeLayout(false);
            fieldsGroupBox.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)fieldsTree).EndInit();
            toolbarPanel.ResumeLayout(false);
            treeToolStrip.ResumeLayout(false);
            treeToolStrip.PerformLayout();
            fieldPanel.ResumeLayout(false);
            fieldTableLayout.ResumeLayout(false);
            fieldTableLayout.PerformLayout();
            firstOptionButtonsPanel.ResumeLayout(false);
            ((ISupportInitialize)firstOptionPictureBox).EndInit();
            ((ISupportInitialize)secondOptionPictureBox).EndInit();
            summaryPanel.ResumeLayout(false);
            summaryPanel.PerformLayout();
            inputPanel.ResumeLayout(false);
            inputPanel.PerformLayout();
            ((ISupportInitialize)inputFactorEditor).EndInit();
            ((ISupportInitialize)inputValueEditor).EndInit();
            mountingPanel.ResumeLayout(false);
            mountingGroupBox.ResumeLayout(false);
            mountingGroupBox.PerformLayout();
            ((ISupportInitialize)mountingValueEditor).EndInit();
            ((ISupportInitialize)mountingPictureBox).EndInit();
            ((ISupportInitialize)secondAngleEditor).EndInit();
            ((ISupportInitialize)firstAngleEditor).EndInit();
            alternativePanel.ResumeLayout(false);
            alternativeTableLayout.ResumeLayout(false);
            alternativeHeaderPanel.ResumeLayout(false);
            alternativeHeaderPanel.PerformLayout();
            ((ISupportInitialize)alternativeOptionSet).EndInit();
            ((ISupportInitialize)alternativeValueEditor).EndInit();
            totalsPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Owns the context menu, tool tip and tool tip manager, so they are disposed together with
        /// this container.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Shared by the tree as its ContextMenuStrip; its items use the same Click handlers as the
        /// toolbar buttons, so both routes run the same code.
        /// </summary>
        private ContextMenuStrip treeContextMenu;

        private ToolStripMenuItem newMenuItem;

        private ToolStripMenuItem copyMenuItem;

        private ToolStripMenuItem deleteMenuItem;

        private ToolStripSeparator menuSeparator;

        private ToolStripMenuItem applyToAllMenuItem;

        private ToolStripMenuItem copySettingsMenuItem;

        private ToolStripMenuItem pasteSettingsMenuItem;

        private System.Windows.Forms.ToolTip toolTip;

        private Button orientationButton;

        private TableLayoutPanel mainTableLayout;

        private AlsavexGroupBox fieldsGroupBox;

        private SplitContainer splitContainer;

        /// <summary>
        /// The tree has two column sets; its check and name columns are laid out with a span of 2
        /// in each direction, and only the name cell allows editing.
        /// </summary>
        private UltraTree fieldsTree;

        private Panel toolbarPanel;

        private ToolStrip treeToolStrip;

        private ToolStripButton newButton;

        private ToolStripButton copyButton;

        private ToolStripButton deleteButton;

        private ToolStripSeparator toolStripSeparator;

        private ToolStripButton applyToAllButton;

        private ToolStripButton copySettingsButton;

        private ToolStripButton pasteSettingsButton;

        /// <summary>
        /// Sits in the split container's right pane with two hidden siblings, the alternative panel
        /// and the host panel, all three filling the same area.
        /// </summary>
        private Panel fieldPanel;

        /// <summary>
        /// A 17-row table whose fixed row heights place each block, so moving a control to another
        /// row changes the height it gets.
        /// </summary>
        private TableLayoutPanel fieldTableLayout;

        private Button secondOptionEditButton;

        private Panel separatorLine;

        private Panel headerPanel;

        private CheckBox firstOptionCheckBox;

        private Panel firstOptionButtonsPanel;

        private Button firstOptionTurnButton;

        private Button firstOptionEditButton;

        private AlsavexPictureBox firstOptionPictureBox;

        private CheckBox secondOptionCheckBox;

        private AlsavexPictureBox secondOptionPictureBox;

        private Panel summaryPanel;

        private Label summaryValue6Label;

        private Label summaryValue5Label;

        private Label summaryCaption5Label;

        private Label summaryCaption4Label;

        private Label summaryValue4Label;

        private Label summaryCaption6Label;

        private Label summaryValue3Label;

        private Label summaryCaption3Label;

        private Label summaryUnit2Label;

        private Label summaryValue2Label;

        private Label summaryCaption2Label;

        private Label summaryCaption1Label;

        private Label summaryValue1Label;

        private Label summaryUnit1Label;

        private Panel inputPanel;

        private Label inputCaption2Label;

        private Label inputUnitLabel;

        private Label inputCaption1Label;

        private AlsavexNumericEditor inputFactorEditor;

        private AlsavexNumericEditor inputValueEditor;

        private LinkLabel inputLinkLabel;

        private LinkLabel detailsLinkLabel;

        private Panel mountingPanel;

        private AlsavexGroupBox mountingGroupBox;

        private Label mountingHintLabel;

        /// <summary>
        /// Three-pixel colour strips beside the two angle editors; their positions line up with the
        /// editors at x 150.
        /// </summary>
        private Panel firstAngleMarkerPanel;
        private Panel secondAngleMarkerPanel;
        private ComboBox mountingComboBox;
        private AlsavexNumericEditor mountingValueEditor;
        private Label mountingValueLabel;
        private CheckBox mountingCheckBox;
        private PictureBox mountingPictureBox;
        /// <summary>
        /// Painted by its own Paint handler rather than holding child controls.
        /// </summary>
        private Panel anglePreviewPanel;
        private Label secondAngleLabel;
        private Label firstAngleUnitLabel;
        private AlsavexNumericEditor secondAngleEditor;
        private AlsavexNumericEditor firstAngleEditor;
        private Label mountingValueUnitLabel;
        private Label secondAngleUnitLabel;
        private Label firstAngleLabel;

        private Panel bottomPanel;

        /// <summary>
        /// Hidden at start; it is shown instead of the field panel in the same space.
        /// </summary>
        private Panel alternativePanel;

        private TableLayoutPanel alternativeTableLayout;

        private Panel alternativeContentPanel;

        private Panel alternativeHeaderPanel;

        private Label alternativeCaptionLabel;

        private UltraOptionSet alternativeOptionSet;

        private Label alternativeUnitLabel;

        private AlsavexNumericEditor alternativeValueEditor;

        private Panel hostPanel;

        private Panel totalsPanel;

        private Label totalValue2Label;

        private Label totalCaption2Label;

        private Label totalValue1Label;

        private Label totalCaption1Label;

        /// <summary>
        /// Bound to this page through ContainingControl.
        /// </summary>
        private UltraToolTipManager ultraToolTipManager;
    }
}

namespace BravoMex.PV.Desktop.WinForms
{
    partial class uc3DVisualization
    {
        #region [  PRIVATE-PROPERTIES  ]

        /// <summary>
        /// component's dispose
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// main table
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// group with 3D
        /// </summary>
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox_1;

        /// <summary>
        /// split container with tree
        /// </summary>
        private System.Windows.Forms.SplitContainer alsavexSplitContainer1;

        /// <summary>
        /// tree with elements for 3D
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree treeViewFlaechSelect;

        /// <summary>
        /// table with the values of a module area
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpDegradationHead;

        /// <summary>
        /// title of the overview
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_Anlagenplanung;

        /// <summary>
        /// separator line
        /// </summary>
        private System.Windows.Forms.Panel panelSeparatorLine;

        /// <summary>
        /// project image
        /// </summary>
        private QuareTix.Common.Forms.AlsavexPictureBox picProjectImage;

        /// <summary>
        /// caption of the configured module areas
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_BelegtesFL;

        /// <summary>
        /// caption of the number of modules
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_Modulanzahl;

        /// <summary>
        /// caption of the generator power
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_PVGenLeistung;

        /// <summary>
        /// value of the generator power
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label_PVGenerLeitungWert;

        /// <summary>
        /// value of the number of modules
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label_ModuleAnzahl;

        /// <summary>
        /// value of the configured module areas
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label_BelegteFlaechJaNein;

        /// <summary>
        /// caption of the cable losses
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_Kabelverluste;

        /// <summary>
        /// caption of the number of inverters
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_AnzahlWR;

        /// <summary>
        /// value of the cable losses
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label_Kabelverluste;

        /// <summary>
        /// value of the number of inverters
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label_AnzahlWR;

        /// <summary>
        /// panel with the hint for the system check
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel panelForWRVerschaltungInfoLabel;

        /// <summary>
        /// information icon for the system check
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxHinweis;

        /// <summary>
        /// label of the system check
        /// </summary>
        private System.Windows.Forms.Label label_Anlagenpruefung;

        /// <summary>
        /// panel with the overview
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// panel with the module area
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// panel with the degradation
        /// </summary>
        private System.Windows.Forms.Panel panelDegradation;

        /// <summary>
        /// panel around the module area table
        /// </summary>
        private System.Windows.Forms.Panel panelDegradationHead;

        /// <summary>
        /// table of the overview
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        /// <summary>
        /// caption of the module data
        /// </summary>
        private System.Windows.Forms.Label caption_Modulfeldauswahl;

        /// <summary>
        /// panel with the module data
        /// </summary>
        private System.Windows.Forms.Panel panelAreaHeader;

        /// <summary>
        /// information icon of the pv module
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxHeader;

        /// <summary>
        /// power of the pv module
        /// </summary>
        private System.Windows.Forms.Label txtFlaeche;

        /// <summary>
        /// type of the pv module
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel valTxtModul;

        /// <summary>
        /// caption of the number of modules
        /// </summary>
        private System.Windows.Forms.Label caption_Modulanzahl;

        /// <summary>
        /// panel with the number of modules
        /// </summary>
        private System.Windows.Forms.Panel panelModuleCountAndPower;

        /// <summary>
        /// number of modules
        /// </summary>
        private System.Windows.Forms.Label label_AnzahlModule;

        /// <summary>
        /// power of the module area
        /// </summary>
        private System.Windows.Forms.Label label_GenLeistung;

        /// <summary>
        /// caption of the orientation
        /// </summary>
        private System.Windows.Forms.Label caption_Modulausrichtung;

        /// <summary>
        /// panel with the orientation
        /// </summary>
        private System.Windows.Forms.Panel panelModulausrichtung;

        /// <summary>
        /// orientation
        /// </summary>
        private System.Windows.Forms.Label txtModulausrichtung;

        /// <summary>
        /// azimuth
        /// </summary>
        private System.Windows.Forms.Label txtModulausrichtung2;

        /// <summary>
        /// caption of the tilt
        /// </summary>
        private System.Windows.Forms.Label caption_Neigungswinkel;

        /// <summary>
        /// panel with the tilt
        /// </summary>
        private System.Windows.Forms.Panel panelModulneigung;

        /// <summary>
        /// tilt
        /// </summary>
        private System.Windows.Forms.Label txtModulneigung;

        /// <summary>
        /// caption of the mounting
        /// </summary>
        private System.Windows.Forms.Label caption_Einbausituation;

        /// <summary>
        /// panel with the mounting
        /// </summary>
        private System.Windows.Forms.Panel panelEinbausituation;

        /// <summary>
        /// mounting
        /// </summary>
        private System.Windows.Forms.Label txtEinbausituation;

        /// <summary>
        /// panel with the compass
        /// </summary>
        private System.Windows.Forms.Panel panelCompass;

        /// <summary>
        /// compass
        /// </summary>
        private System.Windows.Forms.Panel xxsysPanelCompass;

        /// <summary>
        /// link to further parameters
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLbl_Modulfeldparameter;

        /// <summary>
        /// tool tip for the module type
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// panel for the screenshot of the module area
        /// </summary>
        private System.Windows.Forms.Panel panelScreenshot;

        /// <summary>
        /// screenshot of the module area
        /// </summary>
        private QuareTix.Common.Forms.AlsavexPictureBox picDegradationModules;

        /// <summary>
        /// caption of the diffuse shading
        /// </summary>
        private System.Windows.Forms.Label caption_Diffusabschattung;

        /// <summary>
        /// button to load the 3D data
        /// </summary>
        private System.Windows.Forms.Button btn3Ddaten;

        /// <summary>
        /// value of the diffuse shading
        /// </summary>
        private System.Windows.Forms.Label txtModulfeldparam;

        /// <summary>
        /// manufacturer of the pv module
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel valTxtHersteller;

        /// <summary>
        /// mounting of bifacial modules
        /// </summary>
        private System.Windows.Forms.LinkLabel linkAufstaenderung;

        /// <summary>
        /// Toolstrip for copy text
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonDegradationCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonDegadationPaste;

        #endregion

        #region [  WINDOWS-FORM-DESIGNER-CODE  ]

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// initialisiert component
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet rootColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode treeFlaechSelect_node1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( uc3DVisualization ) );
            toolTip = new System.Windows.Forms.ToolTip( components );
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            alsavexGroupBox_1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            alsavexSplitContainer1 = new System.Windows.Forms.SplitContainer();
            toolStrip = new System.Windows.Forms.ToolStrip();
            toolStripButtonDegradationCopy = new System.Windows.Forms.ToolStripButton();
            toolStripButtonDegadationPaste = new System.Windows.Forms.ToolStripButton();
            treeViewFlaechSelect = new Infragistics.Win.UltraWinTree.UltraTree();
            panel2 = new System.Windows.Forms.Panel();
            panelDegradationHead = new System.Windows.Forms.Panel();
            tlpDegradationHead = new System.Windows.Forms.TableLayoutPanel();
            txtModulfeldparam = new System.Windows.Forms.Label();
            caption_Modulfeldauswahl = new System.Windows.Forms.Label();
            panelAreaHeader = new System.Windows.Forms.Panel();
            pictureBoxHeader = new System.Windows.Forms.PictureBox();
            txtFlaeche = new System.Windows.Forms.Label();
            valTxtModul = new Infragistics.Win.Misc.UltraLabel();
            valTxtHersteller = new Infragistics.Win.Misc.UltraLabel();
            caption_Modulanzahl = new System.Windows.Forms.Label();
            panelModuleCountAndPower = new System.Windows.Forms.Panel();
            label_AnzahlModule = new System.Windows.Forms.Label();
            label_GenLeistung = new System.Windows.Forms.Label();
            caption_Modulausrichtung = new System.Windows.Forms.Label();
            panelModulausrichtung = new System.Windows.Forms.Panel();
            txtModulausrichtung = new System.Windows.Forms.Label();
            txtModulausrichtung2 = new System.Windows.Forms.Label();
            caption_Neigungswinkel = new System.Windows.Forms.Label();
            panelModulneigung = new System.Windows.Forms.Panel();
            txtModulneigung = new System.Windows.Forms.Label();
            caption_Einbausituation = new System.Windows.Forms.Label();
            panelEinbausituation = new System.Windows.Forms.Panel();
            txtEinbausituation = new System.Windows.Forms.Label();
            panelCompass = new System.Windows.Forms.Panel();
            xxsysPanelCompass = new System.Windows.Forms.Panel();
            linkLbl_Modulfeldparameter = new System.Windows.Forms.LinkLabel();
            panelScreenshot = new System.Windows.Forms.Panel();
            picDegradationModules = new QuareTix.Common.Forms.AlsavexPictureBox();
            caption_Diffusabschattung = new System.Windows.Forms.Label();
            linkAufstaenderung = new System.Windows.Forms.LinkLabel();
            panel1 = new System.Windows.Forms.Panel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            label_Kabelverluste = new Infragistics.Win.Misc.UltraLabel();
            btn3Ddaten = new System.Windows.Forms.Button();
            label_AnzahlWR = new Infragistics.Win.Misc.UltraLabel();
            label_PVGenerLeitungWert = new Infragistics.Win.Misc.UltraLabel();
            label_ModuleAnzahl = new Infragistics.Win.Misc.UltraLabel();
            label_BelegteFlaechJaNein = new Infragistics.Win.Misc.UltraLabel();
            lbl_Kabelverluste = new Infragistics.Win.Misc.UltraLabel();
            lbl_AnzahlWR = new Infragistics.Win.Misc.UltraLabel();
            lbl_PVGenLeistung = new Infragistics.Win.Misc.UltraLabel();
            lbl_Modulanzahl = new Infragistics.Win.Misc.UltraLabel();
            lbl_BelegtesFL = new Infragistics.Win.Misc.UltraLabel();
            panelSeparatorLine = new System.Windows.Forms.Panel();
            lbl_Anlagenplanung = new Infragistics.Win.Misc.UltraLabel();
            picProjectImage = new QuareTix.Common.Forms.AlsavexPictureBox();
            panelForWRVerschaltungInfoLabel = new Infragistics.Win.Misc.UltraPanel();
            pictureBoxHinweis = new System.Windows.Forms.PictureBox();
            label_Anlagenpruefung = new System.Windows.Forms.Label();
            panelDegradation = new System.Windows.Forms.Panel();
            tableLayoutPanel1.SuspendLayout();
            alsavexGroupBox_1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( alsavexSplitContainer1 ) ).BeginInit();
            alsavexSplitContainer1.Panel1.SuspendLayout();
            alsavexSplitContainer1.Panel2.SuspendLayout();
            alsavexSplitContainer1.SuspendLayout();
            toolStrip.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( treeViewFlaechSelect ) ).BeginInit();
            panel2.SuspendLayout();
            panelDegradationHead.SuspendLayout();
            tlpDegradationHead.SuspendLayout();
            panelAreaHeader.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( pictureBoxHeader ) ).BeginInit();
            panelModuleCountAndPower.SuspendLayout();
            panelModulausrichtung.SuspendLayout();
            panelModulneigung.SuspendLayout();
            panelEinbausituation.SuspendLayout();
            panelCompass.SuspendLayout();
            panelScreenshot.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( picDegradationModules ) ).BeginInit();
            panel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( picProjectImage ) ).BeginInit();
            ( (System.Windows.Forms.Control)( panelForWRVerschaltungInfoLabel.ClientArea ) ).SuspendLayout();
            panelForWRVerschaltungInfoLabel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( pictureBoxHinweis ) ).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel1.Controls.Add( alsavexGroupBox_1, 1, 2 );
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            tableLayoutPanel1.Name = "uaRY9J4suysECjd6uV";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 34F ) );
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel1.Size = new System.Drawing.Size( 1067, 776 );
            tableLayoutPanel1.TabIndex = 0;
            // 
            // alsavexGroupBox_1
            // 
            alsavexGroupBox_1.Controls.Add( alsavexSplitContainer1 );
            alsavexGroupBox_1.Dock = System.Windows.Forms.DockStyle.Fill;
            alsavexGroupBox_1.Location = new System.Drawing.Point( 13, 47 );
            alsavexGroupBox_1.Name = "DPU34kRZtUXreRHmd9";
            alsavexGroupBox_1.Size = new System.Drawing.Size( 1041, 716 );
            alsavexGroupBox_1.TabIndex = 4;
            alsavexGroupBox_1.TabStop = false;
            // 
            // alsavexSplitContainer1
            // 
            alsavexSplitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            alsavexSplitContainer1.BackColor = System.Drawing.SystemColors.Control;
            alsavexSplitContainer1.Location = new System.Drawing.Point( 3, 3 );
            alsavexSplitContainer1.Name = "XCJvWitcAN5oFuk31x";
            // 
            // alsavexSplitContainer1.Panel1
            // 
            alsavexSplitContainer1.Panel1.Controls.Add( toolStrip );
            alsavexSplitContainer1.Panel1.Controls.Add( treeViewFlaechSelect );
            // 
            // alsavexSplitContainer1.Panel2
            // 
            alsavexSplitContainer1.Panel2.Controls.Add( panel2 );
            alsavexSplitContainer1.Panel2.Controls.Add( panel1 );
            alsavexSplitContainer1.Panel2.Controls.Add( panelDegradation );
            alsavexSplitContainer1.Size = new System.Drawing.Size( 1035, 709 );
            alsavexSplitContainer1.SplitterDistance = 225;
            alsavexSplitContainer1.TabIndex = 1;
            // 
            // toolStrip
            // 
            toolStrip.AutoSize = false;
            toolStrip.BackColor = System.Drawing.Color.White;
            toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { toolStripButtonDegradationCopy, toolStripButtonDegadationPaste } );
            toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStrip.Location = new System.Drawing.Point( 0, 0 );
            toolStrip.Name = "Z1NoPxvGI2NEg7pofN";
            toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip.Size = new System.Drawing.Size( 225, 23 );
            toolStrip.TabIndex = 4;
            toolStrip.TabStop = true;
            toolStrip.Text = "Z1NoPxvGI2NEg7pofN";
            // 
            // toolStripButtonDegradationCopy
            // 
            toolStripButtonDegradationCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDegradationCopy.Image = Images.kopieren;
            toolStripButtonDegradationCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonDegradationCopy.Name = "toolStripButtonDegradationCopy";
            toolStripButtonDegradationCopy.Size = new System.Drawing.Size( 23, 20 );
            toolStripButtonDegradationCopy.Text = "toolStripButtonDegradationCopy";
            toolStripButtonDegradationCopy.ToolTipText = "rs_ModuldegradationKopieren";
            toolStripButtonDegradationCopy.Click += toolStripButtonDegradationCopy_Click;
            // 
            // toolStripButtonDegadationPaste
            // 
            toolStripButtonDegadationPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDegadationPaste.Image = Images.einfuegen;
            toolStripButtonDegadationPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonDegadationPaste.Name = "toolStripButtonDegadationPaste";
            toolStripButtonDegadationPaste.Size = new System.Drawing.Size( 23, 20 );
            toolStripButtonDegadationPaste.Text = "toolStripButton1";
            toolStripButtonDegadationPaste.ToolTipText = "rs_ModuldegradationEinfuegen";
            toolStripButtonDegadationPaste.Click += toolStripButtonDegadationPaste_Click;
            // 
            // treeViewFlaechSelect
            // 
            treeViewFlaechSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.ForeColor = System.Drawing.Color.Black;
            treeViewFlaechSelect.Appearance = appearance1;
            treeViewFlaechSelect.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            treeViewFlaechSelect.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            treeViewFlaechSelect.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            treeViewFlaechSelect.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            treeViewFlaechSelect.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor2 = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.White;
            treeViewFlaechSelect.ColumnSettings.ColumnHeaderAppearance = appearance2;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.Black;
            ultraTreeColumnSet1.CellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            ultraTreeColumn1.ActiveCellAppearance = appearance4;
            ultraTreeColumn1.Key = "l4K94GMkVChttJOQim";
            ultraTreeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size( 150, 24 );
            ultraTreeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size( 150, 26 );
            ultraTreeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add( ultraTreeColumn1 );
            ultraTreeColumnSet1.Key = "OsS7L8dw6R";
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeColumnSet2.CellAppearance = appearance5;
            ultraTreeColumn2.Key = "l4K94GMkVChttJOQim";
            ultraTreeColumnSet2.Columns.Add( ultraTreeColumn2 );
            ultraTreeColumnSet2.Key = "Z1cVCPcxAqbLmpYXyT";
            treeViewFlaechSelect.ColumnSettings.ColumnSets.Add( ultraTreeColumnSet1 );
            treeViewFlaechSelect.ColumnSettings.ColumnSets.Add( ultraTreeColumnSet2 );
            treeViewFlaechSelect.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            treeViewFlaechSelect.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            rootColumnSet.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            rootColumnSet.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            rootColumnSet.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            rootColumnSet.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            treeViewFlaechSelect.ColumnSettings.RootColumnSet = rootColumnSet;
            treeViewFlaechSelect.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
            treeViewFlaechSelect.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            treeViewFlaechSelect.Font = new System.Drawing.Font( "Segoe UI", 8F );
            treeViewFlaechSelect.FullRowSelect = true;
            treeViewFlaechSelect.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.True;
            treeViewFlaechSelect.HideSelection = false;
            treeViewFlaechSelect.ImageTransparentColor = System.Drawing.Color.Transparent;
            treeViewFlaechSelect.Location = new System.Drawing.Point( 0, 25 );
            treeViewFlaechSelect.Margin = new System.Windows.Forms.Padding( 3, 12, 3, 3 );
            treeViewFlaechSelect.Name = "HnrIu6BawKJBITaBRY";
            treeViewFlaechSelect.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeViewFlaechSelect.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            treeFlaechSelect_node1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            treeFlaechSelect_node1.LeftImages.Add( "_3d" );
            treeFlaechSelect_node1.Text = "Simulation";
            treeViewFlaechSelect.Nodes.AddRange( new Infragistics.Win.UltraWinTree.UltraTreeNode[] { treeFlaechSelect_node1 } );
            appearance6.ForeColor = System.Drawing.Color.Black;
            treeOverride.ActiveNodeAppearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.Black;
            treeOverride.SelectedNodeAppearance = appearance7;
            treeViewFlaechSelect.Override = treeOverride;
            treeViewFlaechSelect.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
            treeViewFlaechSelect.Size = new System.Drawing.Size( 219, 676 );
            treeViewFlaechSelect.TabIndex = 3;
            treeViewFlaechSelect.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            treeViewFlaechSelect.AfterSelect += TreeViewFlaechSelect_AfterSelect;
            // 
            // panel2
            // 
            panel2.Controls.Add( panelDegradationHead );
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point( 0, 0 );
            panel2.Name = "ue6kVrj4JjP6bcQAy2";
            panel2.Size = new System.Drawing.Size( 806, 709 );
            panel2.TabIndex = 21;
            // 
            // panelDegradationHead
            // 
            panelDegradationHead.Controls.Add( tlpDegradationHead );
            panelDegradationHead.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDegradationHead.Location = new System.Drawing.Point( 0, 0 );
            panelDegradationHead.Name = "SczkQBXKat67feKoRV";
            panelDegradationHead.Size = new System.Drawing.Size( 806, 709 );
            panelDegradationHead.TabIndex = 1;
            // 
            // tlpDegradationHead
            // 
            tlpDegradationHead.ColumnCount = 7;
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 33.33334F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 14.65282F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 52.01384F ) );
            tlpDegradationHead.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 157F ) );
            tlpDegradationHead.Controls.Add( txtModulfeldparam, 2, 6 );
            tlpDegradationHead.Controls.Add( caption_Modulfeldauswahl, 1, 1 );
            tlpDegradationHead.Controls.Add( panelAreaHeader, 2, 1 );
            tlpDegradationHead.Controls.Add( caption_Modulanzahl, 1, 2 );
            tlpDegradationHead.Controls.Add( panelModuleCountAndPower, 2, 2 );
            tlpDegradationHead.Controls.Add( caption_Modulausrichtung, 1, 3 );
            tlpDegradationHead.Controls.Add( panelModulausrichtung, 2, 3 );
            tlpDegradationHead.Controls.Add( caption_Neigungswinkel, 1, 4 );
            tlpDegradationHead.Controls.Add( panelModulneigung, 2, 4 );
            tlpDegradationHead.Controls.Add( caption_Einbausituation, 1, 5 );
            tlpDegradationHead.Controls.Add( panelEinbausituation, 2, 5 );
            tlpDegradationHead.Controls.Add( panelCompass, 4, 3 );
            tlpDegradationHead.Controls.Add( linkLbl_Modulfeldparameter, 4, 5 );
            tlpDegradationHead.Controls.Add( panelScreenshot, 2, 9 );
            tlpDegradationHead.Controls.Add( caption_Diffusabschattung, 1, 6 );
            tlpDegradationHead.Controls.Add( linkAufstaenderung, 1, 7 );
            tlpDegradationHead.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpDegradationHead.Location = new System.Drawing.Point( 0, 0 );
            tlpDegradationHead.Name = "Yzb9yn12Bu14WnHrH4";
            tlpDegradationHead.RowCount = 11;
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 65F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 42F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tlpDegradationHead.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tlpDegradationHead.Size = new System.Drawing.Size( 806, 709 );
            tlpDegradationHead.TabIndex = 0;
            // 
            // txtModulfeldparam
            // 
            txtModulfeldparam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtModulfeldparam.AutoSize = true;
            txtModulfeldparam.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtModulfeldparam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtModulfeldparam.Location = new System.Drawing.Point( 156, 257 );
            txtModulfeldparam.Name = "ngfR8f9xtxZTuRhvgE";
            txtModulfeldparam.Size = new System.Drawing.Size( 13, 13 );
            txtModulfeldparam.TabIndex = 1;
            txtModulfeldparam.Text = "3072";
            // 
            // caption_Modulfeldauswahl
            // 
            caption_Modulfeldauswahl.AutoSize = true;
            caption_Modulfeldauswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Modulfeldauswahl.Location = new System.Drawing.Point( 13, 16 );
            caption_Modulfeldauswahl.Margin = new System.Windows.Forms.Padding( 3, 6, 3, 3 );
            caption_Modulfeldauswahl.Name = "SyQK3NDBwZV1cSir5W";
            caption_Modulfeldauswahl.Size = new System.Drawing.Size( 63, 13 );
            caption_Modulfeldauswahl.TabIndex = 0;
            caption_Modulfeldauswahl.Text = "PVSOL® 3D";
            // 
            // panelAreaHeader
            // 
            panelAreaHeader.BackColor = System.Drawing.Color.White;
            tlpDegradationHead.SetColumnSpan( panelAreaHeader, 4 );
            panelAreaHeader.Controls.Add( pictureBoxHeader );
            panelAreaHeader.Controls.Add( txtFlaeche );
            panelAreaHeader.Controls.Add( valTxtModul );
            panelAreaHeader.Controls.Add( valTxtHersteller );
            panelAreaHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAreaHeader.Location = new System.Drawing.Point( 153, 13 );
            panelAreaHeader.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            panelAreaHeader.Name = "bW1g1h48whyPsDEIIN";
            panelAreaHeader.Size = new System.Drawing.Size( 492, 59 );
            panelAreaHeader.TabIndex = 1;
            // 
            // pictureBoxHeader
            // 
            pictureBoxHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBoxHeader.Image = Images.meldungen_info;
            pictureBoxHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            pictureBoxHeader.Location = new System.Drawing.Point( -3, 0 );
            pictureBoxHeader.Name = "OAMc08nQoh2r5bm4X9";
            pictureBoxHeader.Size = new System.Drawing.Size( 26, 24 );
            pictureBoxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBoxHeader.TabIndex = 4;
            pictureBoxHeader.TabStop = false;
            // 
            // txtFlaeche
            // 
            txtFlaeche.AutoSize = true;
            txtFlaeche.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtFlaeche.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtFlaeche.Location = new System.Drawing.Point( 25, 40 );
            txtFlaeche.Name = "JcBeShS1PUIlWFsFT6";
            txtFlaeche.Size = new System.Drawing.Size( 91, 13 );
            txtFlaeche.TabIndex = 2;
            txtFlaeche.Text = "Modultyp/Anzahl:";
            // 
            // valTxtModul
            // 
            appearance8.FontData.Name = "Segoe UI";
            appearance8.FontData.SizeInPoints = 8F;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            valTxtModul.Appearance = appearance8;
            valTxtModul.AutoSize = true;
            valTxtModul.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            valTxtModul.Location = new System.Drawing.Point( 25, 21 );
            valTxtModul.Name = "MUsXOC9GCH";
            valTxtModul.Size = new System.Drawing.Size( 83, 15 );
            valTxtModul.TabIndex = 1;
            valTxtModul.Text = "Werte im Wetter";
            valTxtModul.WrapText = false;
            // 
            // valTxtHersteller
            // 
            appearance9.FontData.Name = "Segoe UI";
            appearance9.FontData.SizeInPoints = 8F;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            valTxtHersteller.Appearance = appearance9;
            valTxtHersteller.AutoSize = true;
            valTxtHersteller.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            valTxtHersteller.Location = new System.Drawing.Point( 25, 3 );
            valTxtHersteller.Name = "lVhTvAlguO";
            valTxtHersteller.Size = new System.Drawing.Size( 101, 15 );
            valTxtHersteller.TabIndex = 5;
            valTxtHersteller.Text = "SunPower 270Wp";
            valTxtHersteller.WrapText = false;
            // 
            // caption_Modulanzahl
            // 
            caption_Modulanzahl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            caption_Modulanzahl.AutoSize = true;
            caption_Modulanzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Modulanzahl.Location = new System.Drawing.Point( 13, 89 );
            caption_Modulanzahl.Margin = new System.Windows.Forms.Padding( 3 );
            caption_Modulanzahl.Name = "KKSRgy0nL1WSJ9ZhGj";
            caption_Modulanzahl.Size = new System.Drawing.Size( 67, 13 );
            caption_Modulanzahl.TabIndex = 5;
            caption_Modulanzahl.Text = "Modulanzahl";
            // 
            // panelModuleCountAndPower
            // 
            panelModuleCountAndPower.Controls.Add( label_AnzahlModule );
            panelModuleCountAndPower.Controls.Add( label_GenLeistung );
            panelModuleCountAndPower.Location = new System.Drawing.Point( 156, 78 );
            panelModuleCountAndPower.Name = "bGYy9EzXmtwTu";
            panelModuleCountAndPower.Size = new System.Drawing.Size( 194, 34 );
            panelModuleCountAndPower.TabIndex = 6;
            // 
            // label_AnzahlModule
            // 
            label_AnzahlModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_AnzahlModule.AutoSize = true;
            label_AnzahlModule.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label_AnzahlModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_AnzahlModule.Location = new System.Drawing.Point( -3, 11 );
            label_AnzahlModule.Name = "R0Pf4SoFO";
            label_AnzahlModule.Size = new System.Drawing.Size( 19, 13 );
            label_AnzahlModule.TabIndex = 0;
            label_AnzahlModule.Text = "SPR";
            // 
            // label_GenLeistung
            // 
            label_GenLeistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_GenLeistung.AutoSize = true;
            label_GenLeistung.Font = new System.Drawing.Font( "Segoe UI", 8F );
            label_GenLeistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label_GenLeistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_GenLeistung.Location = new System.Drawing.Point( 96, 11 );
            label_GenLeistung.Name = "thEkiDRQgJ";
            label_GenLeistung.Size = new System.Drawing.Size( 92, 13 );
            label_GenLeistung.TabIndex = 2;
            label_GenLeistung.Text = "Produkt-Hersteller:";
            // 
            // caption_Modulausrichtung
            // 
            caption_Modulausrichtung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            caption_Modulausrichtung.AutoSize = true;
            caption_Modulausrichtung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Modulausrichtung.Location = new System.Drawing.Point( 13, 131 );
            caption_Modulausrichtung.Margin = new System.Windows.Forms.Padding( 3 );
            caption_Modulausrichtung.Name = "URdjvHBY32Evd";
            caption_Modulausrichtung.Size = new System.Drawing.Size( 136, 13 );
            caption_Modulausrichtung.TabIndex = 8;
            caption_Modulausrichtung.Text = "Anzahl PV-Modulflächen";
            // 
            // panelModulausrichtung
            // 
            panelModulausrichtung.Controls.Add( txtModulausrichtung );
            panelModulausrichtung.Controls.Add( txtModulausrichtung2 );
            panelModulausrichtung.Location = new System.Drawing.Point( 156, 120 );
            panelModulausrichtung.Name = "iLvjhih5zXqJnIlPVL";
            panelModulausrichtung.Size = new System.Drawing.Size( 194, 34 );
            panelModulausrichtung.TabIndex = 9;
            // 
            // txtModulausrichtung
            // 
            txtModulausrichtung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtModulausrichtung.AutoSize = true;
            txtModulausrichtung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtModulausrichtung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtModulausrichtung.Location = new System.Drawing.Point( -3, 11 );
            txtModulausrichtung.Name = "RokNkMcuTI0YF3WYHK";
            txtModulausrichtung.Size = new System.Drawing.Size( 25, 13 );
            txtModulausrichtung.TabIndex = 2;
            txtModulausrichtung.Text = "Tyo:";
            // 
            // txtModulausrichtung2
            // 
            txtModulausrichtung2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtModulausrichtung2.AutoSize = true;
            txtModulausrichtung2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtModulausrichtung2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtModulausrichtung2.Location = new System.Drawing.Point( 96, 11 );
            txtModulausrichtung2.Name = "wxw7IsTWeiU";
            txtModulausrichtung2.Size = new System.Drawing.Size( 51, 13 );
            txtModulausrichtung2.TabIndex = 1;
            txtModulausrichtung2.Text = "Neigung:";
            // 
            // caption_Neigungswinkel
            // 
            caption_Neigungswinkel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            caption_Neigungswinkel.AutoSize = true;
            caption_Neigungswinkel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Neigungswinkel.Location = new System.Drawing.Point( 13, 173 );
            caption_Neigungswinkel.Margin = new System.Windows.Forms.Padding( 3 );
            caption_Neigungswinkel.Name = "YmreOHRtWuVLLTrIGJ";
            caption_Neigungswinkel.Size = new System.Drawing.Size( 103, 13 );
            caption_Neigungswinkel.TabIndex = 10;
            caption_Neigungswinkel.Text = "Anzahl Wechselrichter";
            // 
            // panelModulneigung
            // 
            panelModulneigung.Controls.Add( txtModulneigung );
            panelModulneigung.Location = new System.Drawing.Point( 156, 162 );
            panelModulneigung.Name = "K2GVRi7zA3t6rsiNhE";
            panelModulneigung.Size = new System.Drawing.Size( 194, 34 );
            panelModulneigung.TabIndex = 11;
            // 
            // txtModulneigung
            // 
            txtModulneigung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtModulneigung.AutoSize = true;
            txtModulneigung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtModulneigung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtModulneigung.Location = new System.Drawing.Point( -3, 10 );
            txtModulneigung.Name = "uH5EESGhv";
            txtModulneigung.Size = new System.Drawing.Size( 19, 13 );
            txtModulneigung.TabIndex = 1;
            txtModulneigung.Text = "RS:";
            // 
            // caption_Einbausituation
            // 
            caption_Einbausituation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            caption_Einbausituation.AutoSize = true;
            caption_Einbausituation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Einbausituation.Location = new System.Drawing.Point( 13, 215 );
            caption_Einbausituation.Margin = new System.Windows.Forms.Padding( 3 );
            caption_Einbausituation.Name = "P6COWxZEGSsf973aF2";
            caption_Einbausituation.Size = new System.Drawing.Size( 79, 13 );
            caption_Einbausituation.TabIndex = 12;
            caption_Einbausituation.Text = "Kabelverluste";
            // 
            // panelEinbausituation
            // 
            panelEinbausituation.Controls.Add( txtEinbausituation );
            panelEinbausituation.Location = new System.Drawing.Point( 156, 204 );
            panelEinbausituation.Name = "PjyvIrvPuRrxCpASbd";
            panelEinbausituation.Size = new System.Drawing.Size( 194, 34 );
            panelEinbausituation.TabIndex = 13;
            // 
            // txtEinbausituation
            // 
            txtEinbausituation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtEinbausituation.AutoSize = true;
            txtEinbausituation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtEinbausituation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtEinbausituation.Location = new System.Drawing.Point( -3, 11 );
            txtEinbausituation.Name = "fhtyiOUuxt2gfAep";
            txtEinbausituation.Size = new System.Drawing.Size( 73, 13 );
            txtEinbausituation.TabIndex = 1;
            txtEinbausituation.Text = "Azimutwinkel:";
            // 
            // panelCompass
            // 
            tlpDegradationHead.SetColumnSpan( panelCompass, 2 );
            panelCompass.Controls.Add( xxsysPanelCompass );
            panelCompass.Dock = System.Windows.Forms.DockStyle.Fill;
            panelCompass.Location = new System.Drawing.Point( 363, 117 );
            panelCompass.Margin = new System.Windows.Forms.Padding( 0 );
            panelCompass.Name = "Y0lIbv0VZIUBv";
            tlpDegradationHead.SetRowSpan( panelCompass, 2 );
            panelCompass.Size = new System.Drawing.Size( 285, 84 );
            panelCompass.TabIndex = 14;
            // 
            // xxsysPanelCompass
            // 
            xxsysPanelCompass.Location = new System.Drawing.Point( 3, 4 );
            xxsysPanelCompass.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 2 );
            xxsysPanelCompass.Name = "xxsysPanelCompass";
            xxsysPanelCompass.Size = new System.Drawing.Size( 76, 78 );
            xxsysPanelCompass.TabIndex = 5;
            xxsysPanelCompass.Paint += XxsysPanelCompass_Paint;
            // 
            // linkLbl_Modulfeldparameter
            // 
            linkLbl_Modulfeldparameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            linkLbl_Modulfeldparameter.AutoSize = true;
            tlpDegradationHead.SetColumnSpan( linkLbl_Modulfeldparameter, 2 );
            linkLbl_Modulfeldparameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            linkLbl_Modulfeldparameter.Location = new System.Drawing.Point( 366, 215 );
            linkLbl_Modulfeldparameter.Name = "nHmNUkzQPd4I2";
            linkLbl_Modulfeldparameter.Size = new System.Drawing.Size( 95, 13 );
            linkLbl_Modulfeldparameter.TabIndex = 15;
            linkLbl_Modulfeldparameter.TabStop = true;
            linkLbl_Modulfeldparameter.Text = "PL-Datensätze";
            linkLbl_Modulfeldparameter.LinkClicked += linkLbl_ModulfeldEigen_LinkClicked;
            // 
            // panelScreenshot
            // 
            tlpDegradationHead.SetColumnSpan( panelScreenshot, 4 );
            panelScreenshot.Controls.Add( picDegradationModules );
            panelScreenshot.Dock = System.Windows.Forms.DockStyle.Fill;
            panelScreenshot.Location = new System.Drawing.Point( 155, 337 );
            panelScreenshot.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 2 );
            panelScreenshot.Name = "hMCF3y74Qm";
            panelScreenshot.Size = new System.Drawing.Size( 491, 360 );
            panelScreenshot.TabIndex = 16;
            // 
            // picDegradationModules
            // 
            picDegradationModules.DefaultImage = null;
            picDegradationModules.Dock = System.Windows.Forms.DockStyle.Fill;
            picDegradationModules.Image = null;
            picDegradationModules.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            picDegradationModules.Location = new System.Drawing.Point( 0, 0 );
            picDegradationModules.Name = "zzrUEikN9DaJeYlyl0";
            picDegradationModules.Size = new System.Drawing.Size( 491, 360 );
            picDegradationModules.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picDegradationModules.TabIndex = 0;
            picDegradationModules.TabStop = false;
            // 
            // caption_Diffusabschattung
            // 
            caption_Diffusabschattung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            caption_Diffusabschattung.AutoSize = true;
            caption_Diffusabschattung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            caption_Diffusabschattung.Location = new System.Drawing.Point( 13, 257 );
            caption_Diffusabschattung.Margin = new System.Windows.Forms.Padding( 3 );
            caption_Diffusabschattung.Name = "Rk9mKizBfD3O45HlhR";
            caption_Diffusabschattung.Size = new System.Drawing.Size( 93, 13 );
            caption_Diffusabschattung.TabIndex = 12;
            caption_Diffusabschattung.Text = "Aufständerung";
            // 
            // linkAufstaenderung
            // 
            linkAufstaenderung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            linkAufstaenderung.AutoSize = true;
            tlpDegradationHead.SetColumnSpan( linkAufstaenderung, 2 );
            linkAufstaenderung.Location = new System.Drawing.Point( 13, 299 );
            linkAufstaenderung.Name = "UBsuS83UoX55z";
            linkAufstaenderung.Size = new System.Drawing.Size( 104, 13 );
            linkAufstaenderung.TabIndex = 18;
            linkAufstaenderung.TabStop = true;
            linkAufstaenderung.Text = "Aufständerung Bifazial";
            linkAufstaenderung.LinkClicked += linkAufstaenderung_LinkClicked;
            // 
            // panel1
            // 
            panel1.Controls.Add( tableLayoutPanel3 );
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point( 0, 0 );
            panel1.Name = "PcV4oBa5jAebqSf7FP";
            panel1.Size = new System.Drawing.Size( 806, 709 );
            panel1.TabIndex = 19;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 40.04193F ) );
            tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 59.95807F ) );
            tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 79F ) );
            tableLayoutPanel3.Controls.Add( label_Kabelverluste, 2, 9 );
            tableLayoutPanel3.Controls.Add( btn3Ddaten, 2, 1 );
            tableLayoutPanel3.Controls.Add( label_AnzahlWR, 2, 7 );
            tableLayoutPanel3.Controls.Add( label_PVGenerLeitungWert, 2, 8 );
            tableLayoutPanel3.Controls.Add( label_ModuleAnzahl, 2, 6 );
            tableLayoutPanel3.Controls.Add( label_BelegteFlaechJaNein, 2, 5 );
            tableLayoutPanel3.Controls.Add( lbl_Kabelverluste, 1, 9 );
            tableLayoutPanel3.Controls.Add( lbl_AnzahlWR, 1, 7 );
            tableLayoutPanel3.Controls.Add( lbl_PVGenLeistung, 1, 8 );
            tableLayoutPanel3.Controls.Add( lbl_Modulanzahl, 1, 6 );
            tableLayoutPanel3.Controls.Add( lbl_BelegtesFL, 1, 5 );
            tableLayoutPanel3.Controls.Add( panelSeparatorLine, 1, 2 );
            tableLayoutPanel3.Controls.Add( lbl_Anlagenplanung, 1, 1 );
            tableLayoutPanel3.Controls.Add( picProjectImage, 1, 4 );
            tableLayoutPanel3.Controls.Add( panelForWRVerschaltungInfoLabel, 1, 10 );
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point( 0, 0 );
            tableLayoutPanel3.Name = "H4ZSOxmfvxMrME8TkH";
            tableLayoutPanel3.RowCount = 12;
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 40F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 1F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            tableLayoutPanel3.Size = new System.Drawing.Size( 806, 709 );
            tableLayoutPanel3.TabIndex = 5;
            // 
            // label_Kabelverluste
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance10.TextVAlignAsString = "Middle";
            label_Kabelverluste.Appearance = appearance10;
            label_Kabelverluste.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Kabelverluste.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            label_Kabelverluste.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Kabelverluste.Location = new System.Drawing.Point( 306, 662 );
            label_Kabelverluste.Name = "EzeFpjbsb";
            label_Kabelverluste.Size = new System.Drawing.Size( 417, 14 );
            label_Kabelverluste.TabIndex = 32;
            label_Kabelverluste.Text = "30";
            // 
            // btn3Ddaten
            // 
            btn3Ddaten.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btn3Ddaten.Image = Images.bearbeiten;
            btn3Ddaten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btn3Ddaten.Location = new System.Drawing.Point( 306, 17 );
            btn3Ddaten.Name = "xeUnVMldMupoicxa1e";
            btn3Ddaten.Size = new System.Drawing.Size( 90, 25 );
            btn3Ddaten.TabIndex = 36;
            btn3Ddaten.Text = "&Daten Abholen%";
            btn3Ddaten.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btn3Ddaten.UseVisualStyleBackColor = true;
            btn3Ddaten.Click += button3D_Neuberechnen_Click;
            // 
            // label_AnzahlWR
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance11.TextVAlignAsString = "Middle";
            label_AnzahlWR.Appearance = appearance11;
            label_AnzahlWR.Dock = System.Windows.Forms.DockStyle.Fill;
            label_AnzahlWR.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            label_AnzahlWR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_AnzahlWR.Location = new System.Drawing.Point( 306, 622 );
            label_AnzahlWR.Name = "JRgOhtphf6TklAkq4d";
            label_AnzahlWR.Size = new System.Drawing.Size( 417, 14 );
            label_AnzahlWR.TabIndex = 31;
            label_AnzahlWR.Text = "30";
            // 
            // label_PVGenerLeitungWert
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance12.TextVAlignAsString = "Middle";
            label_PVGenerLeitungWert.Appearance = appearance12;
            label_PVGenerLeitungWert.Dock = System.Windows.Forms.DockStyle.Fill;
            label_PVGenerLeitungWert.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            label_PVGenerLeitungWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_PVGenerLeitungWert.Location = new System.Drawing.Point( 306, 642 );
            label_PVGenerLeitungWert.Name = "i2ELIMvpE";
            label_PVGenerLeitungWert.Size = new System.Drawing.Size( 417, 14 );
            label_PVGenerLeitungWert.TabIndex = 30;
            label_PVGenerLeitungWert.Text = "30";
            // 
            // label_ModuleAnzahl
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance13.TextVAlignAsString = "Middle";
            label_ModuleAnzahl.Appearance = appearance13;
            label_ModuleAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            label_ModuleAnzahl.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            label_ModuleAnzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_ModuleAnzahl.Location = new System.Drawing.Point( 306, 602 );
            label_ModuleAnzahl.Name = "eNzC7QQsh";
            label_ModuleAnzahl.Size = new System.Drawing.Size( 417, 14 );
            label_ModuleAnzahl.TabIndex = 29;
            label_ModuleAnzahl.Text = "30";
            // 
            // label_BelegteFlaechJaNein
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance14.TextVAlignAsString = "Middle";
            label_BelegteFlaechJaNein.Appearance = appearance14;
            label_BelegteFlaechJaNein.Dock = System.Windows.Forms.DockStyle.Fill;
            label_BelegteFlaechJaNein.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            label_BelegteFlaechJaNein.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_BelegteFlaechJaNein.Location = new System.Drawing.Point( 306, 582 );
            label_BelegteFlaechJaNein.Name = "HbqlYT9RuZnHyWI4s6";
            label_BelegteFlaechJaNein.Size = new System.Drawing.Size( 417, 14 );
            label_BelegteFlaechJaNein.TabIndex = 28;
            label_BelegteFlaechJaNein.Text = "ja / nein";
            // 
            // lbl_Kabelverluste
            // 
            appearance15.TextVAlignAsString = "Middle";
            lbl_Kabelverluste.Appearance = appearance15;
            lbl_Kabelverluste.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Kabelverluste.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_Kabelverluste.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_Kabelverluste.Location = new System.Drawing.Point( 23, 662 );
            lbl_Kabelverluste.Name = "K7PDO7rmzGnQnzxw0C";
            lbl_Kabelverluste.Size = new System.Drawing.Size( 277, 14 );
            lbl_Kabelverluste.TabIndex = 27;
            lbl_Kabelverluste.Text = "fehlt";
            // 
            // lbl_AnzahlWR
            // 
            appearance16.TextVAlignAsString = "Middle";
            lbl_AnzahlWR.Appearance = appearance16;
            lbl_AnzahlWR.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_AnzahlWR.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_AnzahlWR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_AnzahlWR.Location = new System.Drawing.Point( 23, 622 );
            lbl_AnzahlWR.Name = "lbl_AnzahlWR";
            lbl_AnzahlWR.Size = new System.Drawing.Size( 277, 14 );
            lbl_AnzahlWR.TabIndex = 26;
            lbl_AnzahlWR.Text = "lbl_AnzahlWR";
            // 
            // lbl_PVGenLeistung
            // 
            appearance17.TextVAlignAsString = "Middle";
            lbl_PVGenLeistung.Appearance = appearance17;
            lbl_PVGenLeistung.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_PVGenLeistung.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_PVGenLeistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_PVGenLeistung.Location = new System.Drawing.Point( 23, 642 );
            lbl_PVGenLeistung.Name = "lbl_PVGenLeistung";
            lbl_PVGenLeistung.Size = new System.Drawing.Size( 277, 14 );
            lbl_PVGenLeistung.TabIndex = 25;
            lbl_PVGenLeistung.Text = "lbl_PVGenLeistung";
            // 
            // lbl_Modulanzahl
            // 
            appearance18.TextVAlignAsString = "Middle";
            lbl_Modulanzahl.Appearance = appearance18;
            lbl_Modulanzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Modulanzahl.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_Modulanzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_Modulanzahl.Location = new System.Drawing.Point( 23, 602 );
            lbl_Modulanzahl.Name = "lbl_Modulanzahl";
            lbl_Modulanzahl.Size = new System.Drawing.Size( 277, 14 );
            lbl_Modulanzahl.TabIndex = 24;
            lbl_Modulanzahl.Text = "Modulanzahl";
            // 
            // lbl_BelegtesFL
            // 
            appearance19.TextVAlignAsString = "Middle";
            lbl_BelegtesFL.Appearance = appearance19;
            lbl_BelegtesFL.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_BelegtesFL.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_BelegtesFL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_BelegtesFL.Location = new System.Drawing.Point( 23, 582 );
            lbl_BelegtesFL.Name = "lbl_BelegtesFL";
            lbl_BelegtesFL.Size = new System.Drawing.Size( 277, 14 );
            lbl_BelegtesFL.TabIndex = 23;
            lbl_BelegtesFL.Text = "lbl_BelegtesFL";
            // 
            // panelSeparatorLine
            // 
            panelSeparatorLine.BackColor = System.Drawing.SystemColors.ActiveBorder;
            tableLayoutPanel3.SetColumnSpan( panelSeparatorLine, 2 );
            panelSeparatorLine.Dock = System.Windows.Forms.DockStyle.Top;
            panelSeparatorLine.Location = new System.Drawing.Point( 23, 50 );
            panelSeparatorLine.Margin = new System.Windows.Forms.Padding( 3, 0, 20, 0 );
            panelSeparatorLine.Name = "DpF8rIiJSmBMd7aKjQ";
            panelSeparatorLine.Size = new System.Drawing.Size( 683, 1 );
            panelSeparatorLine.TabIndex = 21;
            // 
            // lbl_Anlagenplanung
            // 
            appearance20.TextVAlignAsString = "Middle";
            lbl_Anlagenplanung.Appearance = appearance20;
            lbl_Anlagenplanung.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Anlagenplanung.Font = new System.Drawing.Font( "Segoe UI", 8.25F );
            lbl_Anlagenplanung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_Anlagenplanung.Location = new System.Drawing.Point( 23, 13 );
            lbl_Anlagenplanung.Name = "lbl_Anlagenplanung";
            lbl_Anlagenplanung.Size = new System.Drawing.Size( 277, 34 );
            lbl_Anlagenplanung.TabIndex = 5;
            lbl_Anlagenplanung.Text = "lbl_Anlagenplanung";
            // 
            // picProjectImage
            // 
            tableLayoutPanel3.SetColumnSpan( picProjectImage, 2 );
            picProjectImage.Cursor = System.Windows.Forms.Cursors.Hand;
            picProjectImage.DefaultImage = (System.Drawing.Image)resources.GetObject( "picProjectImageInfo.DefaultImage" );
            picProjectImage.Dock = System.Windows.Forms.DockStyle.Fill;
            picProjectImage.Image = (System.Drawing.Image)resources.GetObject( "picProjectImageInfo.Image" );
            picProjectImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            picProjectImage.Location = new System.Drawing.Point( 23, 59 );
            picProjectImage.Name = "SWb2IynOZKD0iPOrM7";
            picProjectImage.Size = new System.Drawing.Size( 700, 517 );
            picProjectImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picProjectImage.TabIndex = 22;
            picProjectImage.TabStop = false;
            picProjectImage.Click += button3D_Neuberechnen_Click;
            // 
            // panelForWRVerschaltungInfoLabel.ClientArea
            // 
            panelForWRVerschaltungInfoLabel.ClientArea.Controls.Add( pictureBoxHinweis );
            panelForWRVerschaltungInfoLabel.ClientArea.Controls.Add( label_Anlagenpruefung );
            // 
            // panelForWRVerschaltungInfoLabel
            // 
            tableLayoutPanel3.SetColumnSpan( panelForWRVerschaltungInfoLabel, 2 );
            panelForWRVerschaltungInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            panelForWRVerschaltungInfoLabel.Location = new System.Drawing.Point( 23, 682 );
            panelForWRVerschaltungInfoLabel.Name = "MDXZkJVYGaNizGJLHU";
            panelForWRVerschaltungInfoLabel.Size = new System.Drawing.Size( 700, 14 );
            panelForWRVerschaltungInfoLabel.TabIndex = 35;
            // 
            // pictureBoxHinweis
            // 
            pictureBoxHinweis.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBoxHinweis.Image = Images.meldungen_info;
            pictureBoxHinweis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            pictureBoxHinweis.Location = new System.Drawing.Point( -4, -5 );
            pictureBoxHinweis.Name = "Uv5rJPvPJYh";
            pictureBoxHinweis.Size = new System.Drawing.Size( 24, 24 );
            pictureBoxHinweis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBoxHinweis.TabIndex = 34;
            pictureBoxHinweis.TabStop = false;
            pictureBoxHinweis.Click += pictureBoxHinweis_Click;
            // 
            // label_Anlagenpruefung
            // 
            label_Anlagenpruefung.AutoSize = true;
            label_Anlagenpruefung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Anlagenpruefung.Location = new System.Drawing.Point( 20, 1 );
            label_Anlagenpruefung.Name = "f707F9KoY5htu1lENV";
            label_Anlagenpruefung.Size = new System.Drawing.Size( 84, 17 );
            label_Anlagenpruefung.TabIndex = 33;
            label_Anlagenpruefung.Text = "rs_Nachricht";
            label_Anlagenpruefung.UseCompatibleTextRendering = true;
            // 
            // panelDegradation
            // 
            panelDegradation.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDegradation.Location = new System.Drawing.Point( 0, 0 );
            panelDegradation.Name = "i5hxKdt6tVjImFUFRn";
            panelDegradation.Size = new System.Drawing.Size( 806, 709 );
            panelDegradation.TabIndex = 2;
            // 
            // uc3DVisualization
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add( tableLayoutPanel1 );
            DoubleBuffered = true;
            Margin = new System.Windows.Forms.Padding( 4 );
            Name = "uc3DVisualization";
            Size = new System.Drawing.Size( 1067, 776 );
            Tag = "3D";
            tableLayoutPanel1.ResumeLayout( false );
            alsavexGroupBox_1.ResumeLayout( false );
            alsavexSplitContainer1.Panel1.ResumeLayout( false );
            alsavexSplitContainer1.Panel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( alsavexSplitContainer1 ) ).EndInit();
            alsavexSplitContainer1.ResumeLayout( false );
            toolStrip.ResumeLayout( false );
            toolStrip.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( treeViewFlaechSelect ) ).EndInit();
            panel2.ResumeLayout( false );
            panelDegradationHead.ResumeLayout( false );
            tlpDegradationHead.ResumeLayout( false );
            tlpDegradationHead.PerformLayout();
            panelAreaHeader.ResumeLayout( false );
            panelAreaHeader.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( pictureBoxHeader ) ).EndInit();
            panelModuleCountAndPower.ResumeLayout( false );
            panelModuleCountAndPower.PerformLayout();
            panelModulausrichtung.ResumeLayout( false );
            panelModulausrichtung.PerformLayout();
            panelModulneigung.ResumeLayout( false );
            panelModulneigung.PerformLayout();
            panelEinbausituation.ResumeLayout( false );
            panelEinbausituation.PerformLayout();
            panelCompass.ResumeLayout( false );
            panelScreenshot.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( picDegradationModules ) ).EndInit();
            panel1.ResumeLayout( false );
            tableLayoutPanel3.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( picProjectImage ) ).EndInit();
            ( (System.Windows.Forms.Control)( panelForWRVerschaltungInfoLabel.ClientArea ) ).ResumeLayout( false );
            ( (System.Windows.Forms.Control)( panelForWRVerschaltungInfoLabel.ClientArea ) ).PerformLayout();
            panelForWRVerschaltungInfoLabel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( pictureBoxHinweis ) ).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }
        #endregion
    }
}

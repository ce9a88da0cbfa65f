// Written for the build: the ucPvField.Designer.cs shipped with this part sets up the
// members of another control, and no designer for the controls declared in ucPvField.cs exists in
// any part. This creates those declared controls in a plain layout: the module area tree with its
// tool strip on the left, the area's settings (label | value rows) on the right.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucPvField
    {
        /// <summary>
        /// Creates every control first, so FillPanel and FillTable can place any of them. Layout
        /// stays suspended until the whole tree is built and the handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ttPvField = new ToolTip(components);
            ultraToolTipManager1 = new UltraToolTipManager(components);
            contextMenuTree = new ContextMenuStrip(components);
            tscmNew = new ToolStripMenuItem();
            tscmNeuCopy = new ToolStripMenuItem();
            tscmDelete = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            tscmCopy = new ToolStripMenuItem();
            tscmPaste = new ToolStripMenuItem();
            mnuLoeschen = new ToolStripMenuItem();
            tsiPvDegradationCopyToAllAreas = new ToolStripMenuItem();
            splitContainer2 = new SplitContainer();
            alsavexGroupBox7 = new AlsavexGroupBox();
            TvwModulFl = new UltraTree();
            tsModuleArea = new ToolStrip();
            tsbtnModuleAreaCreate = new ToolStripButton();
            tsbtnModuleAreaDuplicate = new ToolStripButton();
            tsbtnModuleAreaDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbtnModuleAreaCopy = new ToolStripButton();
            tsbtnModuleAreaPaste = new ToolStripButton();
            tsbtnPvDegradationCopyTileToAllAreas = new ToolStripButton();
            tsbtnPvDegradationCopyToAllAreas = new ToolStripButton();
            panelAngaben = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            _emptyTab = new Panel();

            // Module and orientation
            panel1 = new Panel();
            label5 = new Label();
            NudIndexModulanzahlAlleFlaechen = new AlsavexNumericEditor();
            lblModuleAlleFlaechen = new Label();
            label3 = new Label();
            label1 = new Label();
            lblAusrichtungModuleAlleFlaechen = new Label();
            lblAusrichtungUnit = new Label();
            label9 = new Label();
            lblNeigungDerModule = new Label();
            panel5 = new Panel();
            lblDachpfanne = new Label();
            lblEinbausituation = new Label();
            cbEinbausituation = new ComboBox();
            lblEinbausituationWert = new Label();
            lblStreulichtanteil = new Label();
            lblWinkelDerAufstaenderung = new Label();
            lblReflexionswert = new Label();
            lblReflexionsanteil = new Label();
            lblReflexionsanteilStreulicht = new Label();
            btnTracking = new Button();
            lblNettogroesse = new Label();

            // Shading and degradation
            panel11 = new Panel();
            lblEingabeDerVerschattung = new Label();
            UoHorizontLinieOderProzentwert = new UltraOptionSet();
            lblShading = new Label();
            btnShadingEdit = new Button();
            panel21 = new Panel();
            btnDegradationEdit = new Button();
            btnPvDegradationRead = new Button();
            cbPvMeasureKind = new ComboBox();

            // Tracking
            alsavexGroupBox1 = new AlsavexGroupBox();
            pnlPvTracking = new Panel();
            panel10 = new Panel();
            lblPvTrackingNeigung = new Label();
            label26 = new Label();
            NudPvTrackingRotationLimitOne = new AlsavexNumericEditor();
            NudPvTrackingRotationLimitTwo = new AlsavexNumericEditor();
            cbPvTrackingHasBacktracking = new CheckBox();
            panel22 = new Panel();
            lblGroundUtilization = new Label();
            NudPvTrackingGroundUtilization = new AlsavexNumericEditor();
            picPvTracking = new PictureBox();
            label6 = new Label();

            // Roof information and photo plan
            panelDachinformation = new Panel();
            tlpDachinformation = new TableLayoutPanel();
            tlpDachinformationSub = new Panel();
            Flaechenplan = new Panel();
            RooftopInformation = new AlsavexPictureBox();
            pbRooftopInformation = new AlsavexPictureBox();
            cbGraphischeBelegung = new CheckBox();
            cmbPhotoplan = new CheckBox();
            linkLabelFlaechenplan = new LinkLabel();
            linkLabelFurtherParameter = new LinkLabel();
            panel14 = new Panel();

            // Totals
            panel12 = new Panel();
            panel20 = new Panel();
            pnlLabel1 = new Panel();
            pnlLabel3 = new Panel();
            tlpContainerModuleAreaMaxValues = new Panel();
            lblMaximaleGeneratorleistung = new Label();
            NudMaxGeneratorleistung = new AlsavexNumericEditor();
            label13 = new Label();
            label14 = new Label();
            NudModuleAreaMaxModulanzahl = new AlsavexNumericEditor();
            lblAufgenommeneGeneratorleistungGesamt = new Label();
            lblMaximaleNennPeakleistungGesamt = new Label();
            lblVerhaeltnisZumVerbrauchGesamt = new Label();
            lblAktuelleGeneratorflaecheGesamt = new Label();

            SuspendLayout();

            contextMenuTree.Items.AddRange(new ToolStripItem[] { tscmNew, tscmNeuCopy, tscmDelete, toolStripMenuItem2, tscmCopy, tscmPaste, mnuLoeschen, tsiPvDegradationCopyToAllAreas });
            tsModuleArea.Items.AddRange(new ToolStripItem[] { tsbtnModuleAreaCreate, tsbtnModuleAreaDuplicate, tsbtnModuleAreaDelete, toolStripSeparator1, tsbtnModuleAreaCopy, tsbtnModuleAreaPaste, tsbtnPvDegradationCopyTileToAllAreas, tsbtnPvDegradationCopyToAllAreas });
            tsModuleArea.Dock = DockStyle.Top;
            TvwModulFl.Dock = DockStyle.Fill;
            TvwModulFl.ContextMenuStrip = contextMenuTree;
            // The column sets the page's code indexes: 0 the tree's own, 1 the area nodes (image | name),
            // 2 the shading nodes, 3 the degradation nodes.
            foreach (var columnCount in new[] { 2, 2, 1, 1 })
            {
                var columnSet = new UltraTreeColumnSet();
                for (var i = 0; i < columnCount; i++)
                {
                    columnSet.Columns.Add(new UltraTreeNodeColumn());
                }
                TvwModulFl.ColumnSettings.ColumnSets.Add(columnSet);
            }
            alsavexGroupBox7.Dock = DockStyle.Fill;
            alsavexGroupBox7.Controls.Add(TvwModulFl);
            alsavexGroupBox7.Controls.Add(tsModuleArea);

            // Value panels: their controls side by side from the left.
            FillPanel(panel1, NudIndexModulanzahlAlleFlaechen, lblModuleAlleFlaechen);
            FillPanel(panel5, lblAusrichtungModuleAlleFlaechen, lblAusrichtungUnit, btnTracking);
            FillPanel(panel14, cbEinbausituation, lblEinbausituationWert);
            FillPanel(panel11, UoHorizontLinieOderProzentwert, lblShading, btnShadingEdit);
            FillPanel(panel21, cbPvMeasureKind, btnDegradationEdit, btnPvDegradationRead);
            FillPanel(panel10, NudPvTrackingRotationLimitOne, label26, NudPvTrackingRotationLimitTwo, cbPvTrackingHasBacktracking);
            FillPanel(panel22, NudPvTrackingGroundUtilization);
            // The factor runs from 0.1 to 2, 0.4 by default (PvTrackingModelData). Its lowest is set before the handler
            // is attached: ShowPvTracking sets the lowest before the value, and a value lifted from 0 to it was written into the area.
            NudPvTrackingGroundUtilization.Minimum = 0.1M;
            NudPvTrackingGroundUtilization.DecimalPlaces = 2;
            FillPanel(Flaechenplan, cbGraphischeBelegung, cmbPhotoplan, linkLabelFlaechenplan, linkLabelFurtherParameter);
            FillPanel(pnlLabel1, NudMaxGeneratorleistung, label14);
            FillPanel(pnlLabel3, NudModuleAreaMaxModulanzahl);
            FillPanel(panel20, lblAufgenommeneGeneratorleistungGesamt, lblMaximaleNennPeakleistungGesamt, lblVerhaeltnisZumVerbrauchGesamt, lblAktuelleGeneratorflaecheGesamt);
            FillPanel(tlpDachinformationSub, pbRooftopInformation, RooftopInformation, lblNettogroesse);

            FillTable(tableLayoutPanel4,
                lblPvTrackingNeigung, null,
                lblGroundUtilization, panel22,
                label6, picPvTracking);
            picPvTracking.Height = 120;
            picPvTracking.SizeMode = PictureBoxSizeMode.Zoom;
            pnlPvTracking.AutoSize = true;
            pnlPvTracking.Dock = DockStyle.Fill;
            pnlPvTracking.Controls.Add(tableLayoutPanel4);
            alsavexGroupBox1.AutoSize = true;
            alsavexGroupBox1.Dock = DockStyle.Fill;
            alsavexGroupBox1.Controls.Add(pnlPvTracking);

            FillTable(tlpDachinformation,
                lblDachpfanne, tlpDachinformationSub,
                null, Flaechenplan);
            panelDachinformation.AutoSize = true;
            panelDachinformation.Dock = DockStyle.Fill;
            panelDachinformation.Controls.Add(tlpDachinformation);

            tlpContainerModuleAreaMaxValues.Height = 26;
            FillTable(tableLayoutPanel3,
                label5, panel1,
                label3, null,
                label1, panel5,
                label9, panel10, // tilt and azimuth (or rotation limits): shown with and without tracking
                lblEinbausituation, panel14,
                lblStreulichtanteil, lblWinkelDerAufstaenderung,
                lblReflexionswert, lblReflexionsanteil,
                null, lblReflexionsanteilStreulicht,
                lblEingabeDerVerschattung, panel11,
                null, panel21,
                null, alsavexGroupBox1,
                null, panelDachinformation,
                lblMaximaleGeneratorleistung, pnlLabel1,
                label13, pnlLabel3,
                null, tlpContainerModuleAreaMaxValues,
                null, panel20,
                null, _emptyTab);
            _emptyTab.Height = 200;
            panel12.AutoSize = true;
            panel12.Dock = DockStyle.Top;
            panel12.Controls.Add(tableLayoutPanel3);
            panelAngaben.AutoScroll = true;
            panelAngaben.Dock = DockStyle.Fill;
            panelAngaben.Controls.Add(panel12);

            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.SplitterDistance = 220;
            splitContainer2.Panel1.Controls.Add(alsavexGroupBox7);
            splitContainer2.Panel2.Controls.Add(panelAngaben);

            // Handlers written in ucPvField.EventHandlers.cs for these controls.
            TvwModulFl.AfterSelect += TreeView1_AfterSelect;
            TvwModulFl.BeforeCellExitEditMode += tvTree_BeforeCellExitEdit;
            TvwModulFl.CellValueChanged += tvTree_CellValueChanged;
            tscmNew.Click += btnNewArea_Click;
            tsbtnModuleAreaCreate.Click += btnNewArea_Click;
            tscmCopy.Click += mnuEinfügen_Click; // takes the losses (enables paste)
            tscmPaste.Click += mnuKopieren_Click; // puts the taken losses into the selected area
            tsbtnModuleAreaCopy.Click += mnuEinfügen_Click;
            tsbtnModuleAreaPaste.Click += mnuKopieren_Click;
            tscmNeuCopy.Click += OnCopyModuleArea;
            tsbtnModuleAreaDuplicate.Click += OnCopyModuleArea;
            tscmDelete.Click += OnDeleteModuleArea;
            tsbtnModuleAreaDelete.Click += OnDeleteModuleArea;
            tsbtnPvDegradationCopyToAllAreas.Click += mnuSetzeDegradationAlleFelder_Click;
            tsiPvDegradationCopyToAllAreas.Click += mnuSetzeDegradationAlleFelder_Click_1;
            // (the backtracking box is display-only, disabled by ShowPvTracking: no handler)
            NudPvTrackingGroundUtilization.ValueChanged += numGST_ValueChanged;
            NudIndexModulanzahlAlleFlaechen.ValueChanged += numAnzahlFelder_TextChanged;
            NudMaxGeneratorleistung.Minimum = 1; // the area's lowest desired output (GewuenschteGeneratorleistung.Min), as InitPage sets it before the tree has an area
            NudMaxGeneratorleistung.DecimalPlaces = 2; // the page rounds the desired output to two places (LoadArea, numAnzahlFelder_TextChanged)
            NudMaxGeneratorleistung.ValueChanged += numGenLeistung_ValueChanged; // desired output, sets the module count
            NudPvTrackingRotationLimitOne.ValueChanged += numNeigungsWinkel_TextChanged; // tilt, or rotation limit one
            NudPvTrackingRotationLimitTwo.ValueChanged += numAusrichtung_TextChanged; // azimuth, or a rotation limit
            cbPvMeasureKind.SelectedIndexChanged += tlaETyp_SelectedIndexChanged;
            UoHorizontLinieOderProzentwert.ValueChanged += optStatistik_ValueChanged;
            NudModuleAreaMaxModulanzahl.ValueChanged += numHorizont_ValueChanged; // the shading percentage
            linkLabelFlaechenplan.LinkClicked += linkModule_LinkClicked; // desired ratio to consumption
            linkLabelFurtherParameter.LinkClicked += lblVerschattung_LinkClicked; // further parameters
            Layout += ucPvField_Layout;

            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer2);
            Name = "ucPvField";
            Size = new Size(900, 600);
            ResumeLayout(false);
        }

        /// <summary>
        /// Puts the controls into the panel side by side, the first on the left.
        /// </summary>
        private static void FillPanel(Panel panel, params Control[] controls)
        {
            // Each value row is one line high and fills its table cell.
            panel.Height = 26;
            panel.Dock = DockStyle.Fill;
            // Added last to first, because docking puts the control added last at the outer edge.
            // For example, (a, b, c) is added as c, b, a and shows a | b | c from the left.
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = DockStyle.Left;
                if (controls[i] is Label label)
                {
                    // With AutoSize, a docked label's width follows its text.
                    label.AutoSize = true;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                }
                panel.Controls.Add(controls[i]);
            }
        }

        /// <summary>
        /// Puts the controls into a two-column table, given as label, value pairs (either may be null).
        /// </summary>
        private static void FillTable(TableLayoutPanel table, params Control[] pairs)
        {
            table.ColumnCount = 2;
            // The label column is fixed at 240 pixels and the value column takes the remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Pairs must come in an even count, or pairs[i + 1] runs past the end of the array.
            table.RowCount = pairs.Length / 2;
            table.AutoSize = true;
            table.Dock = DockStyle.Fill;
            for (int i = 0; i < pairs.Length; i += 2)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                if (pairs[i] != null)
                {
                    pairs[i].Dock = DockStyle.Fill;
                    if (pairs[i] is Label label)
                    {
                        label.AutoSize = true;
                        label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    table.Controls.Add(pairs[i], 0, i / 2);
                    // A label with no value spans both columns, so long text is not cut at 240
                    // pixels.
                    if (pairs[i + 1] == null)
                    {
                        table.SetColumnSpan(pairs[i], 2);
                    }
                }
                // With a null label the value still goes in column 1, which leaves column 0 empty,
                // as in (null, panel21).
                if (pairs[i + 1] != null)
                {
                    pairs[i + 1].Dock = DockStyle.Fill;
                    table.Controls.Add(pairs[i + 1], 1, i / 2);
                }
            }
        }
    }
}

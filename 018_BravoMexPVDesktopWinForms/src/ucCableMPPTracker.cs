/*
 * A WinForms user control that shows one DC topology panel per MPP tracker: a tracker selector,
 * two read-only counts and a DC connection picker bound to a dictionary of connection types and
 * their display texts. The control decides nothing itself; each user action is forwarded to the
 * owning ucCable through SetUserInputMPP, SetDcConnection or CopyMppTrackerValues. The constructor
 * builds the designer controls, binds a one-entry dictionary, zeroes both counts and applies
 * localized texts. SetModeOfCopyButton has to be called again whenever the tracker list changes,
 * because nothing here refreshes the copy button on its own.
 */
#region

using QuareTix.Common.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

#endregion

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucCableMPPTracker : UserControl
    {
        /// <summary>
        /// The owning ucCable that receives every forwarded action; it is set once in the
        /// constructor.
        /// </summary>
        private readonly ucCable parentLessInnerDCInterconnection;
        private int amountMaxInputInverter;
        private int amountStringsNumber;
        /// <summary>
        /// The combo box handler writes this field directly, while the SelectedDcConnectionType
        /// setter also moves the combo box selection.
        /// </summary>
        private DcConnectionType dcConnectionType;
        private Dictionary<DcConnectionType, string> dcConnectionTypes;
        
        #region Designer

        private IContainer components;
        private AlsavexGroupBox groupBoxMpp;
        public ComboBox comboBoxMppTrackerSelection;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelSeparator;
        private TableLayoutPanel tableLayoutPanelMpp;
        private Label labelMppSelectionH;
        private Label labelStringCountH;
        private Label labelMaxInputStringperInverterH;
        private Label labelStringCount;
        private Label labelMaxInputStringperInverter;
        private Label labelAllStrings;
        private ComboBox cbDcConnection;
        private Button buttonCopyValues;
        private Label labelForAll;

        #endregion

        public ucCableMPPTracker(ucCable uc)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            this.parentLessInnerDCInterconnection = uc;
            // This goes through the property so that the combo box is bound. The None entry keeps
            // the dictionary non-empty for Keys.First(). Any SelectedValueChanged that the binding
            // raises reaches the parent, so the parent has to be assigned first.
            this.DcConnectionTypes = new Dictionary<DcConnectionType, string>()
            {
                {DcConnectionType.None, string.Empty}
            };

            // The setters also write the labels, so a value of 0 displays as "0".
            AmountStrings = 0;
            AmountMaxInputInverter = 0;

            SetLanguage();
        }
        
        public int AmountStrings
        {
            get { return this.amountStringsNumber; }
            set
            {
                this.amountStringsNumber = value;
                this.labelStringCount.Text = value.ToString();
            }
        }

        public DcConnectionType SelectedDcConnectionType
        {
            get { return this.dcConnectionType; }
            set
            {
                this.dcConnectionType = value;
                SetDcConnectionTypeToComboBox(value);
            }
        }

        public Dictionary<DcConnectionType, string> DcConnectionTypes
        {
            get { return this.dcConnectionTypes; }
            set
            {
                this.dcConnectionTypes = value;
                SetDcConnectionTypesToComboBox();
            }
        }

        public int AmountMaxInputInverter
        {
            get { return this.amountMaxInputInverter; }
            set
            {
                this.amountMaxInputInverter = value;
                this.labelMaxInputStringperInverter.Text = value.ToString();
            }
        }

        private void SetLanguage()
        {
            this.labelForAll.Text = Resources.RS_WerteFuerAlleMppTrackerUebernehmen;
            this.labelAllStrings.Text = Resources.RS_ZusammenfassenDerStraengeMit;
            this.groupBoxMpp.Text = Resources.RS_DC_TopologieProMPPTracker;
            this.labelStringCountH.Text = Resources.RS_AnzahlStraengeImPV_Feld;
            this.labelMaxInputStringperInverterH.Text = Resources.RS_MaxAnzahlEingaengeAmTracker;
            this.labelMppSelectionH.Text = Resources.RS_MPPTrackerAuswahl;
        }

        private void SetDcConnectionTypesToComboBox()
        {
            // A BindingSource over the dictionary yields KeyValuePair items. Value is shown to the
            // user and Key comes back as SelectedValue. Assigning a new dictionary rebinds the
            // whole list.
            this.cbDcConnection.DisplayMember = nameof(KeyValuePair<DcConnectionType, string>.Value);
            this.cbDcConnection.ValueMember = nameof(KeyValuePair<DcConnectionType, string>.Key);
            this.cbDcConnection.DataSource = new BindingSource(this.dcConnectionTypes, null);
            this.cbDcConnection.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// A type missing from the dictionary falls back to the first key. For example, with only
        /// {None: ""} bound, any other value selects None, while the field keeps the requested
        /// value.
        /// </summary>
        private void SetDcConnectionTypeToComboBox(DcConnectionType dcConnType)
        {
            var selectedType = dcConnType;
            if (!this.dcConnectionTypes.ContainsKey(dcConnType))
            {
                selectedType = this.dcConnectionTypes.Keys.First();
            }

            this.cbDcConnection.SelectedValue = selectedType;
        }

        private void CbMppTrackerSelection(object sender, EventArgs e)
        {
            this.parentLessInnerDCInterconnection.SetUserInputMPP();
        }

        private void CbDcConnectionSelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the list is empty or being rebound, and the unboxing
            // cast below would throw on null.
            if (this.cbDcConnection.SelectedValue == null)
            {
                return;
            }

            // This assigns the field rather than the property, so the selection is not pushed back
            // into the combo box.
            this.dcConnectionType = (DcConnectionType) this.cbDcConnection.SelectedValue;
            this.parentLessInnerDCInterconnection.SetDcConnection();
        }

        private void OnClick(object sender, EventArgs e)
        {
            this.parentLessInnerDCInterconnection.CopyMppTrackerValues();
        }

        public void SetModeOfCopyButton()
        {
            // The button is enabled only with two or more trackers. For example, 1 item disables
            // it and 3 items enable it.
            this.buttonCopyValues.Enabled = this.comboBoxMppTrackerSelection.Items.Count > 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This lays out a grid of five columns and four 30-pixel rows, and wires the event
        /// handlers before the constructor binds any data.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.panelSeparator = new Panel();
            this.groupBoxMpp = new AlsavexGroupBox();
            this.tableLayoutPanelMpp = new TableLayoutPanel();
            this.labelMppSelectionH = new Label();
            this.comboBoxMppTrackerSelection = new ComboBox();
            this.cbDcConnection = new ComboBox();
            this.labelStringCountH = new Label();
            this.labelMaxInputStringperInverterH = new Label();
            this.labelStringCount = new Label();
            this.labelMaxInputStringperInverter = new Label();
            this.labelAllStrings = new Label();
            this.labelForAll = new Label();
            this.buttonCopyValues = new Button();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxMpp.SuspendLayout();
            this.tableLayoutPanelMpp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelSeparator, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxMpp, 1, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 145F));
            this.tableLayoutPanelMain.Size = new Size(654, 145);
            this.tableLayoutPanelMain.TabIndex = 39;
            // 
            // panelSeparator
            // 
            this.panelSeparator.AutoSize = true;
            this.panelSeparator.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelSeparator.BackColor = Color.Silver;
            this.panelSeparator.Dock = DockStyle.Fill;
            this.panelSeparator.Location = new Point(3, 10);
            this.panelSeparator.Margin = new Padding(3, 10, 3, 5);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Padding = new Padding(0, 15, 0, 0);
            this.panelSeparator.Size = new Size(4, 130);
            this.panelSeparator.TabIndex = 1;
            // 
            // groupBoxMpp
            // 
            this.groupBoxMpp.AutoSize = true;
            this.groupBoxMpp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBoxMpp.Controls.Add(this.tableLayoutPanelMpp);
            this.groupBoxMpp.Dock = DockStyle.Fill;
            this.groupBoxMpp.Location = new Point(13, 3);
            this.groupBoxMpp.Name = "groupBoxMpp";
            this.groupBoxMpp.Size = new Size(638, 139);
            this.groupBoxMpp.TabIndex = 0;
            this.groupBoxMpp.TabStop = false;
            this.groupBoxMpp.Text = "groupBoxMpp";
            // 
            // tableLayoutPanelMpp
            // 
            this.tableLayoutPanelMpp.AutoSize = true;
            this.tableLayoutPanelMpp.ColumnCount = 5;
            this.tableLayoutPanelMpp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
            this.tableLayoutPanelMpp.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMpp.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMpp.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMpp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMpp.Controls.Add(this.labelMppSelectionH, 0, 0);
            this.tableLayoutPanelMpp.Controls.Add(this.comboBoxMppTrackerSelection, 1, 0);
            this.tableLayoutPanelMpp.Controls.Add(this.cbDcConnection, 1, 3);
            this.tableLayoutPanelMpp.Controls.Add(this.labelStringCountH, 0, 1);
            this.tableLayoutPanelMpp.Controls.Add(this.labelMaxInputStringperInverterH, 0, 2);
            this.tableLayoutPanelMpp.Controls.Add(this.labelStringCount, 1, 1);
            this.tableLayoutPanelMpp.Controls.Add(this.labelMaxInputStringperInverter, 1, 2);
            this.tableLayoutPanelMpp.Controls.Add(this.labelAllStrings, 0, 3);
            this.tableLayoutPanelMpp.Controls.Add(this.buttonCopyValues, 2, 0);
            this.tableLayoutPanelMpp.Controls.Add(this.labelForAll, 3, 0);
            this.tableLayoutPanelMpp.Dock = DockStyle.Fill;
            this.tableLayoutPanelMpp.Location = new Point(3, 16);
            this.tableLayoutPanelMpp.Name = "tableLayoutPanelMpp";
            this.tableLayoutPanelMpp.RowCount = 4;
            this.tableLayoutPanelMpp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMpp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMpp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMpp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMpp.Size = new Size(632, 120);
            this.tableLayoutPanelMpp.TabIndex = 9;
            // 
            // labelMppSelectionH
            // 
            this.labelMppSelectionH.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelMppSelectionH.AutoSize = true;
            this.labelMppSelectionH.Location = new Point(5, 5);
            this.labelMppSelectionH.Margin = new Padding(5);
            this.labelMppSelectionH.Name = "labelMppSelectionH";
            this.labelMppSelectionH.Size = new Size(131, 20);
            this.labelMppSelectionH.TabIndex = 9;
            this.labelMppSelectionH.Text = "labelMppSelectionH";
            this.labelMppSelectionH.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBoxMppTrackerSelection
            // 
            this.comboBoxMppTrackerSelection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.comboBoxMppTrackerSelection.FormattingEnabled = true;
            this.comboBoxMppTrackerSelection.Items.AddRange(new object[] { "Item 1", "Item 2", "Item 3" });
            this.comboBoxMppTrackerSelection.Location = new Point(215, 5);
            this.comboBoxMppTrackerSelection.Margin = new Padding(5);
            this.comboBoxMppTrackerSelection.Name = "comboBoxMppTrackerSelection";
            this.comboBoxMppTrackerSelection.Size = new Size(150, 21);
            this.comboBoxMppTrackerSelection.TabIndex = 2;
            this.comboBoxMppTrackerSelection.SelectedIndexChanged += new EventHandler(this.CbMppTrackerSelection);
            // 
            // cbDcConnection
            // 
            this.cbDcConnection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.cbDcConnection.FormattingEnabled = true;
            this.cbDcConnection.Location = new Point(215, 95);
            this.cbDcConnection.Margin = new Padding(5);
            this.cbDcConnection.Name = "cbDcConnection";
            this.cbDcConnection.Size = new Size(150, 21);
            this.cbDcConnection.TabIndex = 8;
            this.cbDcConnection.SelectedValueChanged += new EventHandler(this.CbDcConnectionSelectedValueChanged);
            // 
            // labelStringCountH
            // 
            this.labelStringCountH.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelStringCountH.AutoSize = true;
            this.labelStringCountH.Location = new Point(5, 35);
            this.labelStringCountH.Margin = new Padding(5);
            this.labelStringCountH.Name = "labelStringCountH";
            this.labelStringCountH.Size = new Size(150, 20);
            this.labelStringCountH.TabIndex = 10;
            this.labelStringCountH.Text = "labelStringCountH";
            this.labelStringCountH.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelMaxInputStringperInverterH
            // 
            this.labelMaxInputStringperInverterH.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelMaxInputStringperInverterH.AutoSize = true;
            this.labelMaxInputStringperInverterH.Location = new Point(5, 65);
            this.labelMaxInputStringperInverterH.Margin = new Padding(5);
            this.labelMaxInputStringperInverterH.Name = "labelMaxInputStringperInverterH";
            this.labelMaxInputStringperInverterH.Size = new Size(188, 20);
            this.labelMaxInputStringperInverterH.TabIndex = 11;
            this.labelMaxInputStringperInverterH.Text = "labelMaxInputStringperInverterH";
            this.labelMaxInputStringperInverterH.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelStringCount
            // 
            this.labelStringCount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelStringCount.AutoSize = true;
            this.labelStringCount.Location = new Point(334, 35);
            this.labelStringCount.Margin = new Padding(5);
            this.labelStringCount.Name = "labelStringCount";
            this.labelStringCount.Size = new Size(31, 20);
            this.labelStringCount.TabIndex = 12;
            this.labelStringCount.Text = "0";
            this.labelStringCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelMaxInputStringperInverter
            // 
            this.labelMaxInputStringperInverter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelMaxInputStringperInverter.AutoSize = true;
            this.labelMaxInputStringperInverter.Location = new Point(334, 65);
            this.labelMaxInputStringperInverter.Margin = new Padding(5);
            this.labelMaxInputStringperInverter.Name = "labelMaxInputStringperInverter";
            this.labelMaxInputStringperInverter.Size = new Size(31, 20);
            this.labelMaxInputStringperInverter.TabIndex = 13;
            this.labelMaxInputStringperInverter.Text = "0";
            this.labelMaxInputStringperInverter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelAllStrings
            // 
            this.labelAllStrings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelAllStrings.AutoSize = true;
            this.labelAllStrings.Location = new Point(5, 95);
            this.labelAllStrings.Margin = new Padding(5);
            this.labelAllStrings.Name = "labelAllStrings";
            this.labelAllStrings.Size = new Size(182, 20);
            this.labelAllStrings.TabIndex = 14;
            this.labelAllStrings.Text = "labelAllStrings";
            this.labelAllStrings.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelForAll
            // 
            this.labelForAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelForAll.AutoSize = true;
            this.labelForAll.Location = new Point(411, 5);
            this.labelForAll.Margin = new Padding(5);
            this.labelForAll.Name = "labelForAll";
            this.labelForAll.Size = new Size(216, 20);
            this.labelForAll.TabIndex = 16;
            this.labelForAll.Text = "labelForAll";
            this.labelForAll.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCopyValues
            // 
            this.buttonCopyValues.Image = Images.arrow_turn_right;
            this.buttonCopyValues.ImeMode = ImeMode.NoControl;
            this.buttonCopyValues.Location = new Point(373, 3);
            this.buttonCopyValues.Name = "buttonCopyValues";
            this.buttonCopyValues.Size = new Size(30, 24);
            this.buttonCopyValues.TabIndex = 15;
            this.buttonCopyValues.UseVisualStyleBackColor = true;
            this.buttonCopyValues.Click += new EventHandler(this.OnClick);
            // 
            // ucCableMPPTracker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucCableMPPTracker";
            this.Size = new Size(654, 145);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.groupBoxMpp.ResumeLayout(false);
            this.groupBoxMpp.PerformLayout();
            this.tableLayoutPanelMpp.ResumeLayout(false);
            this.tableLayoutPanelMpp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

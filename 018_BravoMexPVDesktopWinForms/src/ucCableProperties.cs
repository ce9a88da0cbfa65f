using System;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cable;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using BravoMex.PV.Main;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using static BravoMex.PV.Models.CableCalculations;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Contains the basic cable properties -i.e. cross-section and cable material-  for a particular cable from inverter to combiner box and from combiner box to household.
    /// </summary>
    public class ucCableProperties : UserControl
    {
        /// <summary>
        /// DLL Wrapper.
        /// </summary>
        private readonly CableUnitController cableUnitController;

        /// <summary>
        /// The cross section of a single cable.
        /// </summary>
        private string crosssectionDrop;

        /// <summary>
        /// The cable losses.
        /// </summary>
        private string cableLosses;


        /// <summary>
        /// The cable material of the cable.
        /// </summary>
        private CableMaterial cableMaterial;

        private IdealerQuerschnitt m_iQ;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private Label labelCableFromTo;

        private Panel panel2;

        private ComboBox comboBoxCableMaterial;

        private Button btnAutoSelectCrossSection;

        internal UltraNumericEditor uNECableLength;

        private ComboBox cbCableCrossSection;

        private Label label1;

        private Label labelCableLosses;

        /// <summary>
        /// Initializes a new instance of the <see cref="ucCableProperties" /> class.
        /// </summary>
        /// <param name="labelCableFromTo">
        /// The caption of the cable.
        /// </param>
        public ucCableProperties(string labelCableFromTo)
        {
            InitializeComponent();
            // The controller must exist before SetupUiDesign, which fills the cross-section list
            // from it.
            cableUnitController = new CableUnitController();

            SetupUiDesign();

            ApplyLocalizedResources(labelCableFromTo);

            // This runs last so that the global GUI configuration applies to the controls after
            // they are filled and localized.
            GuiConfig.Instance.ConfigureControls(this);
        }

        /// <summary>
        /// Event handler for notification of changing cable properties.
        /// </summary>
        public event EventHandler CablePropertiesChanged;

        public IdealerQuerschnitt IdealCrossSection
        {
            get => this.m_iQ;
            set
            {
                m_iQ = value;
            }
        }

        /// <summary>
        /// Gets or sets the cable cross section from gui.
        /// </summary>
        /// <value>
        /// The cable cross section.
        /// </value>
        public string CableCrossSection
        {
            get
            {
                return crosssectionDrop;
            }
            set
            {
                crosssectionDrop = value;
                // Assigning SelectedItem raises SelectedIndexChanged, whose handler sets this
                // property again. The second pass selects the same item, so no further event
                // fires.
                cbCableCrossSection.SelectedItem = value;
            }
        }

        /// <summary>
        /// Gets the index of the cable cross section in gui.
        /// </summary>
        /// <value>
        /// The index of the cable cross section.
        /// </value>
        public int CableCrossSectionIndex
        {
            get
            {
                return cbCableCrossSection.SelectedIndex;
            }
        }

        /// <summary>
        /// Gets or sets  the material of the cable.
        /// </summary>
        /// <value>
        /// The cable material.
        /// </value>
        public CableMaterial CableMaterial
        {
            get
            {
                return cableMaterial;
            }
            set
            {
                cableMaterial = value;
                // This relies on the material combo's item order matching the enum values, with
                // key 0 at index 0 and key 1 at index 1, as set up in SetupUiDesign. Setting the
                // index raises SelectedIndexChanged, which writes the same value back here. That
                // stops because the index is then unchanged.
                comboBoxCableMaterial.SelectedIndex = (int)value;
            }
        }

        public String CableLosses
        {
            get
            {
                return cableLosses;
            }
            set
            {
                cableLosses = value;
                labelCableLosses.Text = value;
            }
        }


        /// <summary>
        /// Changes the Font and Color of controls according to GuiConfig Settings.
        /// </summary>
        private void SetupUiDesign()
        {
            labelCableLosses.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            labelCableLosses.Font = GuiConfig.Instance.SmallFont;

            // Items are cleared first so that repeated setup does not duplicate the cross-section
            // list.
            this.cbCableCrossSection.Items.Clear();
            cbCableCrossSection.Items.AddRange(
                cableUnitController.QuerschnitteGui());

            this.cbCableCrossSection.DropDownWidth = cbCableCrossSection.Width;

            var commentsToolTip = new ToolTip();
            commentsToolTip.SetToolTip(
                btnAutoSelectCrossSection,
                Resources.RS_BerechnungDesKabelquerschnittesFuerKabelverlusteKleiner1Prozent);

            // Keys must stay in enum order, because the CableMaterial setter maps the enum value
            // directly to a combo index.
            var material = new Dictionary<CableMaterial, string>()
            {
                {CableMaterial.Copper, Resources.RS_Kupfer},
                {CableMaterial.Aluminium, Resources.RS_Aluminium}
            };

            comboBoxCableMaterial.DisplayMember = "Value";
            comboBoxCableMaterial.ValueMember = "Key";
            // Binding the data source selects the first entry and can already raise
            // SelectedIndexChanged during construction. The binding is set after DisplayMember and
            // ValueMember so that those are in effect when it binds.
            comboBoxCableMaterial.DataSource = new BindingSource(material, null);

            comboBoxCableMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Localizes the resource.
        /// </summary>
        protected void ApplyLocalizedResources(string labelCableFromTo)
        {
            SetLabelCableFromTo(labelCableFromTo);

            // The unit text comes from the first inverter's AC cable length. The project must
            // therefore hold at least one cable list entry before this control is built.
            label1.Text =
                ProjectController.ProjectModel.AllCablesModel.Data.ListOfCablesPerInverter[0]
                    .Data.CableLengthAc.UnitText;
        }

        /// <summary>Schreibt Beschriftung des Kabels.</summary>
        public void SetLabelCableFromTo(string text)
        {
            labelCableFromTo.Text = text;
        }

        /// <summary>
        /// Handles the Click event of the btnAutoSelectCrossSection control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void btnAutoSelectCrossSection_Click(object sender, EventArgs e)
        {
         
            var cb = cbCableCrossSection;

            // Index i is used both for the combo items and for the controller's millimetre list.
            // Both come from the same controller, so their order is assumed to match and to rise
            // with size.
            for (var i = 0; i < cb.Items.Count; i++)
            {
                // Only sections strictly larger than the ideal value are accepted. For a list of
                // 4, 6, 10 and an ideal of 6, index 2 (10) is chosen.
                if (cableUnitController.GetMillimeterValueFromList(i) <= IdealCrossSection())
                    continue;

                cb.SelectedIndex = i;
                return;
            }
            
            // If no section exceeds the ideal value, the largest available one is taken. With an
            // empty list this sets -1 and clears the selection.
            cb.SelectedIndex = cb.Items.Count - 1;
        }



        /// <summary>
        /// Handles the FontChanged event of the lblCableLosses control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void lblCableLosses_FontChanged(object sender, EventArgs e)
        {
            // Setting Font raises FontChanged again, so the equality check ends the recursion once
            // the label already has the 7 pt font. Without it this handler would call itself
            // forever.
            var smallFont = new Font(GuiConfig.Instance.AlsavexFont.Name, 7);

            // Font.Equals compares name, size and style, so a font with any other size or style is
            // replaced.
            if (labelCableLosses.Font.Equals(smallFont))
            {
                return;
            }

            labelCableLosses.Font = smallFont;
        }

        private void labelCableLength_ValueChanged(object sender, EventArgs e)
        {
            // Any length edit is passed on unchanged, so listeners read the new length from
            // uNECableLength themselves.
            CablePropertiesChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbCableCrossSection control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void cbCableCrossSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CableCrossSection = cbCableCrossSection.SelectedItem.ToString();
            CablePropertiesChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbCableMaterial control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void cbCableMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a KeyValuePair because the combo is bound to a dictionary.
            // Assigning through the property keeps the field and the selection in step.
            CableMaterial = ((KeyValuePair<CableMaterial, string>)comboBoxCableMaterial.SelectedItem).Key;
            
            CablePropertiesChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ucCableProperties));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelCableFromTo = new Label();
            this.panel2 = new Panel();
            this.comboBoxCableMaterial = new ComboBox();
            this.btnAutoSelectCrossSection = new Button();
            this.uNECableLength = new UltraNumericEditor();
            this.cbCableCrossSection = new ComboBox();
            this.label1 = new Label();
            this.labelCableLosses = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) (this.uNECableLength)).BeginInit();
            this.SuspendLayout();
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 210F));
            this.tableLayoutPanel1.ColumnStyles.Add(
                new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(
                this.labelCableFromTo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2,
                                                1, 0);
            this.tableLayoutPanel1.Controls.Add(
                this.labelCableLosses, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(
                new RowStyle());
            this.tableLayoutPanel1.Size = new Size(716, 45);
            this.tableLayoutPanel1.TabIndex = 3;
            this.labelCableFromTo.Dock = DockStyle.Fill;
            this.labelCableFromTo.Location = new Point(3, 0);
            this.labelCableFromTo.Name = "labelCableFromTo";
            this.labelCableFromTo.Size = new Size(204, 45);
            this.labelCableFromTo.TabIndex = 0;
            this.labelCableFromTo.Text = "(von Wechselrichter zu Verteiler)";
            this.labelCableFromTo.TextAlign =
                ContentAlignment.MiddleLeft;
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode =
                AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(
                this.comboBoxCableMaterial);
            this.panel2.Controls.Add(
                this.btnAutoSelectCrossSection);
            this.panel2.Controls.Add(
                this.uNECableLength);
            this.panel2.Controls.Add(
                this.cbCableCrossSection);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(213, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(400, 39);
            this.panel2.TabIndex = 13;
            this.comboBoxCableMaterial.FormattingEnabled = true;
            this.comboBoxCableMaterial.Location = new Point(317, 9);
            this.comboBoxCableMaterial.Name = "comboBoxCableMaterial";
            this.comboBoxCableMaterial.Size = new Size(80, 21);
            this.comboBoxCableMaterial.TabIndex = 11;
            this.comboBoxCableMaterial.SelectedIndexChanged +=
                new EventHandler(
                    this.cbCableMaterial_SelectedIndexChanged);
            this.btnAutoSelectCrossSection.Image =
                ((Image) (resources.GetObject(
                                          "btnAutoSelectCrossSection.Image")));
            this.btnAutoSelectCrossSection.Location = new Point(133, 9);
            this.btnAutoSelectCrossSection.Name =
                "btnAutoSelectCrossSection";
            this.btnAutoSelectCrossSection.Size = new Size(23, 23);
            this.btnAutoSelectCrossSection.TabIndex = 9;
            this.btnAutoSelectCrossSection.UseVisualStyleBackColor = true;
            this.btnAutoSelectCrossSection.Click +=
                new EventHandler(
                    this.btnAutoSelectCrossSection_Click);
            this.uNECableLength.AlwaysInEditMode = true;
            this.uNECableLength.Anchor =
                (AnchorStyles)
                ((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left);
            this.uNECableLength.BorderStyle =
                UIElementBorderStyle.Rounded1Etched;
            this.uNECableLength.Font =
                new Font("Microsoft Sans Serif", 8.25F);
            this.uNECableLength.Location = new Point(3, 9);
            this.uNECableLength.MaskInput = "nnnnnnnnnnnnn";
            this.uNECableLength.Name = "labelCableLength";
            this.uNECableLength.NumericType = NumericType.Double;
            this.uNECableLength.PromptChar = ' ';
            this.uNECableLength.Size = new Size(80, 22);
            this.uNECableLength.TabIndex = 7;
            this.uNECableLength.UseOsThemes = DefaultableBoolean.False;
            this.uNECableLength.Value = 100.0;
            this.uNECableLength.ValueChanged +=
                new EventHandler(this.labelCableLength_ValueChanged);
            this.cbCableCrossSection.Location = new Point(162, 9);
            this.cbCableCrossSection.Name =
                "cbCableCrossSection";
            this.cbCableCrossSection.Size = new Size(80, 21);
            this.cbCableCrossSection.TabIndex = 10;
            this.cbCableCrossSection.SelectedIndexChanged +=
                new EventHandler(
                    this.cbCableCrossSection_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.ImeMode =
                ImeMode.NoControl;
            this.label1.Location = new Point(89, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(15, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "[m]";
            this.labelCableLosses.Anchor =
                (AnchorStyles)
                ((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Right);
            this.labelCableLosses.AutoSize = true;
            this.labelCableLosses.BackColor = Color.Transparent;
            this.labelCableLosses.Font =
                new Font("Microsoft Sans Serif", 7F);
            this.labelCableLosses.ImeMode =
                ImeMode.NoControl;
            this.labelCableLosses.Location = new Point(637, 0);
            this.labelCableLosses.Name = "labelCableLosses";
            this.labelCableLosses.Size = new Size(76, 45);
            this.labelCableLosses.TabIndex = 12;
            this.labelCableLosses.Text =
                "(Kabelverluste)";
            this.labelCableLosses.TextAlign =
                ContentAlignment.MiddleRight;
            this.labelCableLosses.FontChanged +=
                new EventHandler(
                    this.lblCableLosses_FontChanged);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucCableProperties";
            this.Size = new Size(716, 45);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize) (this.uNECableLength)).
                EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

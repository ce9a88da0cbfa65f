/*
 * A one-row Windows Forms control for editing one cable: its length, cross-section and material,
 * plus a label showing the cable loss. The constructor builds the child controls, fills the two
 * combo boxes, then applies texts and the global GUI configuration. Every edit to length,
 * cross-section or material updates the backing fields and raises DataUpdated. The host reads the
 * properties back, writes CableLosses, and supplies IdealCrossSection, which the ideal button uses
 * to pick a cross-section.
 */
using System;
using System.ComponentModel;
using BravoMex.Infrastructure.Resources.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using QuareTix.Common.Forms;
using System.Windows.Forms;
using QuareTix.PV.Main.Cable;
using QuareTix.PV.Main;
using BravoMex.PV.Models.CableCalculations;
using System.Collections.Generic;

namespace BravoMex.PV.GUI.UserControls
{
	public class ucCableProperties : UserControl
	{
		#region Fields

		private CableUnitController cableController;
		private string _cableCrossSection;
		private string _cableLoss;
		private CableMaterial _cableMaterial;
		private IdealerQuerschnitt _idealCrossSection;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private Label lblCableFromTo;
		private Panel pnlCable;
		private ComboBox cmbBoxCableMaterial;
		private Button btnIdealCableCrossSection;
		internal UltraNumericEditor uNECableLength;
		private ComboBox cmbBoxCableCrossSection;
		private Label lblCableUnit;
		private Label lblCableLoss;

		#endregion Fields

		#region Instantiation

		/// <summary>
		/// The order matters: the controller must exist before AssignCommandEventHandler reads its
		/// cross-section list, and that method needs the controls created by InitializeComponent.
		/// </summary>
		public ucCableProperties(string labelCableFromTo)
		{
			cableController = new CableUnitController();

			InitializeComponent();

			AssignCommandEventHandler();

			ApplyLocalizedResources(labelCableFromTo);
			GuiConfig.Instance.ConfigureControls(this);
		}

		#endregion Instantiation

		#region Event Methods

		public event EventHandler DataUpdated;

		#endregion Event Methods

		#region Properties

		/// <summary>
		/// The stored value is invoked like a method in btnIdealCableCrossSection_Click, so it must
		/// be set before that button is clicked.
		/// </summary>
		public IdealerQuerschnitt IdealCrossSection
		{
			get { return _idealCrossSection; }
			set { _idealCrossSection = value; }
		}

		public string CableCrossSection
		{
			get { return _cableCrossSection; }
			// Setting SelectedItem can raise SelectedIndexChanged, whose handler writes this
			// property again with the same text, so the loop stops after one pass but DataUpdated
			// still fires.
			set
			{
				_cableCrossSection = value;
				cmbBoxCableCrossSection.SelectedItem = value;
			}
		}

		public int CableCrossSectionIndex
		{
			get { return cmbBoxCableCrossSection.SelectedIndex; }
		}

		public CableMaterial CableMaterial
		{
			get { return _cableMaterial; }
			// The enum's numeric value is used as the combo position, so it must match the order
			// of entries added to the materials dictionary (Copper first, then Aluminium).
			set
			{
				_cableMaterial = value;
				cmbBoxCableMaterial.SelectedIndex = (int)value;
			}
		}

		public string CableLosses
		{
			get { return _cableLoss; }
			set
			{
				_cableLoss = value;
				lblCableLoss.Text = value;
			}
		}

		#endregion Properties

		#region Methods

		private void AssignCommandEventHandler()
		{
			// Assigning this font raises FontChanged, and lblCostCable_FontChanged then replaces
			// it with a 7-point font.
			lblCableLoss.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			lblCableLoss.Font = GuiConfig.Instance.SmallFont;

			cmbBoxCableCrossSection.Items.Clear();
			cmbBoxCableCrossSection.Items.AddRange(cableController.QuerschnitteGui());
			cmbBoxCableCrossSection.DropDownWidth = cmbBoxCableCrossSection.Width;

			ToolTip _kabelTooltip = new ToolTip();
			_kabelTooltip.SetToolTip(btnIdealCableCrossSection, Resources.RS_BerechnungDesKabelquerschnittesFuerKabelverlusteKleiner1Prozent);

			var materials = new Dictionary<CableMaterial, string>
			{
				{ CableMaterial.Copper, Resources.RS_Kupfer },
				{ CableMaterial.Aluminium, Resources.RS_Aluminium }
			};
			cmbBoxCableMaterial.DisplayMember = "Value";
			cmbBoxCableMaterial.ValueMember = "Key";
			// The material combo is bound to the dictionary, so each SelectedItem is a
			// KeyValuePair whose Key is the enum value.
			cmbBoxCableMaterial.DataSource = new BindingSource(materials, null);
			cmbBoxCableMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected void ApplyLocalizedResources(string labelCableFromTo)
		{
			SetLabelCableFromTo(labelCableFromTo);
			// The unit text comes from the AC length of the first cable in the project's
			// per-inverter list, so that list needs at least one entry here.
			lblCableUnit.Text = ProjectController.ProjectModel.AllCablesModel.Data.ListOfCablesPerInverter[0].Data.CableLengthAc.UnitText;
		}

		public void SetLabelCableFromTo(string text)
		{
			lblCableFromTo.Text = text;
		}

		public virtual void OnDataUpdated(EventArgs e)
		{
			DataUpdated?.Invoke(this, e);
		}

		private void btnIdealCableCrossSection_Click(object sender, EventArgs e)
		{
			ComboBox cmbBox = cmbBoxCableCrossSection;
			// The delegate is called again on every pass. The first entry strictly above it wins;
			// for example, entries 1.5, 2.5 and 4 with an ideal of 2.5 select index 2. If none is
			// larger, the last entry is selected.
			for (int i = 0; i < cmbBox.Items.Count; i++)
			{
				if (cableController.GetMillimeterValueFromList(i) > IdealCrossSection())
				{
					cmbBox.SelectedIndex = i;
					return;
				}
			}
			cmbBox.SelectedIndex = cmbBox.Items.Count - 1;
		}

        private void lblCostCable_FontChanged(object sender, EventArgs e)
        {
			var font = new System.Drawing.Font(GuiConfig.Instance.AlsavexFont.Name, 7);
			// The equality check stops the loop, because setting Font raises this same event
			// again.
			if (lblCableLoss.Font.Equals(font))
				return;

			lblCableLoss.Font = font;
        }

        private void uneCableLength_ValueChanged(object sender, EventArgs e)
		{
			OnDataUpdated(new EventArgs());
		}

		private void cmbBoxCableCrossSection_SelectedIndexChanged(object sender, EventArgs e)
		{
			CableCrossSection = cmbBoxCableCrossSection.SelectedItem.ToString();
			OnDataUpdated(new EventArgs());
		}

		private void cmbBoxCableMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This relies on the binding set up in AssignCommandEventHandler to cast the item to a
			// KeyValuePair.
			CableMaterial = ((KeyValuePair<CableMaterial, string>)cmbBoxCableMaterial.SelectedItem).Key;
			OnDataUpdated(new EventArgs());
		}

        #endregion Methods

		#region Designer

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucCableProperties));
			tableLayoutPanel = new TableLayoutPanel();
			lblCableFromTo = new Label();
			pnlCable = new Panel();
			cmbBoxCableMaterial = new ComboBox();
			btnIdealCableCrossSection = new Button();
			uNECableLength = new UltraNumericEditor();
			cmbBoxCableCrossSection = new ComboBox();
			lblCableUnit = new Label();
			lblCableLoss = new Label();
			tableLayoutPanel.SuspendLayout();
			pnlCable.SuspendLayout();
			((ISupportInitialize)uNECableLength).BeginInit();
			SuspendLayout();
			//
			// tableLayoutPanel
			//
			tableLayoutPanel.AutoSize = true;
			tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel.ColumnCount = 3;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			tableLayoutPanel.Controls.Add(lblCableFromTo, 0, 0);
			tableLayoutPanel.Controls.Add(pnlCable, 1, 0);
			tableLayoutPanel.Controls.Add(lblCableLoss, 2, 0);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 1;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.Size = new System.Drawing.Size(716, 45);
			tableLayoutPanel.TabIndex = 3;
			//
			// lblCableFromTo
			//
			lblCableFromTo.Dock = DockStyle.Fill;
			lblCableFromTo.Location = new System.Drawing.Point(3, 0);
			lblCableFromTo.Name = "lblCableFromTo";
			lblCableFromTo.Size = new System.Drawing.Size(204, 45);
			lblCableFromTo.TabIndex = 0;
			lblCableFromTo.Text = "Cable";
			lblCableFromTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// pnlCable
			//
			pnlCable.AutoSize = true;
			pnlCable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlCable.Controls.Add(cmbBoxCableMaterial);
			pnlCable.Controls.Add(btnIdealCableCrossSection);
			pnlCable.Controls.Add(uNECableLength);
			pnlCable.Controls.Add(cmbBoxCableCrossSection);
			pnlCable.Controls.Add(lblCableUnit);
			pnlCable.Dock = DockStyle.Fill;
			pnlCable.Location = new System.Drawing.Point(213, 3);
			pnlCable.Name = "pnlCable";
			pnlCable.Size = new System.Drawing.Size(400, 39);
			pnlCable.TabIndex = 13;
			//
			// cmbBoxCableMaterial
			//
			cmbBoxCableMaterial.FormattingEnabled = true;
			cmbBoxCableMaterial.Location = new System.Drawing.Point(317, 9);
			cmbBoxCableMaterial.Name = "cmbBoxCableMaterial";
			cmbBoxCableMaterial.Size = new System.Drawing.Size(80, 21);
			cmbBoxCableMaterial.TabIndex = 11;
			cmbBoxCableMaterial.SelectedIndexChanged += new EventHandler(cmbBoxCableMaterial_SelectedIndexChanged);
			//
			// btnIdealCableCrossSection
			//
			btnIdealCableCrossSection.Image = (System.Drawing.Image)resources.GetObject("btnIdealCableCrossSection.Image");
			btnIdealCableCrossSection.Location = new System.Drawing.Point(133, 9);
			btnIdealCableCrossSection.Name = "btnIdealCableCrossSection";
			btnIdealCableCrossSection.Size = new System.Drawing.Size(23, 23);
			btnIdealCableCrossSection.TabIndex = 9;
			btnIdealCableCrossSection.UseVisualStyleBackColor = true;
			btnIdealCableCrossSection.Click += new EventHandler(btnIdealCableCrossSection_Click);
			//
			// uNECableLength
			//
			uNECableLength.AlwaysInEditMode = true;
			uNECableLength.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			uNECableLength.BorderStyle = UIElementBorderStyle.Rounded4;
			uNECableLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			uNECableLength.Location = new System.Drawing.Point(3, 9);
			uNECableLength.MaskInput = "nnnnn.nn";
			uNECableLength.Name = "uNECableLength";
			uNECableLength.NumericType = NumericType.Double;
			uNECableLength.PromptChar = ' ';
			uNECableLength.Size = new System.Drawing.Size(80, 22);
			uNECableLength.TabIndex = 7;
			uNECableLength.UseOsThemes = DefaultableBoolean.False;
			uNECableLength.Value = 100d;
			uNECableLength.ValueChanged += new EventHandler(uneCableLength_ValueChanged);
			//
			// cmbBoxCableCrossSection
			//
			cmbBoxCableCrossSection.Location = new System.Drawing.Point(162, 9);
			cmbBoxCableCrossSection.Name = "cmbBoxCableCrossSection";
			cmbBoxCableCrossSection.Size = new System.Drawing.Size(80, 21);
			cmbBoxCableCrossSection.TabIndex = 10;
			cmbBoxCableCrossSection.SelectedIndexChanged += new EventHandler(cmbBoxCableCrossSection_SelectedIndexChanged);
			//
			// lblCableUnit
			//
			lblCableUnit.AutoSize = true;
			lblCableUnit.ImeMode = ImeMode.NoControl;
			lblCableUnit.Location = new System.Drawing.Point(89, 14);
			lblCableUnit.Name = "lblCableUnit";
			lblCableUnit.Size = new System.Drawing.Size(15, 13);
			lblCableUnit.TabIndex = 8;
			lblCableUnit.Text = "m";
			//
			// lblCableLoss
			//
			lblCableLoss.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			lblCableLoss.AutoSize = true;
			lblCableLoss.BackColor = System.Drawing.Color.Transparent;
			lblCableLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			lblCableLoss.ImeMode = ImeMode.NoControl;
			lblCableLoss.Location = new System.Drawing.Point(637, 0);
			lblCableLoss.Name = "lblCableLoss";
			lblCableLoss.Size = new System.Drawing.Size(76, 45);
			lblCableLoss.TabIndex = 12;
			lblCableLoss.Text = "Cable loss";
			lblCableLoss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblCableLoss.FontChanged += new EventHandler(lblCostCable_FontChanged);
			//
			// ucCableProperties
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel);
			Name = "ucCableProperties";
			Size = new System.Drawing.Size(716, 45);
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			pnlCable.ResumeLayout(false);
			pnlCable.PerformLayout();
			((ISupportInitialize)uNECableLength).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion Designer
    }
}

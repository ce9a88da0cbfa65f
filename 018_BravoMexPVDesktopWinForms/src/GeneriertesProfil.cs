/*
 * Edits one generated consumption profile: a name box, checkboxes for separate daily, yearly,
 * weekly and holiday curves, and a tab control with one Profilverlauf per curve. LoadProfil copies
 * the item's flags into the checkboxes and rebuilds the tabs to match them. Each checkbox handler
 * writes its flag back to the same item and calls LoadProfil again, unless a load is already
 * running. SetOkButton must be called before the name box is validated, and SetDisabled before
 * LoadProfil, so that new tabs pick up IsDisabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Consumption;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	public class GeneriertesProfil : UserControl
	{
		private Button okButton;

		/// <summary>
		/// Read by AddProfilTab for every tab it creates and by the holiday button logic, so tabs
		/// built before a change keep their old state until the next LoadProfil.
		/// </summary>
		public bool IsDisabled;

		/// <summary>
		/// True while LoadProfil runs, so CheckedChanged handlers fired by its own Checked
		/// assignments only store flags and do not start a nested reload.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// The item being edited; the handlers write the name and flags straight into it.
		/// </summary>
		private ConsumptionGeneratedViewModelItem currentProfil;

		private System.ComponentModel.IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Label lblBezeichnung;

		private CheckBox cbTagesverlaufUnterschiedlich;

		private CheckBox cbJahresverlaufUnterschiedlich;

		private CheckBox cbUrlaubszeitenDefinieren;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private Panel panel1;

		private Button btnUrlaub;

		private CheckBox cbWochenverlaufUnterschiedlich;

		private AlsavexTextBox tbProduktionName;

		public GeneriertesProfil()
		{
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			base.BackColor = GuiConfig.Instance.BackGround;
			InitializeTexts();
		}

		private void InitializeTexts()
		{
			lblBezeichnung.Text = Resources.rs_Bezeichnung;
			cbTagesverlaufUnterschiedlich.Text = Resources.RS_TagesverlaufUnterschiedlich;
			cbUrlaubszeitenDefinieren.Text = Resources.RS_UrlaubszeitenDefinieren;
			cbJahresverlaufUnterschiedlich.Text = Resources.RS_JahresverlaufUnterschiedlich;
			cbWochenverlaufUnterschiedlich.Text = Resources.RS_WochenverlaufUnterschiedlich;
			// Placed after the text is set because the AutoSize checkbox changes width with the
			// localized text; the button sits 5 px to its right.
			btnUrlaub.Left = cbUrlaubszeitenDefinieren.Right + 5;
		}

		/// <summary>
		/// Only a tab passed with Selected loads its values at once; the others keep them in Werte
		/// until tabControl1_Selected loads them.
		/// </summary>
		private void AddProfilTab(string title, List<double> values, bool Selected = false)
		{
			Profilverlauf profilverlauf = new Profilverlauf();
			TabPage tabPage = new TabPage(title);
			tabControl1.Controls.Add(tabPage);
			tabPage.Controls.Add(profilverlauf);
			profilverlauf.Dock = DockStyle.Fill;
			profilverlauf.SetDisabled(IsDisabled);
			profilverlauf.Werte = values;
			if (Selected)
			{
				profilverlauf.LoadValues(values);
			}
		}

		public void SetOkButton(Button btn)
		{
			okButton = btn;
		}

		public void SetDisabled(bool isDisabled)
		{
			tbProduktionName.Enabled = !isDisabled;
			cbTagesverlaufUnterschiedlich.Enabled = !isDisabled;
			cbUrlaubszeitenDefinieren.Enabled = !isDisabled;
			cbJahresverlaufUnterschiedlich.Enabled = !isDisabled;
			btnUrlaub.Enabled = !isDisabled;
			cbWochenverlaufUnterschiedlich.Enabled = !isDisabled;
			IsDisabled = isDisabled;
		}

		public void LoadProfil(ConsumptionGeneratedViewModelItem Data)
		{
			// Set before the Checked assignments below, because they raise the CheckedChanged
			// handlers.
			isLoading = true;
			currentProfil = Data;
			tbProduktionName.Text = Data.Name;
			cbJahresverlaufUnterschiedlich.Checked = Data.HasDifferentJahresverlauf;
			cbTagesverlaufUnterschiedlich.Checked = Data.HasDifferentTagesverlauf;
			cbWochenverlaufUnterschiedlich.Checked = Data.HasDifferentWochenverlauf;
			cbUrlaubszeitenDefinieren.Checked = Data.HasUrlaubszeiten;
			// Holiday button is usable only when holidays are defined and the control is enabled.
			btnUrlaub.Enabled = currentProfil.HasUrlaubszeiten && !IsDisabled;
			// Removes the designer's placeholder pages as well as the tabs from any earlier load.
			tabControl1.Controls.Clear();
			// The yearly and daily flags select exactly one of four cases: yearly only gives 3
			// season tabs, daily only 3 weekday tabs, both 9 tabs, neither 1 tab; holiday and
			// weekly tabs are optional and the yearly tab always comes last, so 2 to 12 tabs in
			// all.
			if (currentProfil.HasDifferentJahresverlauf && !currentProfil.HasDifferentTagesverlauf)
			{
				// The first tab added becomes the selected page, so it loads its values now rather
				// than waiting for a tab change.
				AddProfilTab(Resources.RS_Wintertag, Data.Wintertagverlauf, Selected: true);
				AddProfilTab(Resources.RS_Uebergangstag, Data.Uebergangstagverlauf);
				AddProfilTab(Resources.RS_Sommertag, Data.Sommertagverlauf);
			}
			if (Data.HasDifferentTagesverlauf && !currentProfil.HasDifferentJahresverlauf)
			{
				AddProfilTab(Resources.RS_Werktag, Data.Werktagsverlauf, Selected: true);
				AddProfilTab(Resources.RS_Samstag, Data.Samstagsverlauf);
				AddProfilTab(Resources.RS_Sonntag, Data.Sonntagsverlauf);
			}
			if (currentProfil.HasDifferentTagesverlauf && currentProfil.HasDifferentJahresverlauf)
			{
				AddProfilTab(Resources.RS_WinterWerktag, Data.WinterWerktag, Selected: true);
				AddProfilTab(Resources.RS_WinterSamstag, Data.WinterSamstag);
				AddProfilTab(Resources.RS_WinterSonntag, Data.WinterSonntag);
				AddProfilTab(Resources.RS_UebergangWerktag, Data.UebergangWerktag);
				AddProfilTab(Resources.RS_UebergangSamstag, Data.UebergangSamstag);
				AddProfilTab(Resources.RS_UebergangSonntag, Data.UebergangSonntag);
				AddProfilTab(Resources.RS_SommerWerktag, Data.SommerWerktag);
				AddProfilTab(Resources.RS_SommerSamstag, Data.SommerSamstag);
				AddProfilTab(Resources.RS_SommerSonntag, Data.SommerSonntag);
			}
			if (!currentProfil.HasDifferentJahresverlauf && !currentProfil.HasDifferentTagesverlauf)
			{
				AddProfilTab(Resources.RS_Tagesverlauf, Data.Tagesverlauf, Selected: true);
			}
			if (currentProfil.HasUrlaubszeiten)
			{
				AddProfilTab(Resources.RS_Urlaubstag, Data.Urlaubstag);
			}
			if (currentProfil.HasDifferentWochenverlauf)
			{
				AddProfilTab(Resources.RS_Wochenverlauf, Data.Wochenverlauf);
			}
			AddProfilTab(Resources.RS_Jahresverlauf, Data.Jahresverlauf);
			isLoading = false;
		}

		private void cbUrlaubszeitenDefinieren_CheckedChanged(object sender, EventArgs e)
		{
			// The flag and button are updated even during a load; only a change by the user
			// triggers the rebuild.
			currentProfil.HasUrlaubszeiten = cbUrlaubszeitenDefinieren.Checked;
			btnUrlaub.Enabled = currentProfil.HasUrlaubszeiten && !IsDisabled;
			if (!isLoading)
			{
				LoadProfil(currentProfil);
			}
		}

		private void cbJahresverlaufUnterschiedlich_CheckedChanged(object sender, EventArgs e)
		{
			currentProfil.HasDifferentJahresverlauf = cbJahresverlaufUnterschiedlich.Checked;
			if (!isLoading)
			{
				LoadProfil(currentProfil);
			}
		}

		private void cbTagesverlaufUnterschiedlich_CheckedChanged(object sender, EventArgs e)
		{
			currentProfil.HasDifferentTagesverlauf = cbTagesverlaufUnterschiedlich.Checked;
			if (!isLoading)
			{
				LoadProfil(currentProfil);
			}
		}

		private void tbProduktionName_Validated(object sender, EventArgs e)
		{
			// Null or empty text is stored as string.Empty, which disables the OK button; any
			// other text enables it.
			if (string.IsNullOrEmpty(tbProduktionName.Text))
			{
				currentProfil.Name = string.Empty;
				okButton.Enabled = currentProfil.Name != string.Empty;
			}
			else
			{
				currentProfil.Name = tbProduktionName.Text;
				okButton.Enabled = currentProfil.Name != string.Empty;
			}
		}

		private void btnUrlaub_Click(object sender, EventArgs e)
		{
			// The dialog receives the current item itself, and its result is not checked.
			FormUrlaub formUrlaub = new FormUrlaub();
			formUrlaub.LoadValues(currentProfil);
			formUrlaub.ShowDialog();
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			// AddProfilTab puts the Profilverlauf as the page's first control, so it is reloaded
			// from the values stored in its Werte.
			if ((sender as TabControl).SelectedTab is TabPage { Controls: var controls })
			{
				Profilverlauf profilverlauf = controls[0] as Profilverlauf;
				profilverlauf.LoadValues(profilverlauf.Werte);
			}
		}

		private void cbWochenverlaufUnterschiedlich_CheckedChanged(object sender, EventArgs e)
		{
			currentProfil.HasDifferentWochenverlauf = cbWochenverlaufUnterschiedlich.Checked;
			if (!isLoading)
			{
				LoadProfil(currentProfil);
			}
		}

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cbWochenverlaufUnterschiedlich = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbUrlaubszeitenDefinieren = new System.Windows.Forms.CheckBox();
			this.btnUrlaub = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cbTagesverlaufUnterschiedlich = new System.Windows.Forms.CheckBox();
			this.lblBezeichnung = new System.Windows.Forms.Label();
			this.cbJahresverlaufUnterschiedlich = new System.Windows.Forms.CheckBox();
			this.tbProduktionName = new QuareTix.Common.Forms.AlsavexTextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			    // 
			    // tableLayoutPanel1
			    // 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.14608F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.14608F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.14843F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.55941F));
			this.tableLayoutPanel1.Controls.Add(this.cbWochenverlaufUnterschiedlich, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.cbTagesverlaufUnterschiedlich, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblBezeichnung, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbJahresverlaufUnterschiedlich, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.tbProduktionName, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 376);
			this.tableLayoutPanel1.TabIndex = 0;
			    // 
			    // cbWochenverlaufUnterschiedlich
			    // 
			this.cbWochenverlaufUnterschiedlich.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbWochenverlaufUnterschiedlich.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.cbWochenverlaufUnterschiedlich, 2);
			this.cbWochenverlaufUnterschiedlich.Location = new System.Drawing.Point(3, 68);
			this.cbWochenverlaufUnterschiedlich.Name = "NlJXSW6B2A";
			this.cbWochenverlaufUnterschiedlich.Size = new System.Drawing.Size(186, 17);
			this.cbWochenverlaufUnterschiedlich.TabIndex = 6;
			this.cbWochenverlaufUnterschiedlich.Text = "radioButtonVariableWochentage";
			this.cbWochenverlaufUnterschiedlich.UseVisualStyleBackColor = true;
			this.cbWochenverlaufUnterschiedlich.CheckedChanged += new System.EventHandler(this.cbWochenverlaufUnterschiedlich_CheckedChanged);
			    // 
			    // panel1
			    // 
			this.panel1.Controls.Add(this.cbUrlaubszeitenDefinieren);
			this.panel1.Controls.Add(this.btnUrlaub);
			this.panel1.Location = new System.Drawing.Point(411, 33);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(244, 25);
			this.panel1.TabIndex = 4;
			    // 
			    // cbUrlaubszeitenDefinieren
			    // 
			this.cbUrlaubszeitenDefinieren.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbUrlaubszeitenDefinieren.AutoSize = true;
			this.cbUrlaubszeitenDefinieren.Location = new System.Drawing.Point(3, 3);
			this.cbUrlaubszeitenDefinieren.Name = "NKOXk03u70";
			this.cbUrlaubszeitenDefinieren.Size = new System.Drawing.Size(139, 17);
			this.cbUrlaubszeitenDefinieren.TabIndex = 0;
			this.cbUrlaubszeitenDefinieren.Text = "checkBoxUrlaubszeiten";
			this.cbUrlaubszeitenDefinieren.UseVisualStyleBackColor = true;
			this.cbUrlaubszeitenDefinieren.CheckedChanged += new System.EventHandler(this.cbUrlaubszeitenDefinieren_CheckedChanged);
			    // 
			    // btnUrlaub
			    // 
			this.btnUrlaub.Image = global::BravoMex.PV.Desktop.WinForms.Images.calendar;
			this.btnUrlaub.Location = new System.Drawing.Point(148, 1);
			this.btnUrlaub.Name = "Lh9XHWQAiI";
			this.btnUrlaub.Size = new System.Drawing.Size(30, 22);
			this.btnUrlaub.TabIndex = 28;
			this.btnUrlaub.UseVisualStyleBackColor = true;
			this.btnUrlaub.Click += new System.EventHandler(this.btnUrlaub_Click);
			    // 
			    // tabControl1
			    // 
			this.tableLayoutPanel1.SetColumnSpan(this.tabControl1, 4);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(3, 95);
			this.tabControl1.Name = "XMcXoYh164";
			this.tableLayoutPanel1.SetRowSpan(this.tabControl1, 2);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(749, 278);
			this.tabControl1.TabIndex = 5;
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			    // 
			    // tabPage1
			    // 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(741, 252);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			    // 
			    // tabPage2
			    // 
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(741, 252);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			    // 
			    // cbTagesverlaufUnterschiedlich
			    // 
			this.cbTagesverlaufUnterschiedlich.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbTagesverlaufUnterschiedlich.AutoSize = true;
			this.cbTagesverlaufUnterschiedlich.Location = new System.Drawing.Point(3, 37);
			this.cbTagesverlaufUnterschiedlich.Name = "DIzXRIkbrx";
			this.cbTagesverlaufUnterschiedlich.Size = new System.Drawing.Size(190, 17);
			this.cbTagesverlaufUnterschiedlich.TabIndex = 2;
			this.cbTagesverlaufUnterschiedlich.Text = "radioButtonVariablerTagesverlauf";
			this.cbTagesverlaufUnterschiedlich.UseVisualStyleBackColor = true;
			this.cbTagesverlaufUnterschiedlich.CheckedChanged += new System.EventHandler(this.cbTagesverlaufUnterschiedlich_CheckedChanged);
			    // 
			    // lblBezeichnung
			    // 
			this.lblBezeichnung.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBezeichnung.AutoSize = true;
			this.lblBezeichnung.Location = new System.Drawing.Point(3, 8);
			this.lblBezeichnung.Name = "lblBezeichnung";
			this.lblBezeichnung.Size = new System.Drawing.Size(69, 13);
			this.lblBezeichnung.TabIndex = 0;
			this.lblBezeichnung.Text = "lblBezeichnung";
			    // 
			    // cbJahresverlaufUnterschiedlich
			    // 
			this.cbJahresverlaufUnterschiedlich.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbJahresverlaufUnterschiedlich.AutoSize = true;
			this.cbJahresverlaufUnterschiedlich.Location = new System.Drawing.Point(207, 37);
			this.cbJahresverlaufUnterschiedlich.Name = "jdIXe30lG7";
			this.cbJahresverlaufUnterschiedlich.Size = new System.Drawing.Size(181, 17);
			this.cbJahresverlaufUnterschiedlich.TabIndex = 3;
			this.cbJahresverlaufUnterschiedlich.Text = "radioBtnVariablerJahresverlauf";
			this.cbJahresverlaufUnterschiedlich.UseVisualStyleBackColor = true;
			this.cbJahresverlaufUnterschiedlich.CheckedChanged += new System.EventHandler(this.cbJahresverlaufUnterschiedlich_CheckedChanged);
			    // 
			    // tbProduktionName
			    // 
			this.tbProduktionName.BorderColor = System.Drawing.Color.FromArgb(156, 194, 215);
			this.tbProduktionName.BorderColorFocused = System.Drawing.Color.FromArgb(120, 170, 200);
			this.tbProduktionName.BorderColorHover = System.Drawing.Color.FromArgb(150, 170, 200);
			this.tbProduktionName.BorderRadius = 0;
			this.tableLayoutPanel1.SetColumnSpan(this.tbProduktionName, 2);
			this.tbProduktionName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbProduktionName.Location = new System.Drawing.Point(206, 2);
			this.tbProduktionName.Margin = new System.Windows.Forms.Padding(2);
			this.tbProduktionName.MaximumSize = new System.Drawing.Size(300, 0);
			this.tbProduktionName.MaxLength = 255;
			this.tbProduktionName.Multiline = false;
			this.tbProduktionName.Name = "NBgXyvmznW";
			this.tbProduktionName.Padding = new System.Windows.Forms.Padding(5);
			this.tbProduktionName.Size = new System.Drawing.Size(300, 26);
			this.tbProduktionName.TabIndex = 7;
			this.tbProduktionName.Validated += new System.EventHandler(this.tbProduktionName_Validated);
			    // 
			    // GeneriertesProfil
			    // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "GeneriertesProfil";
			this.Size = new System.Drawing.Size(755, 376);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

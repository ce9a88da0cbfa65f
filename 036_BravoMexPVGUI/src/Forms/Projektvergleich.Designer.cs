using System.Windows.Forms;

namespace BravoMex.PV.GUI.Forms
{
	partial class Projektvergleich
	{
		/// <summary>
		/// Container für erforderliche Komponenten.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verfügbare Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Projektvergleich));
			this.button_ProjektpfadAnpassen = new System.Windows.Forms.Button();
			this.ultraTextEditor_Projektpfad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.label_ProjekteImVerzeichnis = new System.Windows.Forms.Label();
			this.listBoxProjekte = new System.Windows.Forms.ListBox();
			this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel_FooterButtonsBackground = new System.Windows.Forms.Panel();
			this.button_help = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.tableLayoutPanel_Content = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.listBox_ZuVergleichendeProjekte = new System.Windows.Forms.ListBox();
			this.checkBox_AktuellesProjekt = new System.Windows.Forms.CheckBox();
			this.button_Hinzufuegen = new System.Windows.Forms.Button();
			this.button_Entfernen = new System.Windows.Forms.Button();
			this.tableLayoutPanel_TopLeft = new System.Windows.Forms.TableLayoutPanel();
			this.ultraWinToolTipManager_ProjektDateien = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor_Projektpfad)).BeginInit();
			this.tableLayoutPanel_Main.SuspendLayout();
			this.tableLayoutPanel_FooterButtonsBackground.SuspendLayout();
			this.tableLayoutPanel_Content.SuspendLayout();
			this.tableLayoutPanel_TopLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_ProjektpfadAnpassen
			// 
			this.button_ProjektpfadAnpassen.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.button_ProjektpfadAnpassen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ProjektpfadAnpassen.Image = ((System.Drawing.Image)(resources.GetObject("button_ProjektpfadAnpassen.Image")));
			this.button_ProjektpfadAnpassen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_ProjektpfadAnpassen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_ProjektpfadAnpassen.Location = new System.Drawing.Point(424, 4);
			this.button_ProjektpfadAnpassen.Margin = new System.Windows.Forms.Padding(4);
			this.button_ProjektpfadAnpassen.Name = "button_ProjektpfadAnpassen";
			this.button_ProjektpfadAnpassen.Size = new System.Drawing.Size(22, 22);
			this.button_ProjektpfadAnpassen.TabIndex = 2;
			this.button_ProjektpfadAnpassen.UseVisualStyleBackColor = true;
			this.button_ProjektpfadAnpassen.Click += new System.EventHandler(this.button_ProjektpfadAnpassen_Click);
			// 
			// ultraTextEditor_Projektpfad
			// 
			this.ultraTextEditor_Projektpfad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTextEditor_Projektpfad.Location = new System.Drawing.Point(3, 4);
			this.ultraTextEditor_Projektpfad.Name = "ultraTextEditor_Projektpfad";
			this.ultraTextEditor_Projektpfad.ReadOnly = true;
			this.ultraTextEditor_Projektpfad.Size = new System.Drawing.Size(414, 21);
			this.ultraTextEditor_Projektpfad.TabIndex = 3;
			this.ultraTextEditor_Projektpfad.TabStop = false;
			// 
			// label_ProjekteImVerzeichnis
			// 
			this.label_ProjekteImVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_ProjekteImVerzeichnis.AutoSize = true;
			this.label_ProjekteImVerzeichnis.Location = new System.Drawing.Point(13, 27);
			this.label_ProjekteImVerzeichnis.Name = "label_ProjekteImVerzeichnis";
			this.label_ProjekteImVerzeichnis.Size = new System.Drawing.Size(193, 13);
			this.label_ProjekteImVerzeichnis.TabIndex = 4;
			this.label_ProjekteImVerzeichnis.Text = "Projekt-Dateien im Verzeichnis vorhanden:";
			// 
			// listBoxProjekte
			// 
			this.listBoxProjekte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxProjekte.FormattingEnabled = true;
			this.listBoxProjekte.Location = new System.Drawing.Point(13, 73);
			this.listBoxProjekte.Name = "listBoxProjekte";
			this.tableLayoutPanel_Content.SetRowSpan(this.listBoxProjekte, 2);
			this.listBoxProjekte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxProjekte.Size = new System.Drawing.Size(444, 352);
			this.listBoxProjekte.TabIndex = 5;
			this.listBoxProjekte.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxProjekte_MouseMove);
			// 
			// tableLayoutPanel_Main
			// 
			this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel_Main.ColumnCount = 1;
			this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel_FooterButtonsBackground, 0, 0);
			this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel_Content, 0, 0);
			this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
			this.tableLayoutPanel_Main.RowCount = 2;
			this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
			this.tableLayoutPanel_Main.Size = new System.Drawing.Size(956, 485);
			this.tableLayoutPanel_Main.TabIndex = 6;
			// 
			// tableLayoutPanel_FooterButtonsBackground
			// 
			this.tableLayoutPanel_FooterButtonsBackground.Controls.Add(this.button_help);
			this.tableLayoutPanel_FooterButtonsBackground.Controls.Add(this.buttonCancel);
			this.tableLayoutPanel_FooterButtonsBackground.Controls.Add(this.buttonOK);
			this.tableLayoutPanel_FooterButtonsBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_FooterButtonsBackground.Location = new System.Drawing.Point(0, 444);
			this.tableLayoutPanel_FooterButtonsBackground.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_FooterButtonsBackground.Name = "tableLayoutPanel_FooterButtonsBackground";
			this.tableLayoutPanel_FooterButtonsBackground.Padding = new System.Windows.Forms.Padding(8);
			this.tableLayoutPanel_FooterButtonsBackground.Size = new System.Drawing.Size(956, 41);
			this.tableLayoutPanel_FooterButtonsBackground.TabIndex = 2;
			// 
			// button_help
			// 
			this.button_help.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.button_help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_help.Image = global::BravoMex.PV.GUI.Images.help;
			this.button_help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_help.Location = new System.Drawing.Point(743, 9);
			this.button_help.Margin = new System.Windows.Forms.Padding(4);
			this.button_help.Name = "button_help";
			this.button_help.Size = new System.Drawing.Size(30, 25);
			this.button_help.TabIndex = 12;
			this.button_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.button_help.UseVisualStyleBackColor = true;
			this.button_help.Click += new System.EventHandler(this.button_help_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(865, 9);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(5);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(780, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// tableLayoutPanel_Content
			// 
			this.tableLayoutPanel_Content.ColumnCount = 5;
			this.tableLayoutPanel_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Content.Controls.Add(this.listBoxProjekte, 1, 3);
			this.tableLayoutPanel_Content.Controls.Add(this.label2, 3, 1);
			this.tableLayoutPanel_Content.Controls.Add(this.listBox_ZuVergleichendeProjekte, 3, 3);
			this.tableLayoutPanel_Content.Controls.Add(this.checkBox_AktuellesProjekt, 3, 2);
			this.tableLayoutPanel_Content.Controls.Add(this.button_Hinzufuegen, 2, 3);
			this.tableLayoutPanel_Content.Controls.Add(this.button_Entfernen, 2, 4);
			this.tableLayoutPanel_Content.Controls.Add(this.tableLayoutPanel_TopLeft, 1, 2);
			this.tableLayoutPanel_Content.Controls.Add(this.label_ProjekteImVerzeichnis, 1, 1);
			this.tableLayoutPanel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Content.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_Content.Name = "tableLayoutPanel_Content";
			this.tableLayoutPanel_Content.RowCount = 6;
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Content.Size = new System.Drawing.Size(950, 438);
			this.tableLayoutPanel_Content.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(493, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Zu vergleichende Projekte:";
			// 
			// listBox_ZuVergleichendeProjekte
			// 
			this.listBox_ZuVergleichendeProjekte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox_ZuVergleichendeProjekte.FormattingEnabled = true;
			this.listBox_ZuVergleichendeProjekte.Location = new System.Drawing.Point(493, 73);
			this.listBox_ZuVergleichendeProjekte.Name = "listBox_ZuVergleichendeProjekte";
			this.tableLayoutPanel_Content.SetRowSpan(this.listBox_ZuVergleichendeProjekte, 2);
			this.listBox_ZuVergleichendeProjekte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox_ZuVergleichendeProjekte.Size = new System.Drawing.Size(444, 352);
			this.listBox_ZuVergleichendeProjekte.TabIndex = 8;
			this.listBox_ZuVergleichendeProjekte.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_ZuVergleichendeProjekte_MouseMove);
			// 
			// checkBox_AktuellesProjekt
			// 
			this.checkBox_AktuellesProjekt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBox_AktuellesProjekt.AutoSize = true;
			this.checkBox_AktuellesProjekt.Location = new System.Drawing.Point(493, 50);
			this.checkBox_AktuellesProjekt.Name = "checkBox_AktuellesProjekt";
			this.checkBox_AktuellesProjekt.Size = new System.Drawing.Size(105, 17);
			this.checkBox_AktuellesProjekt.TabIndex = 9;
			this.checkBox_AktuellesProjekt.Text = "(Aktuelles Projekt)";
			this.checkBox_AktuellesProjekt.UseVisualStyleBackColor = true;
			// 
			// button_Hinzufuegen
			// 
			this.button_Hinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Hinzufuegen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Hinzufuegen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Hinzufuegen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Hinzufuegen.Location = new System.Drawing.Point(464, 223);
			this.button_Hinzufuegen.Margin = new System.Windows.Forms.Padding(4);
			this.button_Hinzufuegen.Name = "button_Hinzufuegen";
			this.button_Hinzufuegen.Size = new System.Drawing.Size(22, 22);
			this.button_Hinzufuegen.TabIndex = 10;
			this.button_Hinzufuegen.Text = ">";
			this.button_Hinzufuegen.UseVisualStyleBackColor = true;
			this.button_Hinzufuegen.Click += new System.EventHandler(this.button_Hinzufuegen_Click);
			// 
			// button_Entfernen
			// 
			this.button_Entfernen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Entfernen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Entfernen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Entfernen.Location = new System.Drawing.Point(464, 253);
			this.button_Entfernen.Margin = new System.Windows.Forms.Padding(4);
			this.button_Entfernen.Name = "button_Entfernen";
			this.button_Entfernen.Size = new System.Drawing.Size(22, 22);
			this.button_Entfernen.TabIndex = 11;
			this.button_Entfernen.Text = "<";
			this.button_Entfernen.UseVisualStyleBackColor = true;
			this.button_Entfernen.Click += new System.EventHandler(this.button_Entfernen_Click);
			// 
			// tableLayoutPanel_TopLeft
			// 
			this.tableLayoutPanel_TopLeft.ColumnCount = 2;
			this.tableLayoutPanel_TopLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_TopLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel_TopLeft.Controls.Add(this.ultraTextEditor_Projektpfad, 0, 0);
			this.tableLayoutPanel_TopLeft.Controls.Add(this.button_ProjektpfadAnpassen, 1, 0);
			this.tableLayoutPanel_TopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_TopLeft.Location = new System.Drawing.Point(10, 40);
			this.tableLayoutPanel_TopLeft.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_TopLeft.Name = "tableLayoutPanel_TopLeft";
			this.tableLayoutPanel_TopLeft.RowCount = 1;
			this.tableLayoutPanel_TopLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_TopLeft.Size = new System.Drawing.Size(450, 30);
			this.tableLayoutPanel_TopLeft.TabIndex = 12;
			// 
			// Projektvergleich
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(956, 485);
			this.Controls.Add(this.tableLayoutPanel_Main);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "Projektvergleich";
			this.ShowIcon = false;
			this.Text = "Projektvergleich";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ultraWinToolTipManager1_Showing);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor_Projektpfad)).EndInit();
			this.tableLayoutPanel_Main.ResumeLayout(false);
			this.tableLayoutPanel_FooterButtonsBackground.ResumeLayout(false);
			this.tableLayoutPanel_Content.ResumeLayout(false);
			this.tableLayoutPanel_Content.PerformLayout();
			this.tableLayoutPanel_TopLeft.ResumeLayout(false);
			this.tableLayoutPanel_TopLeft.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button button_ProjektpfadAnpassen;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor_Projektpfad;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label label_ProjekteImVerzeichnis;
		private System.Windows.Forms.ListBox listBoxProjekte;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
		private System.Windows.Forms.Panel tableLayoutPanel_FooterButtonsBackground;
		private System.Windows.Forms.Button button_help;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Content;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox listBox_ZuVergleichendeProjekte;
		private System.Windows.Forms.CheckBox checkBox_AktuellesProjekt;
		private System.Windows.Forms.Button button_Hinzufuegen;
		private System.Windows.Forms.Button button_Entfernen;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TopLeft;
		private System.Windows.Forms.ToolTip ultraWinToolTipManager_ProjektDateien;
	}
}

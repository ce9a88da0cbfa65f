using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
	partial class TeilWR
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ptbxInfo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ptbxInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "WR 1";
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 300;
			this.toolTip1.AutoPopDelay = 20000;
			this.toolTip1.InitialDelay = 300;
			this.toolTip1.ReshowDelay = 0;
			// 
			// ptbxInfo
			// 
			this.ptbxInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ptbxInfo.Image = Images.meldungen_info;
			this.ptbxInfo.Location = new System.Drawing.Point(0, 10);
			this.ptbxInfo.Name = "ptbxInfo";
			this.ptbxInfo.Size = new System.Drawing.Size(26, 18);
			this.ptbxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ptbxInfo.TabIndex = 9;
			this.ptbxInfo.TabStop = false;
			// 
			// TeilWR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ptbxInfo);
			this.Controls.Add(this.label1);
			this.Location = new System.Drawing.Point(10, 0);
			this.Name = "TeilWR";
			this.Size = new System.Drawing.Size(204, 38);
			((System.ComponentModel.ISupportInitialize)(this.ptbxInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Label label1;
		private ToolTip toolTip1;
		private PictureBox ptbxInfo;
	}
}

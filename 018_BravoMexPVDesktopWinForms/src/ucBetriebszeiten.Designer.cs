using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using System.Collections.Generic;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucBetriebszeiten
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvBetriebszeiten = new System.Windows.Forms.DataGridView();
            this.t1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jahr_radiobutton = new System.Windows.Forms.RadioButton();
            this.tagebene_radiobutton = new System.Windows.Forms.RadioButton();
            this.Ueber_Ber_status = new System.Windows.Forms.Panel();
            this.status_ueber = new System.Windows.Forms.Label();
            this.In_Ber_status = new System.Windows.Forms.Panel();
            this.status_in = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBetriebszeiten)).BeginInit();
            this.panel1.SuspendLayout();
            this.In_Ber_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBetriebszeiten
            // 
            this.dgvBetriebszeiten.AllowUserToAddRows = false;
            this.dgvBetriebszeiten.AllowUserToDeleteRows = false;
            this.dgvBetriebszeiten.AllowUserToResizeColumns = false;
            this.dgvBetriebszeiten.AllowUserToResizeRows = false;
            this.dgvBetriebszeiten.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvBetriebszeiten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBetriebszeiten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.t1,
            this.t2,
            this.t3,
            this.t4,
            this.t5,
            this.t6,
            this.t7,
            this.t8,
            this.t9,
            this.t10,
            this.t11,
            this.t12,
            this.t13,
            this.t14,
            this.t15,
            this.t16,
            this.t17,
            this.t18,
            this.t19,
            this.t20,
            this.t21,
            this.t22,
            this.t23,
            this.t24});
            this.dgvBetriebszeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBetriebszeiten.EnableHeadersVisualStyles = false;
            this.dgvBetriebszeiten.Location = new System.Drawing.Point(0, 37);
            this.dgvBetriebszeiten.Name = "dgvBetriebszeiten";
            this.dgvBetriebszeiten.ReadOnly = true;
            this.dgvBetriebszeiten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBetriebszeiten.ShowCellErrors = false;
            this.dgvBetriebszeiten.ShowRowErrors = false;
            this.dgvBetriebszeiten.Size = new System.Drawing.Size(721, 297);
            this.dgvBetriebszeiten.TabIndex = 1;
            this.dgvBetriebszeiten.TabStop = false;
            this.dgvBetriebszeiten.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBetriebszeiten_CellMouseUp);
            // 
            // t1
            // 
            this.t1.HeaderText = "1";
            this.t1.Name = "t1";
            this.t1.ReadOnly = true;
            this.t1.Width = 20;
            // 
            // t2
            // 
            this.t2.HeaderText = "2";
            this.t2.Name = "t2";
            this.t2.ReadOnly = true;
            this.t2.Width = 20;
            // 
            // t3
            // 
            this.t3.HeaderText = "3";
            this.t3.Name = "t3";
            this.t3.ReadOnly = true;
            this.t3.Width = 20;
            // 
            // t4
            // 
            this.t4.HeaderText = "4";
            this.t4.Name = "t4";
            this.t4.ReadOnly = true;
            this.t4.Width = 20;
            // 
            // t5
            // 
            this.t5.HeaderText = "5";
            this.t5.Name = "t5";
            this.t5.ReadOnly = true;
            this.t5.Width = 20;
            // 
            // t6
            // 
            this.t6.HeaderText = "6";
            this.t6.Name = "t6";
            this.t6.ReadOnly = true;
            this.t6.Width = 20;
            // 
            // t7
            // 
            this.t7.HeaderText = "7";
            this.t7.Name = "t7";
            this.t7.ReadOnly = true;
            this.t7.Width = 20;
            // 
            // t8
            // 
            this.t8.HeaderText = "8";
            this.t8.Name = "t8";
            this.t8.ReadOnly = true;
            this.t8.Width = 20;
            // 
            // t9
            // 
            this.t9.HeaderText = "9";
            this.t9.Name = "t9";
            this.t9.ReadOnly = true;
            this.t9.Width = 20;
            // 
            // t10
            // 
            this.t10.HeaderText = "10";
            this.t10.Name = "t10";
            this.t10.ReadOnly = true;
            this.t10.Width = 20;
            // 
            // t11
            // 
            this.t11.HeaderText = "11";
            this.t11.Name = "t11";
            this.t11.ReadOnly = true;
            this.t11.Width = 20;
            // 
            // t12
            // 
            this.t12.HeaderText = "12";
            this.t12.Name = "t12";
            this.t12.ReadOnly = true;
            this.t12.Width = 20;
            // 
            // t13
            // 
            this.t13.HeaderText = "13";
            this.t13.Name = "t13";
            this.t13.ReadOnly = true;
            this.t13.Width = 20;
            // 
            // t14
            // 
            this.t14.HeaderText = "14";
            this.t14.Name = "t14";
            this.t14.ReadOnly = true;
            this.t14.Width = 20;
            // 
            // t15
            // 
            this.t15.HeaderText = "15";
            this.t15.Name = "t15";
            this.t15.ReadOnly = true;
            this.t15.Width = 20;
            // 
            // t16
            // 
            this.t16.HeaderText = "16";
            this.t16.Name = "t16";
            this.t16.ReadOnly = true;
            this.t16.Width = 20;
            // 
            // t17
            // 
            this.t17.HeaderText = "17";
            this.t17.Name = "t17";
            this.t17.ReadOnly = true;
            this.t17.Width = 20;
            // 
            // t18
            // 
            this.t18.HeaderText = "18";
            this.t18.Name = "t18";
            this.t18.ReadOnly = true;
            this.t18.Width = 20;
            // 
            // t19
            // 
            this.t19.HeaderText = "19";
            this.t19.Name = "t19";
            this.t19.ReadOnly = true;
            this.t19.Width = 20;
            // 
            // t20
            // 
            this.t20.HeaderText = "20";
            this.t20.Name = "t20";
            this.t20.ReadOnly = true;
            this.t20.Width = 20;
            // 
            // t21
            // 
            this.t21.HeaderText = "21";
            this.t21.Name = "t21";
            this.t21.ReadOnly = true;
            this.t21.Width = 20;
            // 
            // t22
            // 
            this.t22.HeaderText = "22";
            this.t22.Name = "t22";
            this.t22.ReadOnly = true;
            this.t22.Width = 20;
            // 
            // t23
            // 
            this.t23.HeaderText = "23";
            this.t23.Name = "t23";
            this.t23.ReadOnly = true;
            this.t23.Width = 20;
            // 
            // t24
            // 
            this.t24.HeaderText = "24";
            this.t24.Name = "t24";
            this.t24.ReadOnly = true;
            this.t24.Width = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jahr_radiobutton);
            this.panel1.Controls.Add(this.tagebene_radiobutton);
            this.panel1.Controls.Add(this.Ueber_Ber_status);
            this.panel1.Controls.Add(this.status_ueber);
            this.panel1.Controls.Add(this.In_Ber_status);
            this.panel1.Controls.Add(this.status_in);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(721, 37);
            this.panel1.TabIndex = 16;
            // 
            // jahr_radiobutton
            // 
            this.jahr_radiobutton.AutoSize = true;
            this.jahr_radiobutton.Location = new System.Drawing.Point(3, 13);
            this.jahr_radiobutton.Name = "jahr_radiobutton";
            this.jahr_radiobutton.Size = new System.Drawing.Size(14, 13);
            this.jahr_radiobutton.TabIndex = 8;
            this.jahr_radiobutton.TabStop = true;
            this.jahr_radiobutton.UseVisualStyleBackColor = true;
            // 
            // tagebene_radiobutton
            // 
            this.tagebene_radiobutton.AutoSize = true;
            this.tagebene_radiobutton.Location = new System.Drawing.Point(120, 13);
            this.tagebene_radiobutton.Name = "tagebene_radiobutton";
            this.tagebene_radiobutton.Size = new System.Drawing.Size(14, 13);
            this.tagebene_radiobutton.TabIndex = 7;
            this.tagebene_radiobutton.TabStop = true;
            this.tagebene_radiobutton.UseVisualStyleBackColor = true;
            // 
            // Ueber_Ber_status
            // 
            this.Ueber_Ber_status.Location = new System.Drawing.Point(136, 12);
            this.Ueber_Ber_status.Name = "Ueber_Ber_status";
            this.Ueber_Ber_status.Size = new System.Drawing.Size(21, 14);
            this.Ueber_Ber_status.TabIndex = 6;
            // 
            // status_ueber
            // 
            this.status_ueber.AutoSize = true;
            this.status_ueber.Location = new System.Drawing.Point(163, 13);
            this.status_ueber.Name = "status_ueber";
            this.status_ueber.Size = new System.Drawing.Size(71, 13);
            this.status_ueber.TabIndex = 6;
            this.status_ueber.Text = "label_ueber";
            // 
            // In_Ber_status
            // 
            this.In_Ber_status.Controls.Add(this.label4);
            this.In_Ber_status.Location = new System.Drawing.Point(19, 12);
            this.In_Ber_status.Name = "In_Ber_status";
            this.In_Ber_status.Size = new System.Drawing.Size(21, 14);
            this.In_Ber_status.TabIndex = 5;
            // 
            // status_in
            // 
            this.status_in.AutoSize = true;
            this.status_in.Location = new System.Drawing.Point(41, 12);
            this.status_in.Name = "status_in";
            this.status_in.Size = new System.Drawing.Size(52, 13);
            this.status_in.TabIndex = 4;
            this.status_in.Text = "label_in";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "1";
            // 
            // ucBetriebszeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvBetriebszeiten);
            this.Controls.Add(this.panel1);
            this.Name = "ucBetriebszeiten";
            this.Size = new System.Drawing.Size(721, 334);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBetriebszeiten)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.In_Ber_status.ResumeLayout(false);
            this.In_Ber_status.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private DataGridViewTextBoxColumn t1;
        private DataGridViewTextBoxColumn t2;
        private DataGridViewTextBoxColumn t3;
        private DataGridViewTextBoxColumn t4;
        private DataGridViewTextBoxColumn t5;
        private DataGridViewTextBoxColumn t6;
        private DataGridViewTextBoxColumn t7;
        private DataGridViewTextBoxColumn t8;
        private DataGridViewTextBoxColumn t9;
        private DataGridViewTextBoxColumn t10;
        private DataGridViewTextBoxColumn t11;
        private DataGridViewTextBoxColumn t12;
        private DataGridViewTextBoxColumn t13;
        private DataGridViewTextBoxColumn t14;
        private DataGridViewTextBoxColumn t15;
        private DataGridViewTextBoxColumn t16;
        private DataGridViewTextBoxColumn t17;
        private DataGridViewTextBoxColumn t18;
        private DataGridViewTextBoxColumn t19;
        private DataGridViewTextBoxColumn t20;
        private DataGridViewTextBoxColumn t21;
        private DataGridViewTextBoxColumn t22;
        private DataGridViewTextBoxColumn t23;
        private DataGridViewTextBoxColumn t24;

        private Panel panel1;
        private Panel Ueber_Ber_status;
        private Label status_ueber;
        private RadioButton jahr_radiobutton;
        private RadioButton tagebene_radiobutton;
        private Panel In_Ber_status;
        private Label status_in;
        private Label label4;

        protected DataGridView dgvBetriebszeiten;
    }
}

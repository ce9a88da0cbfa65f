namespace BravoMex.PV.Desktop.WinForms
{
    partial class FormEmptyWithCloseButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlpClose = new System.Windows.Forms.TableLayoutPanel();
            this.pTextbuttonClose = new System.Windows.Forms.Button();
            this.tlpClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpClose
            // 
            this.tlpClose.BackColor = System.Drawing.Color.White;
            this.tlpClose.ColumnCount = 3;
            this.tlpClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpClose.Controls.Add(this.pTextbuttonClose, 1, 1);
            this.tlpClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClose.Location = new System.Drawing.Point(0, 0);
            this.tlpClose.Name = "tlpClose";
            this.tlpClose.RowCount = 2;
            this.tlpClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpClose.Size = new System.Drawing.Size(532, 259);
            this.tlpClose.TabIndex = 0;
            // 
            // pTextbuttonClose
            // 
            this.pTextbuttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pTextbuttonClose.AutoSize = true;
            this.pTextbuttonClose.Location = new System.Drawing.Point(414, 232);
            this.pTextbuttonClose.Name = "pTextbuttonClose";
            this.pTextbuttonClose.Size = new System.Drawing.Size(105, 23);
            this.pTextbuttonClose.TabIndex = 0;
            this.pTextbuttonClose.UseVisualStyleBackColor = true;
            this.pTextbuttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormEmptyWithCloseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 259);
            this.Controls.Add(this.tlpClose);
            this.Name = "FormEmptyWithCloseButton";
            this.tlpClose.ResumeLayout(false);
            this.tlpClose.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpClose;
        private System.Windows.Forms.Button pTextbuttonClose;
    }
}

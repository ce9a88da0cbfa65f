namespace BravoMex.PV.GUI
{
    public partial class TeilWR
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbInverterName = new System.Windows.Forms.Label();
            this.ttMeldung = new System.Windows.Forms.ToolTip(this.components);
            this.pbBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInverterName
            // 
            this.lbInverterName.AutoSize = true;
            this.lbInverterName.Location = new System.Drawing.Point(24, 12);
            this.lbInverterName.Name = "lbInverterName";
            this.lbInverterName.Size = new System.Drawing.Size(30, 13);
            this.lbInverterName.TabIndex = 7;
            this.lbInverterName.Text = "lbInverterName";
            // 
            // ttMeldung
            // 
            this.ttMeldung.AutomaticDelay = 300;
            this.ttMeldung.AutoPopDelay = 20000;
            this.ttMeldung.InitialDelay = 300;
            this.ttMeldung.ReshowDelay = 0;
            // 
            // pbBoxIcon
            // 
            this.pbBoxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBoxIcon.Image = Images.meldungen_info;
            this.pbBoxIcon.Location = new System.Drawing.Point(0, 10);
            this.pbBoxIcon.Name = "pbBoxIcon";
            this.pbBoxIcon.Size = new System.Drawing.Size(26, 18);
            this.pbBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbBoxIcon.TabIndex = 9;
            this.pbBoxIcon.TabStop = false;
            // 
            // TeilWR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbBoxIcon);
            this.Controls.Add(this.lbInverterName);
            this.Location = new System.Drawing.Point(10, 0);
            this.Name = "TeilWR";
            this.Size = new System.Drawing.Size(204, 38);
            ((System.ComponentModel.ISupportInitialize)(this.pbBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbBoxIcon;
        private System.Windows.Forms.Label lbInverterName;
        private System.Windows.Forms.ToolTip ttMeldung;
    }
}

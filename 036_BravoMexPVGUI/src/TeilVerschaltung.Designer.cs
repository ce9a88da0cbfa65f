namespace BravoMex.PV.GUI
{
    public partial class TeilVerschaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeilVerschaltung));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pbSymbol = new QuareTix.Common.Forms.AlsavexPictureBox();
            this.lbTracker = new Infragistics.Win.Misc.UltraLabel();
            this.lbDimensionierung = new System.Windows.Forms.Label();
            this.pbModulFeld = new System.Windows.Forms.PictureBox();
            this.lbModulFeldAnzahl = new System.Windows.Forms.Label();
            this.pbTracker = new System.Windows.Forms.PictureBox();
            this.ttMeldung = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModulFeld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTracker)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.pbSymbol);
            this.mainPanel.Controls.Add(this.lbTracker);
            this.mainPanel.Controls.Add(this.lbDimensionierung);
            this.mainPanel.Controls.Add(this.pbModulFeld);
            this.mainPanel.Controls.Add(this.lbModulFeldAnzahl);
            this.mainPanel.Controls.Add(this.pbTracker);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(450, 33);
            this.mainPanel.TabIndex = 17;
            // 
            // pbSymbol
            // 
            this.pbSymbol.DefaultImage = null;
            this.pbSymbol.Image = ((System.Drawing.Image)(resources.GetObject("pbSymbol.Image")));
            this.pbSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbSymbol.Location = new System.Drawing.Point(117, 3);
            this.pbSymbol.Name = "pbSymbol";
            this.pbSymbol.Size = new System.Drawing.Size(16, 28);
            this.pbSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSymbol.TabIndex = 29;
            this.pbSymbol.TabStop = false;
            // 
            // lbTracker
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lbTracker.Appearance = appearance1;
            this.lbTracker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbTracker.Location = new System.Drawing.Point(20, 2);
            this.lbTracker.Margin = new System.Windows.Forms.Padding(2);
            this.lbTracker.Name = "lbTracker";
            this.lbTracker.Size = new System.Drawing.Size(48, 14);
            this.lbTracker.TabIndex = 28;
            this.lbTracker.Text = "lbTracker";
            // 
            // lbDimensionierung
            // 
            this.lbDimensionierung.Location = new System.Drawing.Point(281, 12);
            this.lbDimensionierung.Name = "lbDimensionierung";
            this.lbDimensionierung.Size = new System.Drawing.Size(52, 14);
            this.lbDimensionierung.TabIndex = 25;
            this.lbDimensionierung.Text = "lbDimensionierung";
            // 
            // pbModulFeld
            // 
            this.pbModulFeld.Image = ((System.Drawing.Image)(resources.GetObject("pbModulFeld.Image")));
            this.pbModulFeld.Location = new System.Drawing.Point(181, 12);
            this.pbModulFeld.Name = "pbModulFeld";
            this.pbModulFeld.Size = new System.Drawing.Size(16, 16);
            this.pbModulFeld.TabIndex = 23;
            this.pbModulFeld.TabStop = false;
            // 
            // lbModulFeldAnzahl
            // 
            this.lbModulFeldAnzahl.AutoSize = true;
            this.lbModulFeldAnzahl.Location = new System.Drawing.Point(150, 12);
            this.lbModulFeldAnzahl.Name = "lbModulFeldAnzahl";
            this.lbModulFeldAnzahl.Size = new System.Drawing.Size(25, 13);
            this.lbModulFeldAnzahl.TabIndex = 22;
            this.lbModulFeldAnzahl.Text = "lbModulFeldAnzahl";
            // 
            // pbTracker
            // 
            this.pbTracker.Image = ((System.Drawing.Image)(resources.GetObject("pbTracker.Image")));
            this.pbTracker.Location = new System.Drawing.Point(2, 0);
            this.pbTracker.Name = "pbTracker";
            this.pbTracker.Size = new System.Drawing.Size(16, 16);
            this.pbTracker.TabIndex = 21;
            this.pbTracker.TabStop = false;
            // 
            // ttMeldung
            // 
            this.ttMeldung.AutomaticDelay = 300;
            this.ttMeldung.AutoPopDelay = 20000;
            this.ttMeldung.InitialDelay = 300;
            this.ttMeldung.ReshowDelay = 0;
            // 
            // TeilVerschaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "TeilVerschaltung";
            this.Size = new System.Drawing.Size(450, 33);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModulFeld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTracker)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label lbDimensionierung;
        private System.Windows.Forms.PictureBox pbModulFeld;
        private System.Windows.Forms.Label lbModulFeldAnzahl;
        private System.Windows.Forms.PictureBox pbTracker;
        private System.Windows.Forms.ToolTip ttMeldung;
        private Infragistics.Win.Misc.UltraLabel lbTracker;
        private QuareTix.Common.Forms.AlsavexPictureBox pbSymbol;
    }
}

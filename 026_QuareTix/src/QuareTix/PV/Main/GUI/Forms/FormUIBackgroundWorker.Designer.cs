namespace QuareTix.PV.Main.GUI.Forms
{
    partial class FormUIBackgroundWorker
    {
        private System.ComponentModel.IContainer components = null;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;
        private System.Windows.Forms.Panel ctPanel;
        private System.Windows.Forms.Label progressTextLabel;
        private QuareTix.Common.Forms.SpinningProgress spinningProgress1;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ctPanel = new System.Windows.Forms.Panel();
            this.spinningProgress1 = new QuareTix.Common.Forms.SpinningProgress();
            this.progressTextLabel = new System.Windows.Forms.Label();
            this.ctPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraProgressBar
            // 
            this.ultraProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraProgressBar.FillAppearance = appearance1;
            this.ultraProgressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraProgressBar.Location = new System.Drawing.Point(12, 33);
            this.ultraProgressBar.Name = "ultraProgressBar";
            this.ultraProgressBar.Size = new System.Drawing.Size(406, 23);
            this.ultraProgressBar.Step = 1;
            this.ultraProgressBar.TabIndex = 56;
            this.ultraProgressBar.Text = "";
            this.ultraProgressBar.TextVisible = false;
            this.ultraProgressBar.UseAppStyling = false;
            this.ultraProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ctPanel
            // 
            this.ctPanel.Controls.Add(this.spinningProgress1);
            this.ctPanel.Controls.Add(this.progressTextLabel);
            this.ctPanel.Controls.Add(this.ultraProgressBar);
            this.ctPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctPanel.Location = new System.Drawing.Point(0, 0);
            this.ctPanel.Name = "ctPanel";
            this.ctPanel.Size = new System.Drawing.Size(430, 91);
            this.ctPanel.TabIndex = 57;
            // 
            // spinningProgress1
            // 
            this.spinningProgress1.AutoIncrementFrequency = 100D;
            this.spinningProgress1.Location = new System.Drawing.Point(191, 23);
            this.spinningProgress1.Name = "spinningProgress1";
            this.spinningProgress1.Size = new System.Drawing.Size(46, 46);
            this.spinningProgress1.TabIndex = 58;
            this.spinningProgress1.TransistionSegment = 5;
            // 
            // progressTextLabel
            // 
            this.progressTextLabel.AutoSize = true;
            this.progressTextLabel.Location = new System.Drawing.Point(13, 66);
            this.progressTextLabel.Name = "progressTextLabel";
            this.progressTextLabel.Size = new System.Drawing.Size(35, 13);
            this.progressTextLabel.TabIndex = 57;
            this.progressTextLabel.Text = "";
            // 
            // FormUIBackgroundWorker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 91);
            this.ControlBox = false;
            this.Controls.Add(this.ctPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUIBackgroundWorker";
            this.Text = "";
            this.ctPanel.ResumeLayout(false);
            this.ctPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

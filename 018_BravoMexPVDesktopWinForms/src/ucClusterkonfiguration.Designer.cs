namespace BravoMex.PV.Desktop.WinForms
{
  partial class ucClusterkonfiguration
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pnlMain = new System.Windows.Forms.Panel();
      this.cmbMultiClusterBox = new System.Windows.Forms.ComboBox();
      this.mcBoxModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.lblClusterConfig = new System.Windows.Forms.Label();
      this.lblMultiClusterBox = new System.Windows.Forms.Label();
      this.wbAutomaticWiring = new System.Windows.Forms.Button();
      this.pnlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mcBoxModelBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlMain.Controls.Add(this.cmbMultiClusterBox);
      this.pnlMain.Controls.Add(this.lblClusterConfig);
      this.pnlMain.Controls.Add(this.lblMultiClusterBox);
      this.pnlMain.Controls.Add(this.wbAutomaticWiring);
      this.pnlMain.Location = new System.Drawing.Point(1, 3);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(499, 258);
      this.pnlMain.TabIndex = 1;
      // 
      // cmbMultiClusterBox
      // 
      this.cmbMultiClusterBox.DataSource = this.mcBoxModelBindingSource;
      this.cmbMultiClusterBox.DisplayMember = "Name";
      this.cmbMultiClusterBox.FormattingEnabled = true;
      this.cmbMultiClusterBox.Location = new System.Drawing.Point(159, 54);
      this.cmbMultiClusterBox.Name = "cmbMultiClusterBox";
      this.cmbMultiClusterBox.Size = new System.Drawing.Size(107, 21);
      this.cmbMultiClusterBox.TabIndex = 14;
      this.cmbMultiClusterBox.ValueMember = "Id";
      this.cmbMultiClusterBox.SelectedIndexChanged += new System.EventHandler(this.cmbMultiClusterBox_SelectedIndexChanged);
      // 
      // mcBoxModelBindingSource
      // 
      this.mcBoxModelBindingSource.DataSource = typeof(BravoMex.PV.Models.McBoxModel);
      // 
      // lblClusterConfig
      // 
      this.lblClusterConfig.AutoSize = true;
      this.lblClusterConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblClusterConfig.Location = new System.Drawing.Point(14, 12);
      this.lblClusterConfig.Name = "lblClusterConfig";
      this.lblClusterConfig.Size = new System.Drawing.Size(102, 13);
      this.lblClusterConfig.TabIndex = 13;
      // 
      // lblMultiClusterBox
      // 
      this.lblMultiClusterBox.AutoSize = true;
      this.lblMultiClusterBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMultiClusterBox.Location = new System.Drawing.Point(14, 57);
      this.lblMultiClusterBox.Name = "lblMultiClusterBox";
      this.lblMultiClusterBox.Size = new System.Drawing.Size(82, 13);
      this.lblMultiClusterBox.TabIndex = 11;
      // 
      // wbAutomaticWiring
      // 
      this.wbAutomaticWiring.Image = Images.batteriesystem;
      this.wbAutomaticWiring.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbAutomaticWiring.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.wbAutomaticWiring.Location = new System.Drawing.Point(159, 6);
      this.wbAutomaticWiring.Name = "wbAutomaticWiring";
      this.wbAutomaticWiring.Size = new System.Drawing.Size(107, 25);
      this.wbAutomaticWiring.TabIndex = 1;
      this.wbAutomaticWiring.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.wbAutomaticWiring.UseVisualStyleBackColor = true;
      this.wbAutomaticWiring.Click += new System.EventHandler(this.cmdSelectInverter_Click);
      // 
      // ucClusterkonfiguration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.Controls.Add(this.pnlMain);
      this.Name = "ucClusterkonfiguration";
      this.Size = new System.Drawing.Size(500, 261);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mcBoxModelBindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Button wbAutomaticWiring;
    private System.Windows.Forms.Label lblMultiClusterBox;
    private System.Windows.Forms.Label lblClusterConfig;
    private System.Windows.Forms.BindingSource mcBoxModelBindingSource;
    private System.Windows.Forms.ComboBox cmbMultiClusterBox;
  }
}

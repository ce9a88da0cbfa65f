/*
 * Shows one inverter group box beside three stacked string group boxes, joined by a bracket image,
 * each string row with a count label and an info icon. The constructor builds the designer layout
 * and puts the inherited parts aTeilWR, aTeilVS, aTeilVS1 and aTeilVS2 into their boxes. Load
 * fills the counts from Wr1 to Wr3 and loads the parts. Adapt then grows the string boxes by MPP
 * tracker count, restacks them, and recentres the inverter box and bracket on the new height.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.PV.GUI
{
  public class DreierVerschaltungsbox : AbstractVerschaltungsbox
  {
    private System.ComponentModel.IContainer components = null;
    private Panel mainPanel;
    private Label countLabel1;
    private QuareTix.Common.Forms.AlsavexGroupBox inverterGroupBox;
    private PictureBox infoPictureBox1;
    private QuareTix.Common.Forms.AlsavexGroupBox stringGroupBox1;
    private Label countLabel2;
    private PictureBox infoPictureBox2;
    private QuareTix.Common.Forms.AlsavexGroupBox stringGroupBox2;
    private Label totalCountLabel;
    private PictureBox bracketPictureBox;
    private PictureBox infoPictureBox3;
    private Label countLabel3;
    private QuareTix.Common.Forms.AlsavexGroupBox stringGroupBox3;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DreierVerschaltungsbox()
    {
      // InitializeComponent must run first because the group boxes it creates are read and filled
      // below.
      InitializeComponent();
      QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

      this.countLabel1.ForeColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts;
      this.countLabel2.ForeColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts;
      this.totalCountLabel.ForeColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts;
      this.countLabel3.ForeColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts;

      this.stringGroupBox1.Controls.Add(this.aTeilVS);
      this.aTeilVS.Left = 3;
      this.aTeilVS.Top = 3;
      // Parts fill their box less 10 pixels; with the designer width 348 that is 338.
      this.aTeilVS.Width = this.stringGroupBox1.Width - 10;

      this.inverterGroupBox.Controls.Add(this.aTeilWR);
      this.aTeilWR.Top = 3;
      this.aTeilWR.Left = 3;
      this.aTeilWR.Width = 200;
      this.aTeilWR.Height = 32;

      this.stringGroupBox2.Controls.Add(this.aTeilVS1);
      this.aTeilVS1.Left = 3;
      this.aTeilVS1.Top = 3;
      this.aTeilVS1.Width = this.stringGroupBox2.Width - 10;

      this.stringGroupBox3.Controls.Add(this.aTeilVS2);
      this.aTeilVS2.Left = 3;
      this.aTeilVS2.Top = 3;
      this.aTeilVS2.Width = this.stringGroupBox3.Width - 10;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
    {
      return new DreierVerschaltungsbox();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Load()
    {
      SetClickEvent(this);
      SetDoubleClickEvent(this);

      this.infoPictureBox1.MouseClick += Abstract_MouseEnter;
      this.infoPictureBox2.MouseClick += Abstract_MouseEnter;
      this.infoPictureBox3.MouseClick += Abstract_MouseEnter;

      // Each row shows its quantity followed by "×", and the total label adds all three.
      this.countLabel1.Text = this.Wr1.Data.Quantity + "×";
      this.countLabel2.Text = this.Wr2.Data.Quantity + "×";
      this.countLabel3.Text = this.Wr3.Data.Quantity + "×";
      this.totalCountLabel.Text = (this.Wr1.Data.Quantity + this.Wr2.Data.Quantity + this.Wr3.Data.Quantity) + "×";

      // Set before the Load calls below so aTeilVS1 and aTeilVS2 load with this colour.
      this.aTeilVS1.ModulFeldFarbe = this.ModulFeldFarbe;
      this.aTeilVS2.ModulFeldFarbe = this.ModulFeldFarbe;

      aTeilVS.Load();
      aTeilWR.Load();
      aTeilVS1.Load();
      aTeilVS2.Load();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Adapt()
    {
      // Each tracker beyond two adds 20 pixels to the box's current height. Example: 4 trackers
      // turn 38 into 78, and stringGroupBox2 moves to top 82.
      if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2)
      {
        stringGroupBox1.Height = stringGroupBox1.Height + 20 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 2);
        // Adding the height alone works because stringGroupBox1 sits at top 0.
        stringGroupBox2.Top = stringGroupBox1.Height + 4;
        this.Height = stringGroupBox2.Top + stringGroupBox2.Height + 12;

        this.countLabel1.Top = stringGroupBox1.Height - 10;
        this.countLabel2.Top = stringGroupBox2.Top + stringGroupBox2.Height - 10;
        this.infoPictureBox1.Top = stringGroupBox1.Height / 2 - 10;
        this.infoPictureBox2.Top = stringGroupBox2.Top + stringGroupBox2.Height / 2 - 10;

        // With 4 trackers the label goes to 280 + 348 - 3 = 625.
        this.countLabel1.Left = stringGroupBox1.Left + stringGroupBox1.Width - 3 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 3);
      }

      // Also runs when only the first box grew, so stringGroupBox3 follows the moved second box.
      // The added height uses aTeilVS1's count, so with two trackers the box keeps its height and
      // is only moved.
      if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2 || aTeilVS1.WrModel.Data.ListOfMppTrackers.Count > 2)
      {
        stringGroupBox2.Height = stringGroupBox2.Height + 20 * (aTeilVS1.WrModel.Data.ListOfMppTrackers.Count - 2);
        stringGroupBox3.Top = stringGroupBox2.Top + stringGroupBox2.Height + 4;
        this.Height = stringGroupBox3.Top + stringGroupBox3.Height + 12;

        this.countLabel2.Top = stringGroupBox2.Top + stringGroupBox2.Height - 10;
        this.countLabel3.Top = stringGroupBox3.Top + stringGroupBox3.Height - 10;
        this.infoPictureBox2.Top = stringGroupBox2.Top + stringGroupBox2.Height / 2 - 10;
        this.infoPictureBox3.Top = stringGroupBox3.Top + stringGroupBox3.Height / 2 - 10;

        this.countLabel2.Left = stringGroupBox2.Left + stringGroupBox2.Width - 3 * (aTeilVS1.WrModel.Data.ListOfMppTrackers.Count - 3);
      }

      // The third box is last, so only its own height and the control height change.
      if (aTeilVS2.WrModel.Data.ListOfMppTrackers.Count > 2)
      {
        stringGroupBox3.Height = stringGroupBox3.Height + 20 * (aTeilVS2.WrModel.Data.ListOfMppTrackers.Count - 2);
        this.Height = stringGroupBox3.Top + stringGroupBox3.Height + 12;

        this.countLabel3.Top = stringGroupBox3.Top + stringGroupBox3.Height - 10;
        this.infoPictureBox3.Top = stringGroupBox3.Top + stringGroupBox3.Height / 2 - 10;

      }

      // Bracket and inverter box are centred on the final height: at the default 124 the inverter
      // box top is 62 - 19 = 43.
      this.bracketPictureBox.Height = this.Height - 26;
      this.inverterGroupBox.Top = this.Height / 2 - this.inverterGroupBox.Height / 2;
      this.totalCountLabel.Top = this.inverterGroupBox.Top + 25;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the base class handles the rest.
      if (disposing && (components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Designer layout: three 348×38 string boxes at tops 0, 42 and 83 fill a 798×124 panel; the
    /// info icons carry the tags VS_1 to VS_3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DreierVerschaltungsbox));
      this.mainPanel = new System.Windows.Forms.Panel();
      this.infoPictureBox3 = new System.Windows.Forms.PictureBox();
      this.countLabel3 = new System.Windows.Forms.Label();
      this.stringGroupBox3 = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.totalCountLabel = new System.Windows.Forms.Label();
      this.countLabel2 = new System.Windows.Forms.Label();
      this.infoPictureBox2 = new System.Windows.Forms.PictureBox();
      this.stringGroupBox2 = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.infoPictureBox1 = new System.Windows.Forms.PictureBox();
      this.countLabel1 = new System.Windows.Forms.Label();
      this.inverterGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.stringGroupBox1 = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.bracketPictureBox = new System.Windows.Forms.PictureBox();
      this.mainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bracketPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // mainPanel
      // 
      this.mainPanel.Controls.Add(this.infoPictureBox3);
      this.mainPanel.Controls.Add(this.countLabel3);
      this.mainPanel.Controls.Add(this.stringGroupBox3);
      this.mainPanel.Controls.Add(this.totalCountLabel);
      this.mainPanel.Controls.Add(this.countLabel2);
      this.mainPanel.Controls.Add(this.infoPictureBox2);
      this.mainPanel.Controls.Add(this.stringGroupBox2);
      this.mainPanel.Controls.Add(this.infoPictureBox1);
      this.mainPanel.Controls.Add(this.countLabel1);
      this.mainPanel.Controls.Add(this.inverterGroupBox);
      this.mainPanel.Controls.Add(this.stringGroupBox1);
      this.mainPanel.Controls.Add(this.bracketPictureBox);
      this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainPanel.Location = new System.Drawing.Point(0, 0);
      this.mainPanel.Name = "DreierVerschaltungsboxPanel";
      this.mainPanel.Size = new System.Drawing.Size(798, 124);
      this.mainPanel.TabIndex = 16;
      // 
      // infoPictureBox3
      // 
      this.infoPictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoPictureBox3.Image = global::BravoMex.PV.GUI.Images.meldungen_info;
      this.infoPictureBox3.Location = new System.Drawing.Point(654, 92);
      this.infoPictureBox3.Name = "OfoEnYWPKS";
      this.infoPictureBox3.Size = new System.Drawing.Size(26, 18);
      this.infoPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.infoPictureBox3.TabIndex = 28;
      this.infoPictureBox3.TabStop = false;
      this.infoPictureBox3.Tag = "VS_3";
      // 
      // countLabel3
      // 
      this.countLabel3.AutoSize = true;
      this.countLabel3.Location = new System.Drawing.Point(630, 108);
      this.countLabel3.Name = "n8YEYxTGjT";
      this.countLabel3.Size = new System.Drawing.Size(18, 13);
      this.countLabel3.TabIndex = 27;
      this.countLabel3.Text = "...";
      // 
      // stringGroupBox3
      // 
      this.stringGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.stringGroupBox3.Location = new System.Drawing.Point(280, 83);
      this.stringGroupBox3.Name = "DlnEHmqb03";
      this.stringGroupBox3.Size = new System.Drawing.Size(348, 38);
      this.stringGroupBox3.TabIndex = 16;
      // 
      // totalCountLabel
      // 
      this.totalCountLabel.AutoSize = true;
      this.totalCountLabel.BackColor = System.Drawing.Color.Transparent;
      this.totalCountLabel.Location = new System.Drawing.Point(240, 67);
      this.totalCountLabel.Name = "K8eEkr602r";
      this.totalCountLabel.Size = new System.Drawing.Size(18, 13);
      this.totalCountLabel.TabIndex = 25;
      this.totalCountLabel.Text = "...";
      // 
      // countLabel2
      // 
      this.countLabel2.AutoSize = true;
      this.countLabel2.Location = new System.Drawing.Point(630, 67);
      this.countLabel2.Name = "JBOEYv62K5";
      this.countLabel2.Size = new System.Drawing.Size(18, 13);
      this.countLabel2.TabIndex = 23;
      this.countLabel2.Text = "...";
      // 
      // infoPictureBox2
      // 
      this.infoPictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoPictureBox2.Image = global::BravoMex.PV.GUI.Images.meldungen_info;
      this.infoPictureBox2.Location = new System.Drawing.Point(654, 50);
      this.infoPictureBox2.Name = "SVnEjPCZKQ";
      this.infoPictureBox2.Size = new System.Drawing.Size(26, 18);
      this.infoPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.infoPictureBox2.TabIndex = 22;
      this.infoPictureBox2.TabStop = false;
      this.infoPictureBox2.Tag = "VS_2";
      // 
      // stringGroupBox2
      // 
      this.stringGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.stringGroupBox2.Location = new System.Drawing.Point(280, 42);
      this.stringGroupBox2.Name = "wAkENLr00r";
      this.stringGroupBox2.Size = new System.Drawing.Size(348, 38);
      this.stringGroupBox2.TabIndex = 15;
      // 
      // infoPictureBox1
      // 
      this.infoPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoPictureBox1.Image = global::BravoMex.PV.GUI.Images.meldungen_info;
      this.infoPictureBox1.Location = new System.Drawing.Point(654, 12);
      this.infoPictureBox1.Name = "lzlEKjUgxL";
      this.infoPictureBox1.Size = new System.Drawing.Size(26, 18);
      this.infoPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.infoPictureBox1.TabIndex = 21;
      this.infoPictureBox1.TabStop = false;
      this.infoPictureBox1.Tag = "VS_1";
      // 
      // countLabel1
      // 
      this.countLabel1.AutoSize = true;
      this.countLabel1.Location = new System.Drawing.Point(630, 28);
      this.countLabel1.Name = "h09Eaxot0i";
      this.countLabel1.Size = new System.Drawing.Size(18, 13);
      this.countLabel1.TabIndex = 14;
      this.countLabel1.Text = "...";
      // 
      // inverterGroupBox
      // 
      this.inverterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.inverterGroupBox.Location = new System.Drawing.Point(30, 42);
      this.inverterGroupBox.Name = "QhOEvq7BKm";
      this.inverterGroupBox.Size = new System.Drawing.Size(212, 38);
      this.inverterGroupBox.TabIndex = 12;
      // 
      // stringGroupBox1
      // 
      this.stringGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.stringGroupBox1.Location = new System.Drawing.Point(280, 0);
      this.stringGroupBox1.Name = "DxQEYSWqhV";
      this.stringGroupBox1.Size = new System.Drawing.Size(348, 38);
      this.stringGroupBox1.TabIndex = 13;
      // 
      // bracketPictureBox
      // 
      this.bracketPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.bracketPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("jBoE7Hvssd.Image")));
      this.bracketPictureBox.Location = new System.Drawing.Point(240, 12);
      this.bracketPictureBox.Name = "jBoE7Hvssd";
      this.bracketPictureBox.Size = new System.Drawing.Size(53, 98);
      this.bracketPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.bracketPictureBox.TabIndex = 26;
      this.bracketPictureBox.TabStop = false;
      // 
      // DreierVerschaltungsbox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mainPanel);
      this.Name = "DreierParamodul";
      this.Size = new System.Drawing.Size(798, 124);
      this.Controls.SetChildIndex(this.mainPanel, 0);
      this.mainPanel.ResumeLayout(false);
      this.mainPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bracketPictureBox)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}

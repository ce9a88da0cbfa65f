namespace BravoMex.PV.Desktop.WinForms
{
  public class BidiInvHeaderBox : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private QuareTix.Common.Forms.AlsavexGroupBox _gr_inverter;
    private QuareTix.Common.Forms.AlsavexPictureBox _chart_BreiteWR;
    private System.Windows.Forms.Label _lbl_string_anzahl_str;
    private System.Windows.Forms.Label _lbl_modul_anzahl_str;
    private System.Windows.Forms.Panel _pnl_left;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BidiInvHeaderBox(System.Collections.Generic.List<QuareTix.PV.Main.Cluster.Cluster> Liste)
    {
      InitializeComponent();
      double d = 0f;
      int z = 0;
      int zz = 0;

      foreach (QuareTix.PV.Main.Cluster.Cluster d_ in Liste)
      {
        d += d_.PercentigeUse;
        z += d_.AnzahlWR * d_.Haeufigkeit;
        zz += d_.Haeufigkeit;
      }

      d__BreiteWRSet(d);
      _lbl_modul_anzahl_str.Text = z.ToString();
      _lbl_string_anzahl_str.Text = zz.ToString();
    }

    public System.EventHandler ClickEvent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ((System.Windows.Forms.GroupBox)_gr_inverter).Click += value; _lbl_modul_anzahl_str.Click += value; this.Click += value; } }
    public System.EventHandler DoubleClickEvent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ((System.Windows.Forms.GroupBox)_gr_inverter).DoubleClick += value; _lbl_modul_anzahl_str.DoubleClick += value; this.DoubleClick += value; } }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void d__BreiteWRSet(double Dicke)
    {
      int width = _chart_BreiteWR.Width;
      int height = _chart_BreiteWR.Height;
      System.Drawing.Bitmap myBitmap = new System.Drawing.Bitmap(width, height);
      using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(myBitmap))
      {
        g.Clear(System.Drawing.Color.White);

        System.Drawing.SolidBrush myBrush1 = new System.Drawing.SolidBrush(((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BorderAndHeaderWiring);
        System.Drawing.SolidBrush myBrush2 = new System.Drawing.SolidBrush(((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts);
        System.Drawing.SolidBrush myBrush3 = new System.Drawing.SolidBrush(((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).HeadersAndDiagram);
        System.Drawing.Pen myPen = new System.Drawing.Pen(myBrush2);

        g.DrawRectangle(myPen, 0, 0, width - 1, height - 1);
        g.FillRectangle(myBrush1, 1, 1, System.Convert.ToInt32((width - 2) / System.Math.Max(Dicke, 1.0)), height - 2);
        g.DrawString(string.Format(RuntimeSupport.MainHiddenStrings.Get(17756), Dicke), QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, myBrush3, new System.Drawing.PointF(35f, 1f));
      }

      _chart_BreiteWR.Image = myBitmap;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected override void Dispose(
            bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      _gr_inverter = new QuareTix.Common.Forms.AlsavexGroupBox();
      _chart_BreiteWR = new QuareTix.Common.Forms.AlsavexPictureBox();
      _lbl_string_anzahl_str = new System.Windows.Forms.Label();
      _lbl_modul_anzahl_str = new System.Windows.Forms.Label();
      _pnl_left = new System.Windows.Forms.Panel();
      _gr_inverter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)_chart_BreiteWR).BeginInit();
      SuspendLayout();

      _gr_inverter.Controls.Add(_chart_BreiteWR);
      _gr_inverter.Controls.Add(_lbl_string_anzahl_str);
      _gr_inverter.Controls.Add(_lbl_modul_anzahl_str);
      _gr_inverter.Dock = System.Windows.Forms.DockStyle.Left;
      _gr_inverter.ForeColor = System.Drawing.SystemColors.ControlText;
      _gr_inverter.Location = new System.Drawing.Point(4, 0);
      _gr_inverter.Name = RuntimeSupport.MainHiddenStrings.Get(62098);
      _gr_inverter.Size = new System.Drawing.Size(469, 20);
      _gr_inverter.TabIndex = 4;
      _gr_inverter.TabStop = false;

      _chart_BreiteWR.DefaultImage = null;
      _chart_BreiteWR.Image = null;
      _chart_BreiteWR.Location = new System.Drawing.Point(199, 4);
      _chart_BreiteWR.Name = RuntimeSupport.MainHiddenStrings.Get(62134);
      _chart_BreiteWR.Size = new System.Drawing.Size(100, 13);
      _chart_BreiteWR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      _chart_BreiteWR.TabIndex = 10;
      _chart_BreiteWR.TabStop = false;

      _lbl_string_anzahl_str.AutoSize = true;
      _lbl_string_anzahl_str.Location = new System.Drawing.Point(370, 4);
      _lbl_string_anzahl_str.Name = RuntimeSupport.MainHiddenStrings.Get(62188);
      _lbl_string_anzahl_str.Size = new System.Drawing.Size(19, 13);
      _lbl_string_anzahl_str.TabIndex = 9;
      _lbl_string_anzahl_str.Text = RuntimeSupport.MainHiddenStrings.Get(40222);

      _lbl_modul_anzahl_str.AutoSize = true;
      _lbl_modul_anzahl_str.Location = new System.Drawing.Point(12, 4);
      _lbl_modul_anzahl_str.Name = RuntimeSupport.MainHiddenStrings.Get(62224);
      _lbl_modul_anzahl_str.Size = new System.Drawing.Size(19, 13);
      _lbl_modul_anzahl_str.TabIndex = 0;
      _lbl_modul_anzahl_str.Text = RuntimeSupport.MainHiddenStrings.Get(40222);

      _pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
      _pnl_left.Location = new System.Drawing.Point(0, 0);
      _pnl_left.Name = RuntimeSupport.MainHiddenStrings.Get(318);
      _pnl_left.Size = new System.Drawing.Size(4, 20);
      _pnl_left.TabIndex = 5;

      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(_gr_inverter);
      Controls.Add(_pnl_left);
      Name = RuntimeSupport.MainHiddenStrings.Get(62248);
      Size = new System.Drawing.Size(609, 20);
      _gr_inverter.ResumeLayout(false);
      _gr_inverter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)_chart_BreiteWR).EndInit();
      ResumeLayout(false);
    }
  }
}

namespace BravoMex.PV.Desktop.WinForms
{
  public class BidiInvClusterWiring : System.Windows.Forms.UserControl
  {
    private System.EventHandler _clickEvent;
    private System.EventHandler _doubleClickEvent;
    private QuareTix.PV.Main.Cluster.Cluster _cluster;
    private System.Collections.Generic.Dictionary<System.Guid, System.Drawing.Color> _moduleFieldColors;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel _TBL_MAIN;
    private System.Windows.Forms.Label _lbl_anz_wr_am_str;
    private System.Windows.Forms.Label _lbl_choosed_wr_typ_str;
    private QuareTix.Common.Forms.AlsavexGroupBox _grInverter;
    private System.Windows.Forms.Label _lbl_Folgestrings;
    private System.Windows.Forms.PictureBox _btn_info_wr;
    private System.Windows.Forms.PictureBox _pb_mal_wr;
    private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel__Batt;
    private System.Windows.Forms.PictureBox _pb_mal_batt;
    private System.Windows.Forms.Label _lbl_batt_str;
    private System.Windows.Forms.Label _lbl_anz_batt_str;
    private System.Windows.Forms.PictureBox _btn_info_batt;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BidiInvClusterWiring(QuareTix.PV.Main.Cluster.Cluster Bidicluster)
    {
      _cluster = Bidicluster;
      InitializeComponent();
      _lbl_anz_wr_am_str.Text = Bidicluster.AnzahlWR.ToString();
      _lbl_choosed_wr_typ_str.Text = Bidicluster.WRType.Name;

      if (Bidicluster.BattType != null)
      {
        _lbl_anz_batt_str.Text = string.Format(RuntimeSupport.MainHiddenStrings.Get(61670), Bidicluster.Battnumber_Serie.ToString(), Bidicluster.Battnumber_Parallel.ToString(), (Bidicluster.Battnumber_Serie * Bidicluster.Battnumber_Parallel).ToString());
        _lbl_batt_str.Text = Bidicluster.BattType.Name;
      }
      else
        _tableLayoutPanel__Batt.Visible = false;

      _lbl_Folgestrings.Text = Bidicluster.Haeufigkeit.ToString() + RuntimeSupport.MainHiddenStrings.Get(61708);
    }

    public System.Collections.Generic.Dictionary<System.Guid, System.Drawing.Color> ModulFeldFarbe { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _moduleFieldColors; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { _moduleFieldColors = value; } }
    public System.EventHandler VSClickEvent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _clickEvent; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.Click += value; _TBL_MAIN.Click += value; _lbl_anz_wr_am_str.Click += value; _lbl_choosed_wr_typ_str.Click += value; _btn_info_batt.Click += value; _pb_mal_wr.Click += value; _pb_mal_batt.Click += value; _lbl_batt_str.Click += value; _lbl_anz_batt_str.Click += value; _btn_info_wr.Click += value; ((System.Windows.Forms.GroupBox)_grInverter).Click += value; _tableLayoutPanel__Batt.Click += value; _clickEvent = value; } }
    public System.EventHandler DoubleClickEvent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _doubleClickEvent; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.DoubleClick += value; _TBL_MAIN.DoubleClick += value; _lbl_anz_wr_am_str.DoubleClick += value; _lbl_choosed_wr_typ_str.DoubleClick += value; _btn_info_batt.DoubleClick += value; _pb_mal_wr.DoubleClick += value; _pb_mal_batt.DoubleClick += value; _lbl_batt_str.DoubleClick += value; _lbl_anz_batt_str.DoubleClick += value; _btn_info_wr.DoubleClick += value; ((System.Windows.Forms.GroupBox)_grInverter).DoubleClick += value; _tableLayoutPanel__Batt.DoubleClick += value; _doubleClickEvent = value; } }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void d__btn_info_wr_Click(
            object sender,
            System.EventArgs e)
    {
      new BravoMex.PV.Main.ProjectManagement.Services.OpenDbEntryViewService().OpenDbEntryView<BravoMex.PV.Models.ProductsBatteryInverterOffgrid>(_cluster.WRType, BravoMex.PV.Main.MVVM.Models.PageStatus.ReadOnly, Handle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void d__btn_info_batt_Click(
            object sender,
            System.EventArgs e)
    {
      new BravoMex.PV.Main.ProjectManagement.Services.OpenDbEntryViewService().OpenDbEntryView<BravoMex.PV.Models.ProductsBattery>(_cluster.BattType, BravoMex.PV.Main.MVVM.Models.PageStatus.ReadOnly, Handle);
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
      _TBL_MAIN = new System.Windows.Forms.TableLayoutPanel();
      _lbl_anz_wr_am_str = new System.Windows.Forms.Label();
      _lbl_choosed_wr_typ_str = new System.Windows.Forms.Label();
      _pb_mal_wr = new System.Windows.Forms.PictureBox();
      _btn_info_wr = new System.Windows.Forms.PictureBox();
      _grInverter = new QuareTix.Common.Forms.AlsavexGroupBox();
      _tableLayoutPanel__Batt = new System.Windows.Forms.TableLayoutPanel();
      _pb_mal_batt = new System.Windows.Forms.PictureBox();
      _lbl_anz_batt_str = new System.Windows.Forms.Label();
      _btn_info_batt = new System.Windows.Forms.PictureBox();
      _lbl_batt_str = new System.Windows.Forms.Label();
      _lbl_Folgestrings = new System.Windows.Forms.Label();
      _TBL_MAIN.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)_pb_mal_wr).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_btn_info_wr).BeginInit();
      _grInverter.SuspendLayout();
      _tableLayoutPanel__Batt.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)_pb_mal_batt).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_btn_info_batt).BeginInit();
      SuspendLayout();

      _TBL_MAIN.ColumnCount = 4;
      _TBL_MAIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.11889f));
      _TBL_MAIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.46048f));
      _TBL_MAIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      _TBL_MAIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.42062f));
      _TBL_MAIN.Controls.Add(_lbl_anz_wr_am_str, 0, 0);
      _TBL_MAIN.Controls.Add(_lbl_choosed_wr_typ_str, 3, 0);
      _TBL_MAIN.Controls.Add(_pb_mal_wr, 1, 0);
      _TBL_MAIN.Controls.Add(_btn_info_wr, 2, 0);
      _TBL_MAIN.Location = new System.Drawing.Point(6, 10);
      _TBL_MAIN.Name = RuntimeSupport.MainHiddenStrings.Get(61718);
      _TBL_MAIN.RowCount = 1;
      _TBL_MAIN.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      _TBL_MAIN.Size = new System.Drawing.Size(285, 27);
      _TBL_MAIN.TabIndex = 0;

      _lbl_anz_wr_am_str.Anchor = System.Windows.Forms.AnchorStyles.Right;
      _lbl_anz_wr_am_str.AutoSize = true;
      _lbl_anz_wr_am_str.Location = new System.Drawing.Point(32, 7);
      _lbl_anz_wr_am_str.Name = RuntimeSupport.MainHiddenStrings.Get(61732);
      _lbl_anz_wr_am_str.Size = new System.Drawing.Size(13, 13);
      _lbl_anz_wr_am_str.TabIndex = 0;
      _lbl_anz_wr_am_str.Text = RuntimeSupport.MainHiddenStrings.Get(61760);

      _lbl_choosed_wr_typ_str.Anchor = System.Windows.Forms.AnchorStyles.Left;
      _lbl_choosed_wr_typ_str.AutoSize = true;
      _lbl_choosed_wr_typ_str.Location = new System.Drawing.Point(161, 7);
      _lbl_choosed_wr_typ_str.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      _lbl_choosed_wr_typ_str.Name = RuntimeSupport.MainHiddenStrings.Get(61766);
      _lbl_choosed_wr_typ_str.Size = new System.Drawing.Size(65, 13);
      _lbl_choosed_wr_typ_str.TabIndex = 1;
      _lbl_choosed_wr_typ_str.Text = RuntimeSupport.MainHiddenStrings.Get(61790);

      _pb_mal_wr.Anchor = System.Windows.Forms.AnchorStyles.None;
      _pb_mal_wr.Image = Images.mal;
      _pb_mal_wr.Location = new System.Drawing.Point(85, 5);
      _pb_mal_wr.Name = RuntimeSupport.MainHiddenStrings.Get(61816);
      _pb_mal_wr.Size = new System.Drawing.Size(18, 16);
      _pb_mal_wr.TabIndex = 37;
      _pb_mal_wr.TabStop = false;

      _btn_info_wr.Anchor = System.Windows.Forms.AnchorStyles.Right;
      _btn_info_wr.Cursor = System.Windows.Forms.Cursors.Hand;
      _btn_info_wr.Image = Images.meldungen_info;
      _btn_info_wr.Location = new System.Drawing.Point(144, 4);
      _btn_info_wr.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      _btn_info_wr.Name = RuntimeSupport.MainHiddenStrings.Get(61824);
      _btn_info_wr.Size = new System.Drawing.Size(17, 18);
      _btn_info_wr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      _btn_info_wr.TabIndex = 36;
      _btn_info_wr.TabStop = false;
      _btn_info_wr.Tag = RuntimeSupport.MainHiddenStrings.Get(40936);
      _btn_info_wr.Click += new System.EventHandler(d__btn_info_wr_Click);

      _grInverter.Controls.Add(_tableLayoutPanel__Batt);
      _grInverter.Controls.Add(_TBL_MAIN);
      _grInverter.Location = new System.Drawing.Point(23, 0);
      _grInverter.Name = RuntimeSupport.MainHiddenStrings.Get(51060);
      _grInverter.Size = new System.Drawing.Size(673, 45);
      _grInverter.TabIndex = 1;
      _grInverter.TabStop = false;

      _tableLayoutPanel__Batt.ColumnCount = 4;
      _tableLayoutPanel__Batt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.07081f));
      _tableLayoutPanel__Batt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.62738f));
      _tableLayoutPanel__Batt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      _tableLayoutPanel__Batt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.3018f));
      _tableLayoutPanel__Batt.Controls.Add(_pb_mal_batt, 1, 0);
      _tableLayoutPanel__Batt.Controls.Add(_lbl_anz_batt_str, 0, 0);
      _tableLayoutPanel__Batt.Controls.Add(_btn_info_batt, 2, 0);
      _tableLayoutPanel__Batt.Controls.Add(_lbl_batt_str, 3, 0);
      _tableLayoutPanel__Batt.Location = new System.Drawing.Point(311, 10);
      _tableLayoutPanel__Batt.Name = RuntimeSupport.MainHiddenStrings.Get(61848);
      _tableLayoutPanel__Batt.RowCount = 1;
      _tableLayoutPanel__Batt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      _tableLayoutPanel__Batt.Size = new System.Drawing.Size(356, 27);
      _tableLayoutPanel__Batt.TabIndex = 1;

      _pb_mal_batt.Anchor = System.Windows.Forms.AnchorStyles.None;
      _pb_mal_batt.Image = Images.mal;
      _pb_mal_batt.Location = new System.Drawing.Point(109, 5);
      _pb_mal_batt.Name = RuntimeSupport.MainHiddenStrings.Get(61874);
      _pb_mal_batt.Size = new System.Drawing.Size(18, 16);
      _pb_mal_batt.TabIndex = 38;
      _pb_mal_batt.TabStop = false;

      _lbl_anz_batt_str.Anchor = System.Windows.Forms.AnchorStyles.Right;
      _lbl_anz_batt_str.AutoSize = true;
      _lbl_anz_batt_str.Location = new System.Drawing.Point(39, 7);
      _lbl_anz_batt_str.Name = RuntimeSupport.MainHiddenStrings.Get(61882);
      _lbl_anz_batt_str.Size = new System.Drawing.Size(38, 13);
      _lbl_anz_batt_str.TabIndex = 2;
      _lbl_anz_batt_str.Text = RuntimeSupport.MainHiddenStrings.Get(61912);

      _btn_info_batt.Anchor = System.Windows.Forms.AnchorStyles.Right;
      _btn_info_batt.Cursor = System.Windows.Forms.Cursors.Hand;
      _btn_info_batt.Image = Images.meldungen_info;
      _btn_info_batt.Location = new System.Drawing.Point(160, 4);
      _btn_info_batt.Margin = new System.Windows.Forms.Padding(0);
      _btn_info_batt.Name = RuntimeSupport.MainHiddenStrings.Get(61928);
      _btn_info_batt.Size = new System.Drawing.Size(16, 18);
      _btn_info_batt.TabIndex = 39;
      _btn_info_batt.TabStop = false;
      _btn_info_batt.Click += new System.EventHandler(d__btn_info_batt_Click);

      _lbl_batt_str.Anchor = System.Windows.Forms.AnchorStyles.Left;
      _lbl_batt_str.AutoSize = true;
      _lbl_batt_str.Location = new System.Drawing.Point(179, 7);
      _lbl_batt_str.Name = RuntimeSupport.MainHiddenStrings.Get(61960);
      _lbl_batt_str.Size = new System.Drawing.Size(58, 13);
      _lbl_batt_str.TabIndex = 3;
      _lbl_batt_str.Text = RuntimeSupport.MainHiddenStrings.Get(61986);

      _lbl_Folgestrings.AutoSize = true;
      _lbl_Folgestrings.Location = new System.Drawing.Point(702, 26);
      _lbl_Folgestrings.Name = RuntimeSupport.MainHiddenStrings.Get(62014);
      _lbl_Folgestrings.Size = new System.Drawing.Size(21, 13);
      _lbl_Folgestrings.TabIndex = 2;
      _lbl_Folgestrings.Text = RuntimeSupport.MainHiddenStrings.Get(62044);

      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(_lbl_Folgestrings);
      Controls.Add(_grInverter);
      Name = RuntimeSupport.MainHiddenStrings.Get(62054);
      Size = new System.Drawing.Size(789, 54);
      _TBL_MAIN.ResumeLayout(false);
      _TBL_MAIN.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)_pb_mal_wr).EndInit();
      ((System.ComponentModel.ISupportInitialize)_btn_info_wr).EndInit();
      _grInverter.ResumeLayout(false);
      _tableLayoutPanel__Batt.ResumeLayout(false);
      _tableLayoutPanel__Batt.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)_pb_mal_batt).EndInit();
      ((System.ComponentModel.ISupportInitialize)_btn_info_batt).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}

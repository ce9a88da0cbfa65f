/*
 * A one-row header that shows a count from an AutomaticPvSystem, tints its group box by a
 * tolerance code, and draws a quality value as a filled bar with a percentage, plus an optional
 * percentage label. The constructor builds and styles the child controls, stores the configuration
 * and tolerance code, then fills in the count and the color. Callers then use write-only
 * properties to attach handlers to the child controls and to push values, and each setter updates
 * the controls at once.
 */
namespace BravoMex.PV.Desktop.WinForms
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using QuareTix.Common;
  using QuareTix.Common.Forms;
  using BravoMex.PV.Main.ProgramManagement;
  using BravoMex.PV.Models;

  /// <summary>
  /// Headerbox für Ebenen
  /// </summary>
  public class HeaderBox : UserControl
  {
    private readonly AutomaticPvSystem _konfiguration;

    /// <summary>
    /// Tolerance code: 1 gives a yellow fill, 2 a green fill, and any other value keeps the
    /// designer colors.
    /// </summary>
    private readonly int _isInTolerance;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private AlsavexGroupBox gbx_ebene;

    private Label lbl_ebene;

    private ToolTip toolTip;

    private Label lbl_schiefzahl;

    private AlsavexPictureBox _colorStringImage;

    private PictureBox imgMessage;

    public HeaderBox(AutomaticPvSystem aKonfiguration, int isInTolerance)
    {
      this.InitializeComponent();

      // InitializeComponent must run first so that the child controls exist before they are
      // styled.
      GuiConfig.Instance.ConfigureControls(this);

      _colorStringImage.BorderStyle = AlsavexPictureBox.BorderStyles.Custom;
      _colorStringImage.BorderRadius = 0;
      _colorStringImage.SetRegion();

      this._konfiguration = aKonfiguration;
      this._isInTolerance = isInTolerance;
      // SetInitialize reads _konfiguration, so it has to run after the fields are assigned.
      this.SetInitialize();
    }

    /// <summary>
    /// Each assignment adds the handler to the group box, the count label and the control itself,
    /// so assigning twice subscribes twice.
    /// </summary>
    public EventHandler ClickEvent
    {
      set
      {
        this.gbx_ebene.Click += value;
        this.lbl_ebene.Click += value;
        this.Click += value;
      }
    }

    public EventHandler DoubleClickEvent
    {
      set
      {
        this.gbx_ebene.DoubleClick += value;
        this.lbl_ebene.DoubleClick += value;
        this.DoubleClick += value;
      }
    }

    public double Guete
    {
      set
      {
        // The configuration is stored on the icon so a handler attached through HoverEvent can
        // reach it via the sender.
        imgMessage.Tag = _konfiguration;
        this.DrawImage(value);
      }
    }

    public bool KeineGueteBerechnet
    {
      set
      {
        this.imgMessage.Visible = !value;
        _colorStringImage.Visible = !value;
      }
    }

    public MouseEventHandler HoverEvent
    {
      set { this.imgMessage.MouseClick += value; }
    }

    public bool IsRed
    {
      set
      {
        // Only true changes the style, and false leaves the current color and font unchanged.
        if (value)
        {
          this.lbl_schiefzahl.ForeColor = ProgramManagement.Gui.Colors.RedFont;
          this.lbl_schiefzahl.Font = GuiConfig.Instance.BoldFont;
        }
      }
    }

    public bool IsSchieflast
    {
      set { lbl_schiefzahl.Visible = value; }
    }

    public double Schieflast
    {
      set
      {
        // The value is expected to be a percentage already, so it is not multiplied by 100, unlike
        // the bar text in DrawImage.
        lbl_schiefzahl.Text = String.Format("{0}%", value.Round(2));
      }
    }

    private void SetInitialize()
    {
      this.lbl_ebene.Text = this._konfiguration.GesAnzahlAutomatic.ToString();

      if (this._isInTolerance == 1)
      {
        this.gbx_ebene.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
        this.gbx_ebene.BorderColor = ProgramManagement.Gui.Colors.YellowFillColor;
      }

      if (this._isInTolerance == 2)
      {
        this.gbx_ebene.BackColor = ProgramManagement.Gui.Colors.GreenFillColor; 
        this.gbx_ebene.BorderColor = ProgramManagement.Gui.Colors.GreenFillColor;
      }
    }

    /// <summary>
    /// grad is a fraction from 0 to 1. With the designer width of 100 and grad 0.5, the fill is
    /// Convert.ToInt32(0.5 * 94) = 47 px wide and the text reads "50%".
    /// </summary>
    private void DrawImage(double grad)
    {
      // A new bitmap is built on every call and replaces the previous image.
      Bitmap shadeImage = new Bitmap(_colorStringImage.Width, _colorStringImage.Height);
      using (Graphics g = Graphics.FromImage(shadeImage))
      {
        g.Clear(System.Drawing.Color.White);
        SolidBrush sbBackColor = new SolidBrush(ProgramManagement.Gui.Colors.BorderAndHeaderWiring);
        SolidBrush sbWrapColor = new SolidBrush(ProgramManagement.Gui.Colors.BordersMainMenuFonts);
        SolidBrush font = new SolidBrush(ProgramManagement.Gui.Colors.HeadersAndDiagram);
        Pen pWrap = new Pen(sbWrapColor);

        // The outline starts at x=4 and its right edge lands at Width-1, and the fill starts one
        // pixel inside it.
        g.DrawRectangle(pWrap, 4, 0, _colorStringImage.Width - 5, _colorStringImage.Height - 1);
        g.FillRectangle(sbBackColor, 5, 1, Convert.ToInt32(grad * (_colorStringImage.Width - 6)), _colorStringImage.Height - 2);
        // The text is drawn at a fixed x of 35, whatever the fill width is.
        g.DrawString(String.Format("{0:#0%}", grad), GuiConfig.Instance.SmallFont, font, 35, 1);
      }

      this._colorStringImage.Image = shadeImage;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbx_ebene = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.imgMessage = new System.Windows.Forms.PictureBox();
      this._colorStringImage = new QuareTix.Common.Forms.AlsavexPictureBox();
      this.lbl_schiefzahl = new System.Windows.Forms.Label();
      this.lbl_ebene = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.gbx_ebene.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgMessage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._colorStringImage)).BeginInit();
      this.SuspendLayout();
      // 
      // gbx_ebene
      // 
      this.gbx_ebene.Controls.Add(this.imgMessage);
      this.gbx_ebene.Controls.Add(this._colorStringImage);
      this.gbx_ebene.Controls.Add(this.lbl_schiefzahl);
      this.gbx_ebene.Controls.Add(this.lbl_ebene);
      this.gbx_ebene.Dock = System.Windows.Forms.DockStyle.Left;
      this.gbx_ebene.ForeColor = System.Drawing.SystemColors.ControlText;
      this.gbx_ebene.Location = new System.Drawing.Point(0, 0);
      this.gbx_ebene.Name = "gbx_ebene";
      this.gbx_ebene.Size = new System.Drawing.Size(436, 20);
      this.gbx_ebene.TabIndex = 3;
      this.gbx_ebene.TabStop = false;
      // 
      // imgMessage
      // 
      this.imgMessage.Cursor = System.Windows.Forms.Cursors.Hand;
      this.imgMessage.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
      this.imgMessage.Location = new System.Drawing.Point(158, -3);
      this.imgMessage.Name = "imgMessage";
      this.imgMessage.Size = new System.Drawing.Size(26, 26);
      this.imgMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.imgMessage.TabIndex = 22;
      this.imgMessage.TabStop = false;
      // 
      // _colorStringImage
      // 
      this._colorStringImage.DefaultImage = null;
      this._colorStringImage.Image = null;
      this._colorStringImage.Location = new System.Drawing.Point(180, 4);
      this._colorStringImage.Name = "_colorStringImage";
      this._colorStringImage.Size = new System.Drawing.Size(100, 13);
      this._colorStringImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._colorStringImage.TabIndex = 10;
      this._colorStringImage.TabStop = false;
      // 
      // lbl_schiefzahl
      // 
      this.lbl_schiefzahl.AutoSize = true;
      this.lbl_schiefzahl.Location = new System.Drawing.Point(330, 4);
      this.lbl_schiefzahl.Name = "lbl_schiefzahl";
      this.lbl_schiefzahl.Size = new System.Drawing.Size(19, 13);
      this.lbl_schiefzahl.TabIndex = 9;
      this.lbl_schiefzahl.Text = "0%";
      // 
      // lbl_ebene
      // 
      this.lbl_ebene.AutoSize = true;
      this.lbl_ebene.Location = new System.Drawing.Point(6, 4);
      this.lbl_ebene.Name = "lbl_ebene";
      this.lbl_ebene.Size = new System.Drawing.Size(19, 13);
      this.lbl_ebene.TabIndex = 0;
      this.lbl_ebene.Text = "-1";
      // 
      // toolTip
      // 
      this.toolTip.AutomaticDelay = 300;
      this.toolTip.AutoPopDelay = 20000;
      this.toolTip.InitialDelay = 300;
      this.toolTip.ReshowDelay = 0;
      // 
      // HeaderBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbx_ebene);
      this.Name = "HeaderBox";
      this.Size = new System.Drawing.Size(609, 20);
      this.gbx_ebene.ResumeLayout(false);
      this.gbx_ebene.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgMessage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._colorStringImage)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}

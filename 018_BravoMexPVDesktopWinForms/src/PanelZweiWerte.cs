/*
 * A single-row WinForms user control with two labeled numeric editors, each flanked by a caption
 * label and a unit label. Its public properties pass straight through to these child controls,
 * converting the editors' object-typed values and limits to double. The constructor builds the
 * controls, applies the shared GuiConfig setup, and then overwrites both captions from resources.
 * Copy builds a fresh instance and carries the captions, limits, values and units across to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms;

public class PanelZweiWerte : UserControl
{
    private IContainer components;

    private Panel pnlMain;

    private UltraNumericEditor ntxtWert2;

    private UltraNumericEditor ntxtWert1;

    private Label lblEinheit2;

    private Label lblText2;

    private Label lblEinheit1;

    private Label lblText1;

    /// <summary>
    /// Write-only: it switches both editors together. Read the second editor's state through
    /// SecondEditIsEnabled.
    /// </summary>
    public bool IsEnabled
    {
        set
		{
            ntxtWert1.Enabled = value;
            ntxtWert2.Enabled = value;
        }
    }

    public double Max1
    {
        get
        {
            return Convert.ToDouble(ntxtWert1.MaxValue);
        }
        set
        {
            ntxtWert1.MaxValue = value;
        }
    }

    public double Max2
    {
        get
        {
            return Convert.ToDouble(ntxtWert2.MaxValue);
        }
        set
        {
            ntxtWert2.MaxValue = value;
        }
    }

    public double Min1
    {
        get
        {
            return Convert.ToDouble(ntxtWert1.MinValue);
        }
        set
        {
            ntxtWert1.MinValue = value;
        }
    }

    public double Min2
    {
        get
        {
            return Convert.ToDouble(ntxtWert2.MinValue);
        }
        set
        {
            ntxtWert2.MinValue = value;
        }
    }

    public bool SecondEditIsEnabled
    {
        get
        {
            return ntxtWert2.Enabled;
        }
        set
        {
            ntxtWert2.Enabled = value;
        }
    }

    public string Text1
    {
        get
        {
            return lblText1.Text;
        }
        set
        {
            lblText1.Text = value;
        }
    }

    public string Text2
    {
        get
        {
            return lblText2.Text;
        }
        set
        {
            lblText2.Text = value;
        }
    }

    public string Unit1
    {
        get
        {
            return lblEinheit1.Text;
        }
        set
        {
            lblEinheit1.Text = value;
        }
    }

    public string Unit2
    {
        get
        {
            return lblEinheit2.Text;
        }
        set
        {
            lblEinheit2.Text = value;
        }
    }

    /// <summary>
    /// The editor's Value is an object, so it is converted to double here. InitializeComponent sets
    /// NumericType to Double for both editors.
    /// </summary>
    public double Value1
    {
        get
        {
            return Convert.ToDouble(ntxtWert1.Value);
        }
        set
        {
            ntxtWert1.Value = value;
        }
    }

    public double Value2
    {
        get
        {
            return Convert.ToDouble(ntxtWert2.Value);
        }
        set
        {
            ntxtWert2.Value = value;
        }
    }

    public PanelZweiWerte()
	{
        InitializeComponent();
        GuiConfig.Instance.ConfigureControls(this);
        // This runs after ConfigureControls, so the resource captions replace the designer texts.
        // The unit labels keep their designer defaults.
        SetResources();
    }

    private void SetResources()
    {
        lblText1.Text = Resources.RS_Einstrahlung;
        lblText2.Text = Resources.RS_Temperatur;
    }

    /// <summary>
    /// In the initializer, each Min and Max is assigned before its Value, so the new editor's
    /// limits are already in place when the value arrives. The enabled state is not copied.
    /// </summary>
    public PanelZweiWerte Copy()
	{
        return new PanelZweiWerte
        {
            Text1 = Text1,
            Min1 = Min1,
            Max1 = Max1,
            Value1 = Value1,
            Unit1 = Unit1,
            Text2 = Text2,
            Min2 = Min2,
            Max2 = Max2,
            Value2 = Value2,
            Unit2 = Unit2
        };
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // The base call disposes the child controls. The components container is disposed only on
        // explicit disposal.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both editors use the mask "nnnn.nn", which allows up to four integer digits and two
    /// decimals, so an entry such as 1000.25 fits.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlMain = new System.Windows.Forms.Panel();
        this.ntxtWert2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.ntxtWert1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.lblEinheit2 = new System.Windows.Forms.Label();
        this.lblText2 = new System.Windows.Forms.Label();
        this.lblEinheit1 = new System.Windows.Forms.Label();
        this.lblText1 = new System.Windows.Forms.Label();
        this.pnlMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ntxtWert2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ntxtWert1)).BeginInit();
        this.SuspendLayout();
        this.pnlMain.Controls.Add(this.ntxtWert2);
        this.pnlMain.Controls.Add(this.ntxtWert1);
        this.pnlMain.Controls.Add(this.lblEinheit2);
        this.pnlMain.Controls.Add(this.lblText2);
        this.pnlMain.Controls.Add(this.lblEinheit1);
        this.pnlMain.Controls.Add(this.lblText1);
        this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Size = new System.Drawing.Size(459, 24);
        this.pnlMain.TabIndex = 29;
        this.ntxtWert2.AlwaysInEditMode = true;
        this.ntxtWert2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ntxtWert2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Flat;
        this.ntxtWert2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        this.ntxtWert2.Location = new System.Drawing.Point(354, 1);
        this.ntxtWert2.MaskInput = "nnnn.nn";
        this.ntxtWert2.Name = "ntxtWert2";
        this.ntxtWert2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.ntxtWert2.PromptChar = ' ';
        this.ntxtWert2.Size = new System.Drawing.Size(55, 22);
        this.ntxtWert2.TabIndex = 33;
        this.ntxtWert2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.ntxtWert1.AlwaysInEditMode = true;
        this.ntxtWert1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ntxtWert1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Flat;
        this.ntxtWert1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        this.ntxtWert1.Location = new System.Drawing.Point(74, 1);
        this.ntxtWert1.MaskInput = "nnnn.nn";
        this.ntxtWert1.Name = "ntxtWert1";
        this.ntxtWert1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.ntxtWert1.PromptChar = ' ';
        this.ntxtWert1.Size = new System.Drawing.Size(55, 22);
        this.ntxtWert1.TabIndex = 32;
        this.ntxtWert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.lblEinheit2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblEinheit2.AutoSize = true;
        this.lblEinheit2.Location = new System.Drawing.Point(415, 5);
        this.lblEinheit2.Name = "lblEinheit2";
        this.lblEinheit2.Size = new System.Drawing.Size(18, 13);
        this.lblEinheit2.TabIndex = 31;
        this.lblEinheit2.Text = "°C";
        this.lblText2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblText2.AutoSize = true;
        this.lblText2.Location = new System.Drawing.Point(287, 5);
        this.lblText2.Name = "lblText2";
        this.lblText2.Size = new System.Drawing.Size(61, 13);
        this.lblText2.TabIndex = 30;
        this.lblText2.Text = "Temperatur";
        this.lblEinheit1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblEinheit1.AutoSize = true;
        this.lblEinheit1.Location = new System.Drawing.Point(135, 5);
        this.lblEinheit1.Name = "lblEinheit1";
        this.lblEinheit1.Size = new System.Drawing.Size(34, 13);
        this.lblEinheit1.TabIndex = 29;
        this.lblEinheit1.Text = "W/m²";
        this.lblText1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblText1.AutoSize = true;
        this.lblText1.Location = new System.Drawing.Point(3, 5);
        this.lblText1.Name = "lblText1";
        this.lblText1.Size = new System.Drawing.Size(65, 13);
        this.lblText1.TabIndex = 28;
        this.lblText1.Text = "Einstrahlung";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlMain);
        this.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.Name = "PanelZweiWerte";
        this.Size = new System.Drawing.Size(459, 24);
        this.pnlMain.ResumeLayout(false);
        this.pnlMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ntxtWert2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ntxtWert1)).EndInit();
        this.ResumeLayout(false);
    }
}

/*
 * Shows the page at a given URL inside a centered dialog whose close button closes the form.
 */
using System;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms;

public class FormUpdateInfo : Form
{
    private System.ComponentModel.IContainer components;

    private TableLayoutPanel tableLayoutPanelMain;

    private WebBrowser webBrowserUpdate;

    private Button buttonClose;

    public FormUpdateInfo(string url)
	{
		InitializeComponent();
		// A null or malformed url makes new Uri throw, so the constructor fails.
		webBrowserUpdate.Url = new Uri(url);
		// SetText must follow InitializeComponent, which sets its own button text that this
		// resource text replaces.
		SetText();
    }

    private void SetText()
    {
        buttonClose.Text = Resources.RS_Schliessen;
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateInfo));
        tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
        webBrowserUpdate = new System.Windows.Forms.WebBrowser();
        buttonClose = new System.Windows.Forms.Button();
        tableLayoutPanelMain.SuspendLayout();
        base.SuspendLayout();
        tableLayoutPanelMain.ColumnCount = 3;
        tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.459691f));
        tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95.54031f));
        tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46f));
        tableLayoutPanelMain.Controls.Add(webBrowserUpdate, 0, 0);
        tableLayoutPanelMain.Controls.Add(buttonClose, 1, 2);
        tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanelMain.Name = RuntimeSupport.DesktopHiddenStrings.Get(-890771365 ^ -890771409);
        tableLayoutPanelMain.RowCount = 3;
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.300971f));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 96.69903f));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58f));
        tableLayoutPanelMain.Size = new System.Drawing.Size(930, 574);
        tableLayoutPanelMain.TabIndex = 0;
        tableLayoutPanelMain.SetColumnSpan(webBrowserUpdate, 3);
        webBrowserUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
        webBrowserUpdate.Location = new System.Drawing.Point(3, 3);
        webBrowserUpdate.MinimumSize = new System.Drawing.Size(20, 20);
        webBrowserUpdate.Name = RuntimeSupport.DesktopHiddenStrings.Get(-469016978 >> 1 ^ -234521925);
        tableLayoutPanelMain.SetRowSpan(webBrowserUpdate, 2);
        webBrowserUpdate.Size = new System.Drawing.Size(924, 509);
        webBrowserUpdate.TabIndex = 0;
        buttonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
        buttonClose.Location = new System.Drawing.Point(408, 528);
        buttonClose.Name = RuntimeSupport.DesktopHiddenStrings.Get(-537227184 ^ -537246146);
        buttonClose.Size = new System.Drawing.Size(105, 32);
        buttonClose.TabIndex = 1;
        buttonClose.Text = RuntimeSupport.DesktopHiddenStrings.Get(787176343 ^ 787172071);
        buttonClose.UseVisualStyleBackColor = true;
        buttonClose.Click += new System.EventHandler(ButtonClose_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(930, 574);
        base.Controls.Add(tableLayoutPanelMain);
        base.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1461853825 ^ 2015820117 ^ 788803926))));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = RuntimeSupport.DesktopHiddenStrings.Get(1461853825 ^ 2015820117 ^ 788803918);
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = RuntimeSupport.DesktopHiddenStrings.Get(-212295186 << 3 ^ -1698309686);
        tableLayoutPanelMain.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}

/*
 * Shows a given control inside a form with a Close button beneath it, and sizes the form around
 * the hosted control's size. The hosted control goes into the layout's middle column of the top
 * row and fills that cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormEmptyWithCloseButton : Form
    {
        public FormEmptyWithCloseButton(string text, Control controlToHost)
        {
            InitializeComponent();
            this.Text = text;
            // The height adds 30 for the button row, so a 200×100 control gives a 240×150 form.
            this.Size = new Size(controlToHost.Size.Width + 20 + 20, controlToHost.Size.Height + 20 + 30);
            this.tlpClose.Controls.Add(controlToHost);
            this.tlpClose.SetCellPosition(controlToHost, new TableLayoutPanelCellPosition(1, 0));
            controlToHost.Dock = DockStyle.Fill;
           
            GuiConfig.Instance.ConfigureControls(this); 

            Init();
        }

        private void Init()
        {
            pTextbuttonClose.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schliessen;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

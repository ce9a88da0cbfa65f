/*
 * Builds a caption dialog with a text box at the top, an optional zoomed picture filling the
 * middle, and OK/Cancel buttons that set the form's DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	/// <summary>
	/// Asks for the caption of a diagram; with WithPicture the diagram is shown above the text box.
	/// </summary>
	public class FormBeschriftung : Form
	{
		private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Top };
		private readonly PictureBox _pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };

		public FormBeschriftung()
		{
			Text = Resources.RS_Beschriftung;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 300);
			// RightToLeft flow puts the first-added Cancel button at the right edge, with OK to
			// its left.
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			var cancel = new Button { Text = Resources.RS_Abbrechen, DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = Resources.RS_OK, DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			// Docking runs from the last-added control backward, so the buttons and the text box
			// claim their edges before the picture fills what is left.
			Controls.Add(_pictureBox);
			Controls.Add(_textBox);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public Bitmap bildVomDiagramm
		{
			// Images only arrive through this setter, so the cast holds; it returns null when no
			// image was set.
			get { return (Bitmap)_pictureBox.Image; }
			set { _pictureBox.Image = value; }
		}

		public bool WithPicture
		{
			get { return _pictureBox.Visible; }
			set { _pictureBox.Visible = value; }
		}

		public string Beschriftung
		{
			get { return _textBox.Text; }
			set { _textBox.Text = value; }
		}
	}
}

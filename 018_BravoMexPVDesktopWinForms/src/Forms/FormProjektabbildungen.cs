/*
 * Edits a list of pictures with captions: when the form is shown, the entries in AbbildungsList
 * fill the designer's picture slot and then one added block of rows each. Load and delete buttons
 * find their picture box through their Tag, and each picture box finds its caption box through its
 * own Tag. The close button rebuilds AbbildungsList from every picture box that holds an image.
 * The caller must assign AbbildungsList before the form is shown, because both the Shown handler
 * and the close handler use it.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using ProgramConfiguration = QuareTix.PV.Main.ProgramConfiguration;

#endregion



namespace BravoMex.PV.Desktop.WinForms.Forms
{
	public partial class FormProjektabbildungen : Form
	{
		#region Properties

		/// <summary>
		/// Serves as input and output: the Shown handler reads it, and OnbtnFertig_Click clears it
		/// and refills it from the controls. It must not be null while the form is open.
		/// </summary>
		public AbbildungenModel AbbildungsList;

		#endregion


		#region Constructor

		public FormProjektabbildungen()
		{
			InitializeComponent();

			// Styles the controls that exist at this point. NewPicture calls this again so that
			// controls it adds later get the same styling.
			GuiConfig.Instance.ConfigureControls(this);

			SetTexts();

			tableLayoutPanelPictures.BackColor = GuiConfig.Instance.BackGround;

			// The shared load and delete handlers cast the sender's Tag straight to
			// AlsavexPictureBox, so every such button needs its picture box stored in Tag.
			btnLaden.Tag = pictureBoxAbbildung;
			btnLoeschen.Tag = pictureBoxAbbildung;
			// OnbtnFertig_Click reads the caption through this Tag link.
			pictureBoxAbbildung.Tag = txtBeschriftung;
		}

		#endregion

		#region Private Methods

		private void SetTexts()
		{
			this.Text = Resources.RS_WeitereBilder;
			lblProjektabbildung.Text = Resources.RS_Projektabbildung;
			btnLaden.Text = Resources.RS_Laden;
			btnLoeschen.Text = Resources.RS_Loeschen;
			btnNewPic.Text = Resources.RS_WeiteresBild;
			lblBeschriftung.Text = Resources.RS_Beschriftung;
			btnFertig.Text = Resources.RS_Schliessen;
		}

		private void OnbtnNewPic_Click(object sender, EventArgs e)
		{
			NewPicture(null, String.Empty);
		}


		private void NewPicture(Image image, string text)
		{
			AlsavexPictureBox newPictureBox = new AlsavexPictureBox();

			Label lblEinBild = new Label();
			lblEinBild.Text = Resources.RS_Projektabbildung;

			Button btnNewPicLoad = new Button();
			btnNewPicLoad.Tag = newPictureBox;
			btnNewPicLoad.Click += OnbtnNewPicLoad_Click;
			btnNewPicLoad.Text = Resources.RS_Laden;
			btnNewPicLoad.Image = Images.projekt_oeffnen;

			Button btnNewPicDelete = new Button();
			btnNewPicDelete.Tag = newPictureBox;
			btnNewPicDelete.Text = Resources.RS_Loeschen;
			btnNewPicDelete.Click += OnbtnNewPicDelete_Click;
			btnNewPicDelete.Image = Images.loeschen;

			Label lblDescPicture = new Label();
			lblDescPicture.Text = Resources.RS_Beschriftung;

			AlsavexTextBox InputTextBox = new AlsavexTextBox();
			InputTextBox.Multiline = false;

			Panel panelSeparator = new Panel();
			panelSeparator.Height = 1;
			panelSeparator.BackColor = Color.DarkGray;

			// Example: the designer's table has 7 rows, so the first call raises RowCount to 15.
			// The separator goes to row 7 and the label to row 8. The picture box fills rows 9–11,
			// with Load in row 9 and Delete in row 10 of column 2. The caption label goes to row
			// 12, the text box to row 13, and row 14 stays empty.
			tableLayoutPanelPictures.RowCount += 8;
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			tableLayoutPanelPictures.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

			tableLayoutPanelPictures.Controls.Add(panelSeparator, 0, tableLayoutPanelPictures.RowCount - 8);
			tableLayoutPanelPictures.Controls.Add(lblEinBild, 0, tableLayoutPanelPictures.RowCount - 7);
			tableLayoutPanelPictures.Controls.Add(newPictureBox, 0, tableLayoutPanelPictures.RowCount - 6);
			tableLayoutPanelPictures.Controls.Add(btnNewPicLoad, 2, tableLayoutPanelPictures.RowCount - 6);
			tableLayoutPanelPictures.Controls.Add(btnNewPicDelete, 2, tableLayoutPanelPictures.RowCount - 5);
			tableLayoutPanelPictures.Controls.Add(lblDescPicture, 0, tableLayoutPanelPictures.RowCount - 3);
			tableLayoutPanelPictures.Controls.Add(InputTextBox, 0, tableLayoutPanelPictures.RowCount - 2);

			tableLayoutPanelPictures.SetColumnSpan(InputTextBox, 2);
			tableLayoutPanelPictures.SetColumnSpan(newPictureBox, 2);
			tableLayoutPanelPictures.SetColumnSpan(panelSeparator, 3);
			tableLayoutPanelPictures.SetRowSpan(newPictureBox, 3);


			// The image is null for an empty slot added with the "new picture" button.
			newPictureBox.Image = image;
			InputTextBox.Text = text;
			newPictureBox.Tag = InputTextBox;

			newPictureBox.Dock = DockStyle.Fill;
			InputTextBox.Dock = DockStyle.Fill;
			panelSeparator.Dock = DockStyle.Top;


			// Run the styling again so the controls created above are included.
			GuiConfig.Instance.ConfigureControls(this);
		}

		private void OnbtnNewPicLoad_Click(object sender, EventArgs e)
		{
			var openFileDialog =
				FileDialogFactory.GetOpenFileDialog(FileDialogFilter.AllImageFilesPlusEachFileTypeSeparately);
			// If the dialog is cancelled, the picture box keeps its current image.
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;

			var newPictureBox = (AlsavexPictureBox)((Button)sender).Tag;

			try
			{
				// The chosen file is passed with bounds of 1200 by 1200. Any exception here is
				// caught and reported to the user with the file name.
				newPictureBox.SetPictureBoxImage(ImageHelper.GetResizedImage(openFileDialog.FileName, 1200, 1200));
			}
			catch (Exception)
			{
				MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, openFileDialog.FileName));
			}
		}

		private void OnbtnNewPicDelete_Click(object sender, EventArgs e)
		{
			var pictureBox = (AlsavexPictureBox)((Button)sender).Tag;
			// Only the image is cleared. The rows and the caption stay in place, but this slot is
			// skipped when the list is saved.
			pictureBox.Image = null;
		}

		private void OnbtnFertig_Click(object sender, EventArgs e)
		{
			// Entries follow the order of tableLayoutPanelPictures.Controls. The designer's box
			// was added first there, so its picture becomes entry 0, which matches the slot the
			// Shown handler uses for index 0.
			AbbildungsList.Clear();
			// Each picture box finds its caption only through its Tag holding the text box; a box
			// whose Tag is not a AlsavexTextBox is saved without a caption.
			foreach (Control control in tableLayoutPanelPictures.Controls)
			{
				if (!(control is AlsavexPictureBox))
					continue;

				var pictureBox = control as AlsavexPictureBox;
				if (pictureBox.Image == null)
					continue;

				//dieses Bild mit zugehöriger Beschriftung als Abbildung hinzufügen
				var entry = new AbbildungsEntry();
				entry.Abbildung = pictureBox.Image;
				if (entry.Abbildung == null)
				{
					continue;
				}
				var inputTextBox = pictureBox.Tag as AlsavexTextBox;
				if (inputTextBox != null)
					entry.Beschriftung = inputTextBox.Text;
				AbbildungsList.Add(entry);
			}
		}

		private void FormProjektabbildungen_Shown(object sender, EventArgs e)
		{
			foreach (AbbildungsEntry abbildung in AbbildungsList)
			{
				if (abbildung == null || abbildung.Abbildung == null)
				{
					continue;
				}

				// IndexOf searches by equality, so entry 0 fills the designer slot and every later
				// entry gets a new block. If entry 0 has no image, the designer slot stays empty
				// and later entries still go to new blocks.
				if (AbbildungsList.IndexOf(abbildung) == 0)
				{
					pictureBoxAbbildung.Image = abbildung.Abbildung;
					txtBeschriftung.Text = abbildung.Beschriftung;
				}
				else
				{
					NewPicture(abbildung.Abbildung, abbildung.Beschriftung);
				}
			}
		}

		private void OnbtnHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void ShowHelp()
		{
			// The help button and the form's HelpRequested event both end here, and each call
			// creates a new HelpController.
			var helpController = new Main.HelpController.HelpController();
			helpController.ShowHelp(ProgramConfiguration.HelpIDs.FurtherPictures);
		}

		private void OnFormProjektabbildungen_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp();
		}

		#endregion
	}
}

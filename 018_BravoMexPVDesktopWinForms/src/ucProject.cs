/*
 * Shows and edits the project's header data and customer details on a workflow page, reading from
 * and writing to the project model held by ProjectController. The constructor builds the controls
 * and sets their captions. LoadPage copies the model values into the text boxes, binds the
 * commissioning date and shows the project image. From then on, each TextChanged handler writes
 * its box's text straight back to the model. A new image, from the file dialog or by drag and
 * drop, is copied to a fixed path, resized, stored in the model and redisplayed by LoadImage,
 * which also disposes the image it replaces.
 */
namespace BravoMex.PV.Desktop.WinForms;

using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

/// <summary>
/// Class ucProject.
/// Implements the <see cref="Page" />
/// Implements the <see cref="QuareTix.PV.Main.WorkflowManager.Page" />
/// </summary>
/// <seealso cref="Page" />
/// <seealso cref="QuareTix.PV.Main.WorkflowManager.Page" />
public class ucProject : Page
{
    #region members
    /// <summary>
    /// The logger.
    /// </summary>
    private IAlsavexLogger logger;

    /// <summary>
    /// The project information model.
    /// </summary>
    private ProjectInfoModel projectInfoModel;
	#endregion

	#region constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="ucProject"/> class.
	/// </summary>
	/// <param name="caption">The caption.</param>
	public ucProject(string caption)
		: base(caption)
	{
		// Resets this flag on the product data model every time the page is constructed, before
		// any control exists.
		ProjectController.ProjectModel.ProductDataModel.SetModuleInverterDataAfterCalculationChangedToFalse();
		
		// Must run before SetStaticText, because the labels and buttons it captions are created
		// here.
		InitializeComponent();
		SetStaticText();

		// The logger is used only when copying a project image fails.
		logger = AlsavexLoggingConfiguration.GetLogger<ucProject>();
	}

	#endregion

	#region private methods

	/// <summary>
	/// Sets the static text.
	/// </summary>
	private void SetStaticText()
	{
		// Only this button gets a tooltip; the other controls get their text set directly.
		toolTip.SetToolTip(btnAdressUebernehmen, Resources.RS_AdresseUebernehmen);

		btnImageBrowse.Text = Resources.RS_Laden;
		btnImageDelete.Text = Resources.RS_Loeschen;
		btnFurtherImages.Text = Resources.RS_WeitereBilder;

		lblCustomerAdress.Text = Resources.RS_Adresse;
		lblContact.Text = Resources.RS_AnsprechpartnerIn;
		lblUser.Text = Resources.RS_BearbeiterIn;
		lblFirstCommissioning.Text = Resources.RS_Inbetriebnahme;
		lblCustomerNumber.Text = Resources.RS_Kundennummer;
		lblMail.Text = Resources.RS_Mail;
		lblProjectImage.Text = Resources.RS_Projektabbildung;
		lblProjectDescription.Text = Resources.RS_Projektbeschreibung;
		lblOrderNumber.Text = Resources.RS_Angebotsnummer;
		lblProjectTitle.Text = Resources.RS_Projekttitel;
		lblTelefax.Text = Resources.RS_Telefax;
		lblTelephone.Text = Resources.RS_Telefon;
		lblCompany.Text = Resources.RS_Unternehmen;
		lblAdressePlant.Text = Resources.RS_AdresseDerAnlage;
		lblHeader.Text = Resources.RS_Kundendaten;
	}

    /// <summary>
    /// Gets or sets the project information model.
    /// </summary>
    /// <value>The project information model.</value>
    public ProjectInfoModel ProjectInfoModel
	{
		get
		{
			return projectInfoModel;
		}
		set
		{
			projectInfoModel = value;
		}
	}

    /// <summary>
    /// Gets the customer data.
    /// </summary>
    /// <value>The customer data.</value>
    CustomerModelData CustomerData
	{
		get
		{
			// Requires ProjectInfoModel to be assigned, which LoadInitialData does first; before
			// that, this throws a NullReferenceException.
			return ProjectInfoModel.Data.CustomerDetails.Data;
		}
	}

	#endregion

	#region Page

    /// <summary>
    /// Loads the page.
    /// </summary>
    public override void LoadPage()
	{
		base.LoadPage();
		LoadInitialData();
	}

    /// <summary>
    /// Laden der Projektdaten aus dem PV-Projektmodel in lokale Variablen
    /// und aktualisieren des GUI.
    /// </summary>
    private void LoadInitialData()
	{
		#region retrive data from PVProjectModel

		// Assigned before any text box is filled, because setting Text can raise the TextChanged
		// handlers, and they write through ProjectInfoModel.
		ProjectInfoModel = ProjectController.ProjectModel.ProjectInfoModel;
		textBoxProjectTitle.Text			= ProjectInfoModel.Data.Projekttitel.Value;
		textBoxProjectNumber.Text			= ProjectInfoModel.Data.Projektnummer.Value;
		textBoxUser.Text					= ProjectInfoModel.Data.Bearbeiterin.Value;
		// Each run of nine ']' characters in the stored description becomes a line break.
		// Regex.Replace throws if Value is null.
		textBoxProjectDescription.Text		= Regex.Replace(ProjectInfoModel.Data.Projektbeschreibung.Value, @"(\]\]\]\]\]\]\]\]\])", Environment.NewLine);
		// The plant address uses runs of three ']'. Matches are taken left to right without
		// overlap, so "A]]]]]]B" becomes A, two line breaks, then B.
		textBoxPlantAddress.Text			= Regex.Replace(ProjectInfoModel.Data.AnlagenStandort.Value, @"(\]\]\])", Environment.NewLine);

		// Binds the editor's Value to the Value property of the model's date object, so the date
		// is not copied into the editor like the text fields are.
		SetOrResetDataBinding(dateTimeEditor, new Binding("Value", ProjectInfoModel.Data.InbetriebnahmeDatum, "Value"));

		textBoxCustomerID.Text				= CustomerData.Kundennummer.Value;
		textBoxCustomerContact.Text			= CustomerData.Ansprechpartner.Value;
		textBoxCustomerCompnay.Text			= CustomerData.Unternehmen.Value;
		textBoxCustomerPhone.Text			= CustomerData.Telefon.Value;
		textBoxCustomerTelefax.Text			= CustomerData.Telefax.Value;
		textBoxCustomerMail.Text			= CustomerData.Mail.Value;
		// The customer address uses runs of seven ']'.
		textBoxCustomerAddress.Text			= Regex.Replace(CustomerData.KundenAdresse.Value, @"(\]\]\]\]\]\]\])", Environment.NewLine);
		
		#endregion

		// Runs last, so the status panel it refreshes sees all the fields already filled.
		LoadImage();
	}

	private void BtnAdressUebernehmen_Click(object sender, EventArgs e)
	{
		// Copies the stored customer address as is, without the ']' replacement. Setting Text then
		// raises TextBoxPlantAddress_TextChanged, which writes the value into AnlagenStandort.
		textBoxPlantAddress.Text = ProjectInfoModel.Data.CustomerDetails.Data.KundenAdresse.Value;
	}

	#endregion Page

	#region Bild Event

    /// <summary>
    /// Load images from dabatabse and show it in usercontol picturebox .
    /// </summary>
    private void LoadImage()
	{
		// Keeps a reference to the image being shown, so it can be disposed after it has been
		// replaced.
		Image toDispose = ucProjectImage.Image;

		Image tmp = ProjectInfoModel.Data.Projektabbildung.Value;

		// Shows the model's image instance directly. A null value clears the picture.
		ucProjectImage.ImageWithoutDisposal = tmp;
		ucProjectImage.SizeMode = PictureBoxSizeMode.Zoom;
		// Delete is only offered while an image is shown.
		btnImageDelete.Enabled = ucProjectImage.Image != null;
		this.UpdateStatusPanel();

		// Skips disposal when the model handed back the same instance, because disposing it would
		// break the picture now on display.
		if(toDispose != null && toDispose != tmp)
		{
			toDispose.Dispose();
		}
	}

    /// <summary>
    /// Handles the Click event of the btnImageBrowse control.
    /// Öffnen eine Bilddatei über einen <see cref="T:System.Windows.Forms.OpenFileDialog" />, löschen das schon vorhandene Bild 
    /// und kopieren das neugeöffnetes Bild in die Exe und setzen es in das Projektmodel.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void BtnImageBrowse_Click(object sender, EventArgs e)
	{
		// Replaces the designer-created dialog with a fresh one from the factory on every click.
		openFileDialog = QuareTix.PV.Main.GUI.FileDialogFactory.GetOpenFileDialog(QuareTix.PV.Main.GUI.FileDialogFilter.AllImageFilesPlusEachFileTypeSeparately);
		if (openFileDialog.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}

		// LoadImage afterwards shows whatever ended up in the model, including the previous image
		// if the copy or the resize failed.
		CopyImageToExeAndSetImage(openFileDialog.FileName);

		LoadImage();
	}

    /// <summary>
    /// Copies the image to exe and sets image.
    /// </summary>
    /// <param name="filename">The filename.</param>
    private void CopyImageToExeAndSetImage(string filename)
	{
		// A path that no longer exists is ignored silently: the model and the display stay as they
		// were.
		if (!File.Exists(filename))
		{
			return;
		}

		try
		{
			// Overwrites any earlier project image at the fixed path. The read-only flag is then
			// cleared, so a later overwrite or delete is not blocked.
			File.Copy(filename, ProgramManagement.Paths.ProjectImageFilePath, true);

			FileFunctions.SetReadOnly(ProgramManagement.Paths.ProjectImageFilePath, false);
		}
		catch (IOException ioException)
		{
			// Only an IOException is caught here. Execution then continues to the resize, which
			// reads whatever file is currently at the target path.
			logger.Error("The project image could not be copied.", ioException);
			MessageBox.Show(string.Format(Resources.RS_DateiGeoeffnet, filename));
		}

		try
		{
			// Loads the image, bounded to 1200 by 1200, from the copied file rather than from the
			// source. If this throws, the assignment is skipped and the model keeps its old image.
			ProjectInfoModel.Data.Projektabbildung.Value = ImageHelper.GetResizedImage(ProgramManagement.Paths.ProjectImageFilePath, 1200, 1200);
		}
		catch (Exception)
		{
			MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, filename));
		}
	}

    /// <summary>
    /// Handles the Click event of the btnImageDelete control.
    /// Löschen das Bild aus das Projektmodel.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void BtnImageDelete_Click(object sender, EventArgs e)
	{
		// The model is cleared first, so the image disappears even when no file exists.
		ProjectInfoModel.Data.Projektabbildung.Value = null;

		if (File.Exists(ProgramManagement.Paths.ProjectImageFilePath))
		{
			// The deletion happens under the autosave lock, so it cannot run while other code
			// holds that same lock.
			lock (SerializationManager.AutosaveLockObject)
			{
				File.Delete(ProgramManagement.Paths.ProjectImageFilePath);
			}
		}

		// Shows the now empty image, disables Delete and disposes the old image.
		LoadImage();
	}

	#endregion Bild Event

	#region Datum Event

	private void DateTimeEditor_ValueChanged(object sender, EventArgs e)
	{
		// Stores the date first, because the tariff update below is given the stored value.
		ProjectInfoModel.Data.InbetriebnahmeDatum.Value = dateTimeEditor.DateTime;
		// Updates the validity of the production tariffs using the economy model's flag and the
		// new commissioning date.
		ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.UpdateTariffGueltigkeit(
			ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum,
			ProjectInfoModel.Data.InbetriebnahmeDatum.Value);
		// Errors are collected after the model change, so they reflect the new date.
		ErrorController.Instance.CollectErrorsAndSend();
		UpdateStatusPanel();
	}

    #endregion Datum Event

    #region Drag & Drop

    /// <summary>
    /// Handles the DragEnter event of the PictureBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
    private void PictureBox_DragEnter(object sender, DragEventArgs e)
	{
		// Effect is only set to Copy when at least one dropped file has an extension listed in
		// AllImageFiles. Otherwise it keeps its default and the drop is refused.
		if (e.Data.GetDataPresent(DataFormats.FileDrop))
		{
			foreach (string filename in (string[])e.Data.GetData(DataFormats.FileDrop))
			{
				// GetExtension returns the extension with its dot, for example ".png". The
				// fallback keeps a null result from reaching the lookup.
				string ext = Path.GetExtension(filename) ?? "";
				if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(ext))
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
		}
	}

    /// <summary>
    /// Handles the DragDrop event of the PictureBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
    private void PictureBox_DragDrop(object sender, DragEventArgs e)
	{
		// Only the first file with a listed extension is used. If "a.txt" and "b.jpg" are dropped
		// and only ".jpg" is listed, b.jpg is loaded and every file after it is ignored.
		foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
		{
			string ext = Path.GetExtension(file) ?? "";
			if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(ext))
			{
				CopyImageToExeAndSetImage(file);
				LoadImage();
				return;
			}
		}
	}

    /// <summary>
    /// Handles the Click event of the btnFurtherImages control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void OnBild_Click(object sender, EventArgs e)
	{
		// Hands the dialog the model's own further-images object, so any changes it makes act on
		// that object.
		FormProjektabbildungen form = new FormProjektabbildungen
		{
			AbbildungsList = ProjectInfoModel.Data.AbbildungenModel
		};
		form.ShowDialog();
	}

	#endregion Drag & Drop

	#region Daten Event

	/// <summary>
	/// Title, project number, user, customer number, contact and company refresh the status panel
	/// on every keystroke. The other fields only update the model.
	/// </summary>
	private void TextBoxProjectTitle_TextChanged(object sender, EventArgs e)
	{
		ProjectInfoModel.Data.Projekttitel.Value = textBoxProjectTitle.Text;
		this.UpdateStatusPanel();
	}

	/// <summary>
	/// Stores the box's text, with its real line breaks, as it is.
	/// </summary>
	private void TextBoxPlantAddress_TextChanged(object sender, EventArgs e)
	{
		ProjectInfoModel.Data.AnlagenStandort.Value = textBoxPlantAddress.Text;
	}

	private void TextBoxProjectDescription_TextChanged(object sender, EventArgs e)
	{
		ProjectInfoModel.Data.Projektbeschreibung.Value = textBoxProjectDescription.Text;
	}

	private void TextBoxProjectNumber_TextChanged(object sender, EventArgs e)
	{
		ProjectInfoModel.Data.Projektnummer.Value = textBoxProjectNumber.Text;
		this.UpdateStatusPanel();
	}

	private void TextBoxUser_TextChanged(object sender, EventArgs e)
	{
		ProjectInfoModel.Data.Bearbeiterin.Value = textBoxUser.Text;
		this.UpdateStatusPanel();
	}

	private void TextBoxCustomerID_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Kundennummer.Value = textBoxCustomerID.Text;
		this.UpdateStatusPanel();
	}

	private void TextBoxCustomerContact_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Ansprechpartner.Value = textBoxCustomerContact.Text;
		this.UpdateStatusPanel();
	}

	private void TextBoxCustomerCompnay_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Unternehmen.Value = textBoxCustomerCompnay.Text;
		this.UpdateStatusPanel();
	}

	private void TextBoxCustomerPhone_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Telefon.Value = textBoxCustomerPhone.Text;
	}

	private void TextBoxCustomerTelefax_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Telefax.Value = textBoxCustomerTelefax.Text;
	}

	private void TextBoxCustomerMail_TextChanged(object sender, EventArgs e)
	{
		CustomerData.Mail.Value = textBoxCustomerMail.Text;
	}

	private void TextBoxCustomerAddress_TextChanged(object sender, EventArgs e)
	{
		CustomerData.KundenAdresse.Value = textBoxCustomerAddress.Text;
	}
	#endregion

	#region designer

	/// <summary>
	/// Owns the tooltip and is disposed together with this page.
	/// </summary>
	private IContainer components;
	private Label lblProjectDescription;
	private Label lblProjectTitle;
	private Label lblUser;
	private Label lblOrderNumber;
	private OpenFileDialog openFileDialog;
	private Button btnImageDelete;
	private Button btnImageBrowse;
	/// <summary>
	/// AllowDrop is enabled in the designer, which is what lets the two drag handlers fire.
	/// </summary>
	private AlsavexPictureBox ucProjectImage;
	private Label lblProjectImage;
	private Label lblAdressePlant;
	private ToolTip toolTip;
	/// <summary>
	/// Its ValueChanged handler is hooked in the designer, so the designer's preset date and the
	/// binding can both trigger the tariff update.
	/// </summary>
	private UltraDateTimeEditor dateTimeEditor;
	private Label lblFirstCommissioning;
	private TableLayoutPanel tableLayoutPanel;
	private Label lblHeader;
	private TableLayoutPanel tableLayoutPanelImageButtons;
	private Label lblCustomerNumber;
	private Label lblContact;
	private Label lblCompany;
	private Label lblTelephone;
	private Label lblTelefax;
	private Label lblMail;
	private Label lblCustomerAdress;
	private Button btnAdressUebernehmen;
	private Panel panelAdressButton;
	private Button btnFurtherImages;
	private AlsavexTextBox textBoxProjectTitle;
	private AlsavexTextBox textBoxPlantAddress;
	private AlsavexTextBox textBoxProjectDescription;
	private AlsavexTextBox textBoxProjectNumber;
	private AlsavexTextBox textBoxUser;
	private AlsavexTextBox textBoxCustomerID;
	private AlsavexTextBox textBoxCustomerContact;
	private AlsavexTextBox textBoxCustomerCompnay;
	private AlsavexTextBox textBoxCustomerPhone;
	private AlsavexTextBox textBoxCustomerTelefax;
	private AlsavexTextBox textBoxCustomerMail;
	private AlsavexTextBox textBoxCustomerAddress;

	/// <summary>
	/// Releases the used resources.
	/// </summary>
	/// <param name="disposing">true to release managed resources.</param>
	protected override void Dispose(bool disposing)
	{
		// Managed components are released only when disposing is true, not during finalization.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Initializes the controls of the page.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		openFileDialog = new OpenFileDialog();
		toolTip = new ToolTip(components);
		btnAdressUebernehmen = new Button();
		tableLayoutPanel = new TableLayoutPanel();
		lblCustomerAdress = new Label();
		lblMail = new Label();
		lblTelefax = new Label();
		lblTelephone = new Label();
		lblCompany = new Label();
		lblContact = new Label();
		lblOrderNumber = new Label();
		lblUser = new Label();
		tableLayoutPanelImageButtons = new TableLayoutPanel();
		btnImageBrowse = new Button();
		btnImageDelete = new Button();
		lblFirstCommissioning = new Label();
		dateTimeEditor = new UltraDateTimeEditor();
		lblProjectTitle = new Label();
		lblAdressePlant = new Label();
		lblHeader = new Label();
		lblCustomerNumber = new Label();
		ucProjectImage = new AlsavexPictureBox();
		lblProjectDescription = new Label();
		lblProjectImage = new Label();
		panelAdressButton = new Panel();
		btnFurtherImages = new Button();
		textBoxProjectTitle = new AlsavexTextBox();
		textBoxPlantAddress = new AlsavexTextBox();
		textBoxProjectDescription = new AlsavexTextBox();
		textBoxProjectNumber = new AlsavexTextBox();
		textBoxUser = new AlsavexTextBox();
		textBoxCustomerID = new AlsavexTextBox();
		textBoxCustomerContact = new AlsavexTextBox();
		textBoxCustomerCompnay = new AlsavexTextBox();
		textBoxCustomerPhone = new AlsavexTextBox();
		textBoxCustomerTelefax = new AlsavexTextBox();
		textBoxCustomerMail = new AlsavexTextBox();
		textBoxCustomerAddress = new AlsavexTextBox();
		tableLayoutPanel.SuspendLayout();
		tableLayoutPanelImageButtons.SuspendLayout();
		((ISupportInitialize)dateTimeEditor).BeginInit();
		((ISupportInitialize)ucProjectImage).BeginInit();
		panelAdressButton.SuspendLayout();
		SuspendLayout();
		// 
		// btnAdressUebernehmen
		// 
		btnAdressUebernehmen.Anchor = AnchorStyles.Left;
		btnAdressUebernehmen.Image = Images.datenabgleich;
		btnAdressUebernehmen.ImeMode = ImeMode.NoControl;
		btnAdressUebernehmen.Location = new Point(5, 15);
		btnAdressUebernehmen.Name = "btnAdressUebernehmen";
		btnAdressUebernehmen.Size = new Size(30, 24);
		btnAdressUebernehmen.TabIndex = 0;
		btnAdressUebernehmen.TextImageRelation = TextImageRelation.ImageBeforeText;
		btnAdressUebernehmen.UseVisualStyleBackColor = true;
		btnAdressUebernehmen.Click += new EventHandler(BtnAdressUebernehmen_Click);
		// 
		// tableLayoutPanel
		// 
		tableLayoutPanel.ColumnCount = 7;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11f));
		tableLayoutPanel.Controls.Add(lblCustomerAdress, 1, 12);
		tableLayoutPanel.Controls.Add(lblMail, 1, 11);
		tableLayoutPanel.Controls.Add(lblTelefax, 1, 10);
		tableLayoutPanel.Controls.Add(lblTelephone, 1, 9);
		tableLayoutPanel.Controls.Add(lblCompany, 1, 8);
		tableLayoutPanel.Controls.Add(lblContact, 1, 7);
		tableLayoutPanel.Controls.Add(lblOrderNumber, 1, 2);
		tableLayoutPanel.Controls.Add(lblUser, 1, 3);
		tableLayoutPanel.Controls.Add(tableLayoutPanelImageButtons, 5, 8);
		tableLayoutPanel.Controls.Add(lblFirstCommissioning, 4, 2);
		tableLayoutPanel.Controls.Add(dateTimeEditor, 5, 2);
		tableLayoutPanel.Controls.Add(lblProjectTitle, 4, 3);
		tableLayoutPanel.Controls.Add(lblAdressePlant, 4, 12);
		tableLayoutPanel.Controls.Add(lblHeader, 1, 5);
		tableLayoutPanel.Controls.Add(lblCustomerNumber, 1, 6);
		tableLayoutPanel.Controls.Add(ucProjectImage, 5, 4);
		tableLayoutPanel.Controls.Add(lblProjectDescription, 4, 10);
		tableLayoutPanel.Controls.Add(lblProjectImage, 4, 4);
		tableLayoutPanel.Controls.Add(panelAdressButton, 3, 12);
		tableLayoutPanel.Controls.Add(btnFurtherImages, 5, 9);
		tableLayoutPanel.Controls.Add(textBoxProjectTitle, 5, 3);
		tableLayoutPanel.Controls.Add(textBoxPlantAddress, 5, 12);
		tableLayoutPanel.Controls.Add(textBoxProjectDescription, 5, 10);
		tableLayoutPanel.Controls.Add(textBoxProjectNumber, 2, 2);
		tableLayoutPanel.Controls.Add(textBoxUser, 2, 3);
		tableLayoutPanel.Controls.Add(textBoxCustomerID, 2, 6);
		tableLayoutPanel.Controls.Add(textBoxCustomerContact, 2, 7);
		tableLayoutPanel.Controls.Add(textBoxCustomerCompnay, 2, 8);
		tableLayoutPanel.Controls.Add(textBoxCustomerPhone, 2, 9);
		tableLayoutPanel.Controls.Add(textBoxCustomerTelefax, 2, 10);
		tableLayoutPanel.Controls.Add(textBoxCustomerMail, 2, 11);
		tableLayoutPanel.Controls.Add(textBoxCustomerAddress, 2, 12);
		tableLayoutPanel.Dock = DockStyle.Fill;
		tableLayoutPanel.Location = new Point(0, 0);
		tableLayoutPanel.Name = "tableLayoutPanel";
		tableLayoutPanel.RowCount = 16;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 18.74545f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 81.25455f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		tableLayoutPanel.Size = new Size(1033, 667);
		tableLayoutPanel.TabIndex = 0;
		// 
		// lblCustomerAdress
		// 
		lblCustomerAdress.Anchor = AnchorStyles.Left;
		lblCustomerAdress.AutoSize = true;
		lblCustomerAdress.ImeMode = ImeMode.NoControl;
		lblCustomerAdress.Location = new Point(13, 412);
		lblCustomerAdress.Name = "lblCustomerAdress";
		lblCustomerAdress.Size = new Size(45, 13);
		lblCustomerAdress.TabIndex = 17;
		// 
		// lblMail
		// 
		lblMail.Anchor = AnchorStyles.Left;
		lblMail.AutoSize = true;
		lblMail.ImeMode = ImeMode.NoControl;
		lblMail.Location = new Point(13, 377);
		lblMail.Name = "lblMail";
		lblMail.Size = new Size(32, 13);
		lblMail.TabIndex = 15;
		// 
		// lblTelefax
		// 
		lblTelefax.Anchor = AnchorStyles.Left;
		lblTelefax.AutoSize = true;
		lblTelefax.ImeMode = ImeMode.NoControl;
		lblTelefax.Location = new Point(13, 342);
		lblTelefax.Name = "lblTelefax";
		lblTelefax.Size = new Size(42, 13);
		lblTelefax.TabIndex = 13;
		// 
		// lblTelephone
		// 
		lblTelephone.Anchor = AnchorStyles.Left;
		lblTelephone.AutoSize = true;
		lblTelephone.ImeMode = ImeMode.NoControl;
		lblTelephone.Location = new Point(13, 307);
		lblTelephone.Name = "lblTelephone";
		lblTelephone.Size = new Size(43, 13);
		lblTelephone.TabIndex = 11;
		// 
		// lblCompany
		// 
		lblCompany.Anchor = AnchorStyles.Left;
		lblCompany.AutoSize = true;
		lblCompany.ImeMode = ImeMode.NoControl;
		lblCompany.Location = new Point(13, 272);
		lblCompany.Name = "lblCompany";
		lblCompany.Size = new Size(71, 13);
		lblCompany.TabIndex = 9;
		// 
		// lblContact
		// 
		lblContact.Anchor = AnchorStyles.Left;
		lblContact.AutoSize = true;
		lblContact.ImeMode = ImeMode.NoControl;
		lblContact.Location = new Point(13, 237);
		lblContact.Name = "lblContact";
		lblContact.Size = new Size(98, 13);
		lblContact.TabIndex = 7;
		// 
		// lblOrderNumber
		// 
		lblOrderNumber.AutoSize = true;
		lblOrderNumber.Dock = DockStyle.Fill;
		lblOrderNumber.Font = new Font(Font.FontFamily, 8f);
		lblOrderNumber.ImeMode = ImeMode.NoControl;
		lblOrderNumber.Location = new Point(13, 47);
		lblOrderNumber.Margin = new Padding(3);
		lblOrderNumber.Name = "lblOrderNumber";
		lblOrderNumber.Size = new Size(114, 29);
		lblOrderNumber.TabIndex = 0;
		lblOrderNumber.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblUser
		// 
		lblUser.Dock = DockStyle.Fill;
		lblUser.Font = new Font(Font.FontFamily, 8f);
		lblUser.ImeMode = ImeMode.NoControl;
		lblUser.Location = new Point(13, 82);
		lblUser.Margin = new Padding(3);
		lblUser.Name = "lblUser";
		lblUser.Size = new Size(114, 29);
		lblUser.TabIndex = 2;
		lblUser.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// tableLayoutPanelImageButtons
		// 
		tableLayoutPanelImageButtons.ColumnCount = 2;
		tableLayoutPanelImageButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86f));
		tableLayoutPanelImageButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayoutPanelImageButtons.Controls.Add(btnImageBrowse, 0, 0);
		tableLayoutPanelImageButtons.Controls.Add(btnImageDelete, 1, 0);
		tableLayoutPanelImageButtons.Dock = DockStyle.Fill;
		tableLayoutPanelImageButtons.Location = new Point(661, 261);
		tableLayoutPanelImageButtons.Margin = new Padding(0);
		tableLayoutPanelImageButtons.Name = "tableLayoutPanelImageButtons";
		tableLayoutPanelImageButtons.RowCount = 1;
		tableLayoutPanelImageButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		tableLayoutPanelImageButtons.Size = new Size(361, 35);
		tableLayoutPanelImageButtons.TabIndex = 11;
		// 
		// btnImageBrowse
		// 
		btnImageBrowse.Image = Images.projekt_oeffnen;
		btnImageBrowse.ImeMode = ImeMode.NoControl;
		btnImageBrowse.Location = new Point(3, 3);
		btnImageBrowse.Name = "btnImageBrowse";
		btnImageBrowse.Size = new Size(80, 24);
		btnImageBrowse.TabIndex = 11;
		btnImageBrowse.TextImageRelation = TextImageRelation.ImageBeforeText;
		btnImageBrowse.UseVisualStyleBackColor = true;
		btnImageBrowse.Click += new EventHandler(BtnImageBrowse_Click);
		// 
		// btnImageDelete
		// 
		btnImageDelete.AutoSize = true;
		btnImageDelete.Image = Images.loeschen;
		btnImageDelete.ImeMode = ImeMode.NoControl;
		btnImageDelete.Location = new Point(89, 3);
		btnImageDelete.Name = "btnImageDelete";
		btnImageDelete.Size = new Size(74, 24);
		btnImageDelete.TabIndex = 12;
		btnImageDelete.TabStop = false;
		btnImageDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
		btnImageDelete.UseVisualStyleBackColor = true;
		btnImageDelete.Click += new EventHandler(BtnImageDelete_Click);
		// 
		// lblFirstCommissioning
		// 
		lblFirstCommissioning.AutoSize = true;
		lblFirstCommissioning.Dock = DockStyle.Fill;
		lblFirstCommissioning.Font = new Font(Font.FontFamily, 8f);
		lblFirstCommissioning.ImeMode = ImeMode.NoControl;
		lblFirstCommissioning.Location = new Point(544, 47);
		lblFirstCommissioning.Margin = new Padding(3);
		lblFirstCommissioning.Name = "lblFirstCommissioning";
		lblFirstCommissioning.Size = new Size(114, 29);
		lblFirstCommissioning.TabIndex = 19;
		lblFirstCommissioning.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// dateTimeEditor
		// 
		dateTimeEditor.Anchor = AnchorStyles.Left;
		dateTimeEditor.BorderStyle = UIElementBorderStyle.Rounded4;
		dateTimeEditor.DateTime = new DateTime(2021, 6, 11, 0, 0, 0, 0);
		dateTimeEditor.DisplayStyle = EmbeddableElementDisplayStyle.ScenicRibbon;
		dateTimeEditor.Location = new Point(664, 51);
		dateTimeEditor.Name = "dateTimeEditor";
		dateTimeEditor.Size = new Size(100, 21);
		dateTimeEditor.TabIndex = 9;
		dateTimeEditor.Value = new DateTime(2021, 6, 11, 0, 0, 0, 0);
		dateTimeEditor.ValueChanged += new EventHandler(DateTimeEditor_ValueChanged);
		// 
		// lblProjectTitle
		// 
		lblProjectTitle.AutoSize = true;
		lblProjectTitle.Dock = DockStyle.Fill;
		lblProjectTitle.Font = new Font(Font.FontFamily, 8f);
		lblProjectTitle.ImeMode = ImeMode.NoControl;
		lblProjectTitle.Location = new Point(544, 82);
		lblProjectTitle.Margin = new Padding(3);
		lblProjectTitle.Name = "lblProjectTitle";
		lblProjectTitle.Size = new Size(114, 29);
		lblProjectTitle.TabIndex = 21;
		lblProjectTitle.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblAdressePlant
		// 
		lblAdressePlant.AutoSize = true;
		lblAdressePlant.Dock = DockStyle.Fill;
		lblAdressePlant.Font = new Font(Font.FontFamily, 8f);
		lblAdressePlant.ImeMode = ImeMode.NoControl;
		lblAdressePlant.Location = new Point(544, 404);
		lblAdressePlant.Margin = new Padding(3);
		lblAdressePlant.Name = "lblAdressePlant";
		tableLayoutPanel.SetRowSpan(lblAdressePlant, 2);
		lblAdressePlant.Size = new Size(114, 64);
		lblAdressePlant.TabIndex = 27;
		// 
		// lblHeader
		// 
		lblHeader.AutoSize = true;
		lblHeader.ForeColor = Color.Black;
		lblHeader.ImeMode = ImeMode.NoControl;
		lblHeader.Location = new Point(13, 159);
		lblHeader.Margin = new Padding(3);
		lblHeader.Name = "lblHeader";
		lblHeader.Size = new Size(71, 13);
		lblHeader.TabIndex = 4;
		lblHeader.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblCustomerNumber
		// 
		lblCustomerNumber.Anchor = AnchorStyles.Left;
		lblCustomerNumber.AutoSize = true;
		lblCustomerNumber.ImeMode = ImeMode.NoControl;
		lblCustomerNumber.Location = new Point(13, 202);
		lblCustomerNumber.Name = "lblCustomerNumber";
		lblCustomerNumber.Size = new Size(81, 13);
		lblCustomerNumber.TabIndex = 5;
		// 
		// ucProjectImage
		// 
		ucProjectImage.AllowDrop = true;
		ucProjectImage.DefaultImage = null;
		ucProjectImage.Dock = DockStyle.Fill;
		ucProjectImage.Image = null;
		ucProjectImage.ImeMode = ImeMode.NoControl;
		ucProjectImage.Location = new Point(664, 117);
		ucProjectImage.MaximumSize = new Size(300, 0);
		ucProjectImage.Name = "ucProjectImage";
		tableLayoutPanel.SetRowSpan(ucProjectImage, 4);
		ucProjectImage.Size = new Size(300, 141);
		ucProjectImage.SizeMode = PictureBoxSizeMode.Zoom;
		ucProjectImage.TabIndex = 0;
		ucProjectImage.TabStop = false;
		ucProjectImage.DragDrop += new DragEventHandler(PictureBox_DragDrop);
		ucProjectImage.DragEnter += new DragEventHandler(PictureBox_DragEnter);
		// 
		// lblProjectDescription
		// 
		lblProjectDescription.Dock = DockStyle.Fill;
		lblProjectDescription.Font = new Font(Font.FontFamily, 8f);
		lblProjectDescription.ImeMode = ImeMode.NoControl;
		lblProjectDescription.Location = new Point(544, 334);
		lblProjectDescription.Margin = new Padding(3);
		lblProjectDescription.Name = "lblProjectDescription";
		tableLayoutPanel.SetRowSpan(lblProjectDescription, 2);
		lblProjectDescription.Size = new Size(114, 64);
		lblProjectDescription.TabIndex = 24;
		// 
		// lblProjectImage
		// 
		lblProjectImage.Dock = DockStyle.Fill;
		lblProjectImage.Font = new Font(Font.FontFamily, 8f);
		lblProjectImage.ImeMode = ImeMode.NoControl;
		lblProjectImage.Location = new Point(544, 117);
		lblProjectImage.Margin = new Padding(3);
		lblProjectImage.Name = "lblProjectImage";
		tableLayoutPanel.SetRowSpan(lblProjectImage, 2);
		lblProjectImage.Size = new Size(114, 71);
		lblProjectImage.TabIndex = 23;
		// 
		// panelAdressButton
		// 
		panelAdressButton.Controls.Add(btnAdressUebernehmen);
		panelAdressButton.Location = new Point(494, 404);
		panelAdressButton.Name = "panelAdressButton";
		tableLayoutPanel.SetRowSpan(panelAdressButton, 2);
		panelAdressButton.Size = new Size(44, 59);
		panelAdressButton.TabIndex = 26;
		// 
		// btnFurtherImages
		// 
		btnFurtherImages.Image = Images.photo;
		btnFurtherImages.ImeMode = ImeMode.NoControl;
		btnFurtherImages.Location = new Point(664, 299);
		btnFurtherImages.Name = "btnFurtherImages";
		btnFurtherImages.Size = new Size(140, 24);
		btnFurtherImages.TabIndex = 13;
		btnFurtherImages.TextImageRelation = TextImageRelation.ImageBeforeText;
		btnFurtherImages.UseVisualStyleBackColor = true;
		btnFurtherImages.Click += new EventHandler(OnBild_Click);
		// 
		// textBoxProjectTitle
		// 
		textBoxProjectTitle.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxProjectTitle.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxProjectTitle.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxProjectTitle.BorderRadius = 0;
		textBoxProjectTitle.Dock = DockStyle.Fill;
		textBoxProjectTitle.Location = new Point(664, 82);
		textBoxProjectTitle.MaximumSize = new Size(300, 50);
		textBoxProjectTitle.MaxLength = int.MaxValue;
		textBoxProjectTitle.Multiline = false;
		textBoxProjectTitle.Name = "textBoxProjectTitle";
		textBoxProjectTitle.Padding = new Padding(5);
		textBoxProjectTitle.Size = new Size(300, 29);
		textBoxProjectTitle.TabIndex = 10;
		textBoxProjectTitle.TextChanged += new EventHandler(TextBoxProjectTitle_TextChanged);
		// 
		// textBoxPlantAddress
		// 
		textBoxPlantAddress.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxPlantAddress.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxPlantAddress.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxPlantAddress.BorderRadius = 0;
		textBoxPlantAddress.Dock = DockStyle.Fill;
		textBoxPlantAddress.Location = new Point(664, 404);
		textBoxPlantAddress.MaximumSize = new Size(300, 300);
		textBoxPlantAddress.MaxLength = int.MaxValue;
		textBoxPlantAddress.Multiline = true;
		textBoxPlantAddress.Name = "textBoxPlantAddress";
		textBoxPlantAddress.Padding = new Padding(5);
		tableLayoutPanel.SetRowSpan(textBoxPlantAddress, 2);
		textBoxPlantAddress.Size = new Size(300, 64);
		textBoxPlantAddress.TabIndex = 15;
		textBoxPlantAddress.TextChanged += new EventHandler(TextBoxPlantAddress_TextChanged);
		// 
		// textBoxProjectDescription
		// 
		textBoxProjectDescription.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxProjectDescription.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxProjectDescription.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxProjectDescription.BorderRadius = 0;
		textBoxProjectDescription.Dock = DockStyle.Fill;
		textBoxProjectDescription.Location = new Point(664, 334);
		textBoxProjectDescription.MaximumSize = new Size(300, 300);
		textBoxProjectDescription.MaxLength = int.MaxValue;
		textBoxProjectDescription.Multiline = true;
		textBoxProjectDescription.Name = "textBoxProjectDescription";
		textBoxProjectDescription.Padding = new Padding(5);
		tableLayoutPanel.SetRowSpan(textBoxProjectDescription, 2);
		textBoxProjectDescription.Size = new Size(300, 64);
		textBoxProjectDescription.TabIndex = 14;
		textBoxProjectDescription.TextChanged += new EventHandler(TextBoxProjectDescription_TextChanged);
		// 
		// textBoxProjectNumber
		// 
		textBoxProjectNumber.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxProjectNumber.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxProjectNumber.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxProjectNumber.BorderRadius = 0;
		textBoxProjectNumber.Dock = DockStyle.Fill;
		textBoxProjectNumber.Location = new Point(133, 47);
		textBoxProjectNumber.MaximumSize = new Size(300, 300);
		textBoxProjectNumber.MaxLength = int.MaxValue;
		textBoxProjectNumber.Multiline = false;
		textBoxProjectNumber.Name = "textBoxProjectNumber";
		textBoxProjectNumber.Padding = new Padding(5);
		textBoxProjectNumber.Size = new Size(300, 29);
		textBoxProjectNumber.TabIndex = 0;
		textBoxProjectNumber.TextChanged += new EventHandler(TextBoxProjectNumber_TextChanged);
		// 
		// textBoxUser
		// 
		textBoxUser.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxUser.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxUser.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxUser.BorderRadius = 0;
		textBoxUser.Dock = DockStyle.Fill;
		textBoxUser.Location = new Point(133, 82);
		textBoxUser.MaximumSize = new Size(300, 300);
		textBoxUser.MaxLength = int.MaxValue;
		textBoxUser.Multiline = false;
		textBoxUser.Name = "textBoxUser";
		textBoxUser.Padding = new Padding(5);
		textBoxUser.Size = new Size(300, 29);
		textBoxUser.TabIndex = 1;
		textBoxUser.TextChanged += new EventHandler(TextBoxUser_TextChanged);
		// 
		// textBoxCustomerID
		// 
		textBoxCustomerID.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerID.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerID.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerID.BorderRadius = 0;
		textBoxCustomerID.Dock = DockStyle.Fill;
		textBoxCustomerID.Location = new Point(133, 194);
		textBoxCustomerID.MaximumSize = new Size(300, 300);
		textBoxCustomerID.MaxLength = int.MaxValue;
		textBoxCustomerID.Multiline = false;
		textBoxCustomerID.Name = "textBoxCustomerID";
		textBoxCustomerID.Padding = new Padding(5);
		textBoxCustomerID.Size = new Size(300, 29);
		textBoxCustomerID.TabIndex = 2;
		textBoxCustomerID.TextChanged += new EventHandler(TextBoxCustomerID_TextChanged);
		// 
		// textBoxCustomerContact
		// 
		textBoxCustomerContact.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerContact.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerContact.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerContact.BorderRadius = 0;
		textBoxCustomerContact.Dock = DockStyle.Fill;
		textBoxCustomerContact.Location = new Point(133, 229);
		textBoxCustomerContact.MaximumSize = new Size(300, 300);
		textBoxCustomerContact.MaxLength = int.MaxValue;
		textBoxCustomerContact.Multiline = false;
		textBoxCustomerContact.Name = "textBoxCustomerContact";
		textBoxCustomerContact.Padding = new Padding(5);
		textBoxCustomerContact.Size = new Size(300, 29);
		textBoxCustomerContact.TabIndex = 3;
		textBoxCustomerContact.TextChanged += new EventHandler(TextBoxCustomerContact_TextChanged);
		// 
		// textBoxCustomerCompnay
		// 
		textBoxCustomerCompnay.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerCompnay.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerCompnay.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerCompnay.BorderRadius = 0;
		textBoxCustomerCompnay.Dock = DockStyle.Fill;
		textBoxCustomerCompnay.Location = new Point(133, 264);
		textBoxCustomerCompnay.MaximumSize = new Size(300, 300);
		textBoxCustomerCompnay.MaxLength = int.MaxValue;
		textBoxCustomerCompnay.Multiline = false;
		textBoxCustomerCompnay.Name = "textBoxCustomerCompnay";
		textBoxCustomerCompnay.Padding = new Padding(5);
		textBoxCustomerCompnay.Size = new Size(300, 29);
		textBoxCustomerCompnay.TabIndex = 4;
		textBoxCustomerCompnay.TextChanged += new EventHandler(TextBoxCustomerCompnay_TextChanged);
		// 
		// textBoxCustomerPhone
		// 
		textBoxCustomerPhone.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerPhone.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerPhone.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerPhone.BorderRadius = 0;
		textBoxCustomerPhone.Dock = DockStyle.Fill;
		textBoxCustomerPhone.Location = new Point(133, 299);
		textBoxCustomerPhone.MaximumSize = new Size(300, 300);
		textBoxCustomerPhone.MaxLength = int.MaxValue;
		textBoxCustomerPhone.Multiline = false;
		textBoxCustomerPhone.Name = "textBoxCustomerPhone";
		textBoxCustomerPhone.Padding = new Padding(5);
		textBoxCustomerPhone.Size = new Size(300, 29);
		textBoxCustomerPhone.TabIndex = 5;
		textBoxCustomerPhone.TextChanged += new EventHandler(TextBoxCustomerPhone_TextChanged);
		// 
		// textBoxCustomerTelefax
		// 
		textBoxCustomerTelefax.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerTelefax.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerTelefax.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerTelefax.BorderRadius = 0;
		textBoxCustomerTelefax.Dock = DockStyle.Fill;
		textBoxCustomerTelefax.Location = new Point(133, 334);
		textBoxCustomerTelefax.MaximumSize = new Size(300, 300);
		textBoxCustomerTelefax.MaxLength = int.MaxValue;
		textBoxCustomerTelefax.Multiline = false;
		textBoxCustomerTelefax.Name = "textBoxCustomerTelefax";
		textBoxCustomerTelefax.Padding = new Padding(5);
		textBoxCustomerTelefax.Size = new Size(300, 29);
		textBoxCustomerTelefax.TabIndex = 6;
		textBoxCustomerTelefax.TextChanged += new EventHandler(TextBoxCustomerTelefax_TextChanged);
		// 
		// textBoxCustomerMail
		// 
		textBoxCustomerMail.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerMail.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerMail.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerMail.BorderRadius = 0;
		textBoxCustomerMail.Dock = DockStyle.Fill;
		textBoxCustomerMail.Location = new Point(133, 369);
		textBoxCustomerMail.MaximumSize = new Size(300, 300);
		textBoxCustomerMail.MaxLength = int.MaxValue;
		textBoxCustomerMail.Multiline = false;
		textBoxCustomerMail.Name = "textBoxCustomerMail";
		textBoxCustomerMail.Padding = new Padding(5);
		textBoxCustomerMail.Size = new Size(300, 29);
		textBoxCustomerMail.TabIndex = 7;
		textBoxCustomerMail.TextChanged += new EventHandler(TextBoxCustomerMail_TextChanged);
		// 
		// textBoxCustomerAddress
		// 
		textBoxCustomerAddress.BorderColor = Color.FromArgb(156, 194, 215);
		textBoxCustomerAddress.BorderColorFocused = Color.FromArgb(120, 170, 200);
		textBoxCustomerAddress.BorderColorHover = Color.FromArgb(150, 170, 200);
		textBoxCustomerAddress.BorderRadius = 0;
		textBoxCustomerAddress.Dock = DockStyle.Fill;
		textBoxCustomerAddress.Location = new Point(133, 404);
		textBoxCustomerAddress.MaximumSize = new Size(300, 300);
		textBoxCustomerAddress.MaxLength = int.MaxValue;
		textBoxCustomerAddress.Multiline = true;
		textBoxCustomerAddress.Name = "textBoxCustomerAddress";
		textBoxCustomerAddress.Padding = new Padding(5);
		tableLayoutPanel.SetRowSpan(textBoxCustomerAddress, 2);
		textBoxCustomerAddress.Size = new Size(300, 64);
		textBoxCustomerAddress.TabIndex = 8;
		textBoxCustomerAddress.TextChanged += new EventHandler(TextBoxCustomerAddress_TextChanged);
		// 
		// ucProject
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoScroll = true;
		BackColor = SystemColors.Window;
		Controls.Add(tableLayoutPanel);
		Name = "ucProject";
		Size = new Size(1033, 667);
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		tableLayoutPanelImageButtons.ResumeLayout(false);
		tableLayoutPanelImageButtons.PerformLayout();
		((ISupportInitialize)dateTimeEditor).EndInit();
		((ISupportInitialize)ucProjectImage).EndInit();
		panelAdressButton.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion

}

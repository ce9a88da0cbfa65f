/*
 * Shows and edits one project's information: the project number, editor, title, commissioning
 * date, description, plant site address, customer details and a project picture. LoadPage takes
 * the ProjectInfoModel from ProjectController and binds the editors to the Value of the matching
 * model properties. Most edits reach the model through those bindings. The handlers for the
 * project number, editor and title editors first cut the text to length and then write the value
 * explicitly. A picture, whether loaded by button or by drag and drop, is scaled down to at most
 * 1200 pixels per side and stored in the model. A changed commissioning date also updates the
 * production tariff list, then collects errors.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Helper;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.PV.Models;
using Images = QuareTix.PV.Main.Properties.Resources;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
  /// <summary>
  /// UserControl für die Projektinformationen.
  /// </summary>
  public class ucProject : Page
  {
    #region Variablendeklarationen

    /// <summary>
    /// Path of the last picture chosen or dropped. It prefills the open dialog and is set back to
    /// empty when the picture is deleted or fails to load.
    /// </summary>
    private string _fileName;

    #endregion

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ucProject" /> Klasse.
    /// </summary>
    /// <param name="caption">The caption.</param>
    public ucProject (string caption)
      : base(caption)
    {
      _fileName = string.Empty;

      InitializeComponent();

      // Must run after InitializeComponent, which assigns fixed German texts that these resource
      // strings then replace.
      SetUiText();
    }

    private void SetUiText()
    {
      toolTip.SetToolTip(btnAdresseUebernehmen, Resources.RS_AdresseUebernehmen);

      btnLoadPicture.Text = Resources.RS_Laden;
      btnDeletePicture.Text = Resources.RS_Loeschen;
      lblKundenAdresse.Text = Resources.RS_Adresse;
      lblAnsprechpartner.Text = Resources.RS_AnsprechpartnerIn;
      lblBearbeiter.Text = Resources.RS_BearbeiterIn;
      lblInbetriebnahme.Text = Resources.RS_Inbetriebnahme;
      lblKundennummer.Text = Resources.RS_Kundennummer;
      lblMail.Text = Resources.RS_Mail;
      lblProjektabbildung.Text = Resources.RS_Projektabbildung;
      lblProjektbeschreibung.Text = Resources.RS_Projektbeschreibung;
      lblProjektnummer.Text = Resources.RS_Angebotsnummer;
      lblProjekttitel.Text = Resources.RS_Projekttitel;
      lblTelefax.Text = Resources.RS_Telefax;
      lblTelefon.Text = Resources.RS_Telefon;
      lblUnternehmen.Text = Resources.RS_Unternehmen;
      lblAnlagenStandort.Text = Resources.RS_AdresseDerAnlage;
      lblKundendaten.Text = Resources.RS_Kundendaten;
    }


    /// <summary>
    /// Gets or sets the Project-Info-Model.
    /// </summary>
    public ProjectInfoModel Info { get; set; }

    /// <summary>
    /// Loads the page.
    /// </summary>
    public override void LoadPage()
    {
      base.LoadPage();

      // Bindings are built only after the base page has loaded.
      SetSpecialBindingProperties();

      SetBindingControlValues();
    }

    private void SetSpecialBindingProperties()
    {
    }

    private void SetBindingControlValues()
    {
      // Info is fetched again on every load. The click, drop and validation handlers all read Info
      // or the bindings, so they depend on LoadPage having run first.
      Info = ProjectController.ProjectModel.ProjectInfoModel;

      // These labels lose any earlier binding and are not bound again below, so they keep the
      // texts from SetUiText.
      lblProjekttitel.DataBindings.Clear();
      lblBearbeiter.DataBindings.Clear();
      lblProjektnummer.DataBindings.Clear();
      SetOrResetDataBinding(dteInbetriebnahme, new Binding("Value", Info.Data.InbetriebnahmeDatum, "Value"));
      lblProjektbeschreibung.DataBindings.Clear();
      lblProjektabbildung.DataBindings.Clear();
      lblInbetriebnahme.DataBindings.Clear();

      SetOrResetDataBinding(txtProjekttitel, new Binding("Text", Info.Data.Projekttitel, "Value"));
      SetOrResetDataBinding(txtBearbeiter, new Binding("Text", Info.Data.Bearbeiterin, "Value"));
      SetOrResetDataBinding(txtProjektnummer, new Binding("Text", Info.Data.Projektnummer, "Value"));
      SetOrResetDataBinding(txtProjektbeschreibung, new Binding("Text", Info.Data.Projektbeschreibung, "Value"));
      SetOrResetDataBinding(txtAnlagenStandort, new Binding("Text", Info.Data.AnlagenStandort, "Value"));

      // All of the customer fields below bind to the Data of this one CustomerDetails object.
      var customer = Info.Data.CustomerDetails;

      SetOrResetDataBinding(lblKundennummer, new Binding("Text", customer.Data.Kundennummer, "Value"));
      SetOrResetDataBinding(txtKundennummer, new Binding("Text", customer.Data.Kundennummer, "Value"));
      SetOrResetDataBinding(lblAnsprechpartner, new Binding("Text", customer.Data.Ansprechpartner, "Value"));
      SetOrResetDataBinding(txtAnsprechpartner, new Binding("Text", customer.Data.Ansprechpartner, "Value"));
      SetOrResetDataBinding(lblUnternehmen, new Binding("Text", customer.Data.Unternehmen, "Value"));
      SetOrResetDataBinding(txtUnternehmen, new Binding("Text", customer.Data.Unternehmen, "Value"));
      SetOrResetDataBinding(lblTelefon, new Binding("Text", customer.Data.Telefon, "Value"));
      SetOrResetDataBinding(txtTelefon, new Binding("Text", customer.Data.Telefon, "Value"));
      SetOrResetDataBinding(lblTelefax, new Binding("Text", customer.Data.Telefax, "Value"));
      SetOrResetDataBinding(txtTelefax, new Binding("Text", customer.Data.Telefax, "Value"));
      SetOrResetDataBinding(lblMail, new Binding("Text", customer.Data.Mail, "Value"));
      SetOrResetDataBinding(txtMail, new Binding("Text", customer.Data.Mail, "Value"));
      SetOrResetDataBinding(txtKundenAdresse, new Binding("Text", customer.Data.KundenAdresse, "Value"));

      // The picture is not data-bound, so it is shown from the model once the bindings are in
      // place.
      InitProjectImage();
    }

    private void btnAdresseUebernehmen_Click(object c, EventArgs e)
    {
      // Reads the address from the model, not from txtKundenAdresse. Text typed there counts only
      // after its binding has written it to the model.
      txtAnlagenStandort.Text = Info.Data.CustomerDetails.Data.KundenAdresse.Value;
    }

    /// <summary>
    /// Zeigt die Projektabbildung an.
    /// </summary>
    private void InitProjectImage()
    {
      picProjectImage.Image = Info.Data.Projektabbildung.Value;
      picProjectImage.SizeMode = PictureBoxSizeMode.Zoom;
      // Every load, drop and delete ends here, so the delete button follows whether the model
      // holds a picture.
      btnDeletePicture.Enabled = picProjectImage.Image != null;
    }

    private void btnLoadPicture_Click(object c, EventArgs e)
    {
      // Each click replaces the designer-created dialog with a new one from the factory, prefilled
      // with the previous file name.
      openFileDialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.AllImageFilesPlusEachFileTypeSeparately);
      openFileDialog.FileName = _fileName;

      openFileDialog.ShowDialog(this);

      _fileName = openFileDialog.FileName;

      // An empty or missing path skips loading. File.Exists returns false for an empty string.
      if(File.Exists(_fileName))
      {
        LoadPicture();
      }

      // Runs even when nothing was loaded, so the view matches the model.
      InitProjectImage();
    }

    private void LoadPicture()
    {
      // Any exception here, such as from a file that is not a readable image, clears the model
      // picture, reports the file name and forgets the path.
      try
      {
        Info.Data.Projektabbildung.Value = GetResizedPicture(_fileName);
      }
      catch(Exception)
      {
        Info.Data.Projektabbildung.Value = null;
        MessageBox.Show(String.Format(Resources.RS_DateiKorrupt, _fileName));
        _fileName = string.Empty;
      }
    }

    /// <summary>
    ///   Gets the picture, scaled so that its larger side is 1200 pixels if it is larger; a scaled picture is also saved in the temp directory.
    /// </summary>
    public Image GetResizedPicture (string imageFile)
    {
      // The using block releases the file that Image.FromFile keeps open, so the returned picture
      // must be an independent copy.
      using(var image = Image.FromFile(imageFile))
      {
        // Only pictures with both sides below 1200 are copied unscaled. A 1200 x 800 picture goes
        // on to scaling with a ratio of 1.0, keeps its size and is still written to the temp file.
        if(image.Width < 1200 && image.Height < 1200)
        {
          return new Bitmap(image);
        }

        int maxDim = 1200;

        // The scale factor comes from the larger side, and the other side follows it to keep the
        // aspect ratio. For example, 2400 x 1800 gives a ratio of 0.5 and a result of 1200 x 900.
        var ratio = maxDim / (double)Math.Max(image.Width, image.Height);

        // The casts truncate. For 3000 x 2001 the ratio is 0.4, which gives 1200 x 800.4, stored
        // as 1200 x 800.
        int newWidth = (int)(image.Width * ratio);
        int newHeight = (int)(image.Height * ratio);
        using(var newbit = new Bitmap(newWidth, newHeight))
        {
          using(var graph = Graphics.FromImage(newbit))
          {
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            graph.DrawImage(image, new Rectangle(0, 0, newWidth, newHeight));
          }

          // A fixed file name in the temp directory, so each scaled load overwrites the previous
          // file.
          var dir = ((IPathProperties)ProgramManagement.Paths).TempDir + @"\temp.jpg";
          newbit.Save(dir, ImageFormat.Jpeg);

          // Copied because newbit is disposed when its using block ends.
          var newImage = new Bitmap(newbit);
          return newImage;
        }
      }
    }

    private void btnDeletePicture_Click(object c, EventArgs e)
    {
      // Clears the display, the model and the remembered path before the refresh disables the
      // delete button.
      picProjectImage.Image = null;
      Info.Data.Projektabbildung.Value = null;
      _fileName = string.Empty;

      InitProjectImage();
    }

    private void dteInbetriebnahme_ValueChanged(object c, EventArgs e)
    {
      // Writes the editor's date to the model directly in addition to the binding, so the tariff
      // update below sees the new date.
      Info.Data.InbetriebnahmeDatum.Value = dteInbetriebnahme.DateTime;

      // Passes the new date to the production tariff list, together with the economy model's
      // SetTariffGueltigkeitAsInebtriebnahmeDatum setting.
      ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.UpdateTariffGueltigkeit(
        ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum
        , Info.Data.InbetriebnahmeDatum.Value);

      // Errors are collected and sent before the status panel is refreshed.
      ErrorController.Instance.CollectErrorsAndSend();

      UpdateStatusPanel();
    }

    /// <summary>
    /// Handles Validating for txtProjektnummer and txtBearbeiter. Text is cut to 50 characters, so
    /// 60 typed characters keep the first 50.
    /// </summary>
    private void ucText_Validating(object c, CancelEventArgs e)
    {
      if(!(c is UltraTextEditor))
      {
        return;
      }

      var uteText = c as UltraTextEditor;
      if(uteText.Text.Length > 50)
      {
        uteText.Text = uteText.Text.Substring(0, 50);
      }

      // Pushes the text to the model at once. This needs the Text binding created in LoadPage.
      uteText.DataBindings["Text"].WriteValue();

      UpdateStatusPanel();
    }

    /// <summary>
    /// Handles Validating for txtProjekttitel and cuts the text to 100 characters before writing it
    /// to the model.
    /// </summary>
    private void ucText_Validating_200chars(object c, CancelEventArgs e)
    {
      if(!(c is UltraTextEditor))
      {
        return;
      }

      var uteText = c as UltraTextEditor;
      if(uteText.Text.Length > 100)
      {
        uteText.Text = uteText.Text.Substring(0, 100);
      }

      uteText.DataBindings["Text"].WriteValue();

      UpdateStatusPanel();
    }

    private void picProjectImage_DragEnter(object c, DragEventArgs e)
    {
      // Sets Copy as soon as one dropped file has an image extension. Otherwise the effect stays
      // as it was and the drop is not offered.
      if(e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        foreach(string file in (string[])e.Data.GetData(DataFormats.FileDrop))
        {
          // The extension includes its dot, for example ".PNG". It is checked with
          // Contains_CaseInsensitive against FileDialogFilter.AllImageFiles.
          string extension = Path.GetExtension(file) ?? "";
          if(FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(extension))
          {
            e.Effect = DragDropEffects.Copy;
            break;
          }
        }
      }
    }

    private void picProjectImage_DragDrop(object c, DragEventArgs e)
    {
      // Only the first file with an image extension is used. The break stops at it even when it
      // does not exist.
      foreach(string file in (string[])e.Data.GetData(DataFormats.FileDrop))
      {
        string extension = Path.GetExtension(file) ?? "";

        if(FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(extension))
        {
          _fileName = file;

          // A dropped path that passes the extension check but is no existing file loads nothing,
          // and the current picture stays shown.
          if(File.Exists(_fileName))
          {
            LoadPicture();
          }

          InitProjectImage();

          break;
        }
      }
    }

    #region "--- Dispose ---"

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose (bool disposing)
    {
      // Only the components container is disposed here. The child controls are handled by the base
      // class.
      if(disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region "--- Component Designer generated code ---"
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.btnAdresseUebernehmen = new System.Windows.Forms.Button();
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.txtProjekttitel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.txtUnternehmen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblKundenAdresse = new System.Windows.Forms.Label();
      this.txtMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.txtTelefax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblMail = new System.Windows.Forms.Label();
      this.lblTelefax = new System.Windows.Forms.Label();
      this.txtTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblTelefon = new System.Windows.Forms.Label();
      this.lblUnternehmen = new System.Windows.Forms.Label();
      this.txtAnsprechpartner = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblAnsprechpartner = new System.Windows.Forms.Label();
      this.lblProjektnummer = new System.Windows.Forms.Label();
      this.txtKundennummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblBearbeiter = new System.Windows.Forms.Label();
      this.txtAnlagenStandort = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.pnlAdresseUebernehmen = new System.Windows.Forms.Panel();
      this.tlpPictureButtons = new System.Windows.Forms.TableLayoutPanel();
      this.btnLoadPicture = new System.Windows.Forms.Button();
      this.btnDeletePicture = new System.Windows.Forms.Button();
      this.txtBearbeiter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.txtProjektnummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblInbetriebnahme = new System.Windows.Forms.Label();
      this.dteInbetriebnahme = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.lblProjekttitel = new System.Windows.Forms.Label();
      this.lblAnlagenStandort = new System.Windows.Forms.Label();
      this.lblKundendaten = new System.Windows.Forms.Label();
      this.lblKundennummer = new System.Windows.Forms.Label();
      this.txtKundenAdresse = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.picProjectImage = new QuareTix.Common.Forms.AlsavexPictureBox();
      this.lblProjektbeschreibung = new System.Windows.Forms.Label();
      this.txtProjektbeschreibung = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
      this.lblProjektabbildung = new System.Windows.Forms.Label();
      this.tlpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtProjekttitel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUnternehmen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTelefax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTelefon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAnsprechpartner)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKundennummer)).BeginInit();
      this.pnlAdresseUebernehmen.SuspendLayout();
      this.tlpPictureButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtBearbeiter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProjektnummer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteInbetriebnahme)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picProjectImage)).BeginInit();
      this.SuspendLayout();
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "fud6f8088";
      // 
      // btnAdresseUebernehmen
      // 
      this.btnAdresseUebernehmen.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnAdresseUebernehmen.Image = Images.datenabgleich;
      this.btnAdresseUebernehmen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnAdresseUebernehmen.Location = new System.Drawing.Point(5, 15);
      this.btnAdresseUebernehmen.Name = "btnAdresseUebernehmen";
      this.btnAdresseUebernehmen.Size = new System.Drawing.Size(30, 24);
      this.btnAdresseUebernehmen.TabIndex = 0;
      this.btnAdresseUebernehmen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.toolTip.SetToolTip(this.btnAdresseUebernehmen, "Adresse übernehmen");
      this.btnAdresseUebernehmen.UseVisualStyleBackColor = true;
      this.btnAdresseUebernehmen.Click += new System.EventHandler(this.btnAdresseUebernehmen_Click);
      // 
      // tlpMain
      // 
      this.tlpMain.ColumnCount = 7;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tlpMain.Controls.Add(this.txtProjekttitel, 5, 3);
      this.tlpMain.Controls.Add(this.txtUnternehmen, 2, 8);
      this.tlpMain.Controls.Add(this.lblKundenAdresse, 1, 12);
      this.tlpMain.Controls.Add(this.txtMail, 2, 11);
      this.tlpMain.Controls.Add(this.txtTelefax, 2, 10);
      this.tlpMain.Controls.Add(this.lblMail, 1, 11);
      this.tlpMain.Controls.Add(this.lblTelefax, 1, 10);
      this.tlpMain.Controls.Add(this.txtTelefon, 2, 9);
      this.tlpMain.Controls.Add(this.lblTelefon, 1, 9);
      this.tlpMain.Controls.Add(this.lblUnternehmen, 1, 8);
      this.tlpMain.Controls.Add(this.txtAnsprechpartner, 2, 7);
      this.tlpMain.Controls.Add(this.lblAnsprechpartner, 1, 7);
      this.tlpMain.Controls.Add(this.lblProjektnummer, 1, 2);
      this.tlpMain.Controls.Add(this.txtKundennummer, 2, 6);
      this.tlpMain.Controls.Add(this.lblBearbeiter, 1, 3);
      this.tlpMain.Controls.Add(this.txtAnlagenStandort, 5, 12);
      this.tlpMain.Controls.Add(this.tlpPictureButtons, 5, 8);
      this.tlpMain.Controls.Add(this.txtBearbeiter, 2, 3);
      this.tlpMain.Controls.Add(this.txtProjektnummer, 2, 2);
      this.tlpMain.Controls.Add(this.lblInbetriebnahme, 4, 2);
      this.tlpMain.Controls.Add(this.dteInbetriebnahme, 5, 2);
      this.tlpMain.Controls.Add(this.lblProjekttitel, 4, 3);
      this.tlpMain.Controls.Add(this.lblAnlagenStandort, 4, 12);
      this.tlpMain.Controls.Add(this.lblKundendaten, 1, 5);
      this.tlpMain.Controls.Add(this.lblKundennummer, 1, 6);
      this.tlpMain.Controls.Add(this.txtKundenAdresse, 2, 12);
      this.tlpMain.Controls.Add(this.picProjectImage, 5, 4);
      this.tlpMain.Controls.Add(this.lblProjektbeschreibung, 4, 10);
      this.tlpMain.Controls.Add(this.txtProjektbeschreibung, 5, 10);
      this.tlpMain.Controls.Add(this.lblProjektabbildung, 4, 4);
      this.tlpMain.Controls.Add(this.pnlAdresseUebernehmen, 3, 12);
      this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMain.Location = new System.Drawing.Point(0, 0);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 16;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.74545F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.25455F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tlpMain.Size = new System.Drawing.Size(740, 431);
      this.tlpMain.TabIndex = 0;
      // 
      // txtProjekttitel
      // 
      this.txtProjekttitel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtProjekttitel.Location = new System.Drawing.Point(518, 77);
      this.txtProjekttitel.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtProjekttitel.Name = "txtProjekttitel";
      this.txtProjekttitel.Size = new System.Drawing.Size(209, 21);
      this.txtProjekttitel.TabIndex = 10;
      this.txtProjekttitel.Validating += new System.ComponentModel.CancelEventHandler(this.ucText_Validating_200chars);
      // 
      // txtUnternehmen
      // 
      this.txtUnternehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUnternehmen.Location = new System.Drawing.Point(133, 205);
      this.txtUnternehmen.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtUnternehmen.Name = "txtUnternehmen";
      this.txtUnternehmen.Size = new System.Drawing.Size(209, 21);
      this.txtUnternehmen.TabIndex = 4;
      // 
      // lblKundenAdresse
      // 
      this.lblKundenAdresse.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblKundenAdresse.AutoSize = true;
      this.lblKundenAdresse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblKundenAdresse.Location = new System.Drawing.Point(13, 329);
      this.lblKundenAdresse.Name = "lblKundenAdresse";
      this.lblKundenAdresse.Size = new System.Drawing.Size(45, 13);
      this.lblKundenAdresse.TabIndex = 17;
      this.lblKundenAdresse.Text = "Adresse";
      // 
      // txtMail
      // 
      this.txtMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMail.Location = new System.Drawing.Point(133, 295);
      this.txtMail.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtMail.Name = "txtMail";
      this.txtMail.Size = new System.Drawing.Size(209, 21);
      this.txtMail.TabIndex = 7;
      // 
      // txtTelefax
      // 
      this.txtTelefax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtTelefax.Location = new System.Drawing.Point(133, 265);
      this.txtTelefax.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtTelefax.Name = "txtTelefax";
      this.txtTelefax.Size = new System.Drawing.Size(209, 21);
      this.txtTelefax.TabIndex = 6;
      // 
      // lblMail
      // 
      this.lblMail.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblMail.AutoSize = true;
      this.lblMail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblMail.Location = new System.Drawing.Point(13, 299);
      this.lblMail.Name = "lblMail";
      this.lblMail.Size = new System.Drawing.Size(32, 13);
      this.lblMail.TabIndex = 15;
      this.lblMail.Text = "EMail";
      // 
      // lblTelefax
      // 
      this.lblTelefax.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblTelefax.AutoSize = true;
      this.lblTelefax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblTelefax.Location = new System.Drawing.Point(13, 269);
      this.lblTelefax.Name = "lblTelefax";
      this.lblTelefax.Size = new System.Drawing.Size(42, 13);
      this.lblTelefax.TabIndex = 13;
      this.lblTelefax.Text = "Telefax";
      // 
      // txtTelefon
      // 
      this.txtTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtTelefon.Location = new System.Drawing.Point(133, 235);
      this.txtTelefon.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtTelefon.Name = "txtTelefon";
      this.txtTelefon.Size = new System.Drawing.Size(209, 21);
      this.txtTelefon.TabIndex = 5;
      // 
      // lblTelefon
      // 
      this.lblTelefon.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblTelefon.AutoSize = true;
      this.lblTelefon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblTelefon.Location = new System.Drawing.Point(13, 239);
      this.lblTelefon.Name = "lblTelefon";
      this.lblTelefon.Size = new System.Drawing.Size(43, 13);
      this.lblTelefon.TabIndex = 11;
      this.lblTelefon.Text = "Telefon";
      // 
      // lblUnternehmen
      // 
      this.lblUnternehmen.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblUnternehmen.AutoSize = true;
      this.lblUnternehmen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblUnternehmen.Location = new System.Drawing.Point(13, 209);
      this.lblUnternehmen.Name = "lblUnternehmen";
      this.lblUnternehmen.Size = new System.Drawing.Size(71, 13);
      this.lblUnternehmen.TabIndex = 9;
      this.lblUnternehmen.Text = "Unternehmen";
      // 
      // txtAnsprechpartner
      // 
      this.txtAnsprechpartner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtAnsprechpartner.Location = new System.Drawing.Point(133, 175);
      this.txtAnsprechpartner.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtAnsprechpartner.Name = "txtAnsprechpartner";
      this.txtAnsprechpartner.Size = new System.Drawing.Size(209, 21);
      this.txtAnsprechpartner.TabIndex = 3;
      // 
      // lblAnsprechpartner
      // 
      this.lblAnsprechpartner.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblAnsprechpartner.AutoSize = true;
      this.lblAnsprechpartner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblAnsprechpartner.Location = new System.Drawing.Point(13, 179);
      this.lblAnsprechpartner.Name = "lblAnsprechpartner";
      this.lblAnsprechpartner.Size = new System.Drawing.Size(98, 13);
      this.lblAnsprechpartner.TabIndex = 7;
      this.lblAnsprechpartner.Text = "Ansprechpartner";
      // 
      // lblProjektnummer
      // 
      this.lblProjektnummer.AutoSize = true;
      this.lblProjektnummer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblProjektnummer.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblProjektnummer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblProjektnummer.Location = new System.Drawing.Point(13, 47);
      this.lblProjektnummer.Margin = new System.Windows.Forms.Padding(3);
      this.lblProjektnummer.Name = "lblProjektnummer";
      this.lblProjektnummer.Size = new System.Drawing.Size(114, 24);
      this.lblProjektnummer.TabIndex = 0;
      this.lblProjektnummer.Text = "Projektnummer";
      this.lblProjektnummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtKundennummer
      // 
      this.txtKundennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtKundennummer.Location = new System.Drawing.Point(133, 145);
      this.txtKundennummer.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtKundennummer.Name = "txtKundennummer";
      this.txtKundennummer.Size = new System.Drawing.Size(209, 21);
      this.txtKundennummer.TabIndex = 2;
      // 
      // lblBearbeiter
      // 
      this.lblBearbeiter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblBearbeiter.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblBearbeiter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblBearbeiter.Location = new System.Drawing.Point(13, 77);
      this.lblBearbeiter.Margin = new System.Windows.Forms.Padding(3);
      this.lblBearbeiter.Name = "lblBearbeiter";
      this.lblBearbeiter.Size = new System.Drawing.Size(114, 24);
      this.lblBearbeiter.TabIndex = 2;
      this.lblBearbeiter.Text = "Bearbeiter:in";
      this.lblBearbeiter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtAnlagenStandort
      // 
      this.txtAnlagenStandort.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAnlagenStandort.Location = new System.Drawing.Point(518, 324);
      this.txtAnlagenStandort.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtAnlagenStandort.Name = "txtAnlagenStandort";
      this.tlpMain.SetRowSpan(this.txtAnlagenStandort, 2);
      this.txtAnlagenStandort.Size = new System.Drawing.Size(209, 59);
      this.txtAnlagenStandort.TabIndex = 13;
      this.txtAnlagenStandort.Value = "";
      // 
      // pnlAdresseUebernehmen
      // 
      this.pnlAdresseUebernehmen.Controls.Add(this.btnAdresseUebernehmen);
      this.pnlAdresseUebernehmen.Location = new System.Drawing.Point(348, 324);
      this.pnlAdresseUebernehmen.Name = "pnlAdresseUebernehmen";
      this.tlpMain.SetRowSpan(this.pnlAdresseUebernehmen, 2);
      this.pnlAdresseUebernehmen.Size = new System.Drawing.Size(44, 59);
      this.pnlAdresseUebernehmen.TabIndex = 26;
      // 
      // tlpPictureButtons
      // 
      this.tlpPictureButtons.ColumnCount = 2;
      this.tlpPictureButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
      this.tlpPictureButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpPictureButtons.Controls.Add(this.btnLoadPicture, 0, 0);
      this.tlpPictureButtons.Controls.Add(this.btnDeletePicture, 1, 0);
      this.tlpPictureButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpPictureButtons.Location = new System.Drawing.Point(515, 201);
      this.tlpPictureButtons.Margin = new System.Windows.Forms.Padding(0);
      this.tlpPictureButtons.Name = "tlpPictureButtons";
      this.tlpPictureButtons.RowCount = 1;
      this.tlpPictureButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpPictureButtons.Size = new System.Drawing.Size(215, 30);
      this.tlpPictureButtons.TabIndex = 11;
      // 
      // btnLoadPicture
      // 
      this.btnLoadPicture.Image = Images.projekt_oeffnen;
      this.btnLoadPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnLoadPicture.Location = new System.Drawing.Point(3, 3);
      this.btnLoadPicture.Name = "btnLoadPicture";
      this.btnLoadPicture.Size = new System.Drawing.Size(80, 24);
      this.btnLoadPicture.TabIndex = 0;
      this.btnLoadPicture.Text = "Laden";
      this.btnLoadPicture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnLoadPicture.UseVisualStyleBackColor = true;
      this.btnLoadPicture.Click += new System.EventHandler(this.btnLoadPicture_Click);
      // 
      // btnDeletePicture
      // 
      this.btnDeletePicture.AutoSize = true;
      this.btnDeletePicture.Image = Images.loeschen;
      this.btnDeletePicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnDeletePicture.Location = new System.Drawing.Point(89, 3);
      this.btnDeletePicture.Name = "btnDeletePicture";
      this.btnDeletePicture.Size = new System.Drawing.Size(74, 24);
      this.btnDeletePicture.TabIndex = 1;
      this.btnDeletePicture.TabStop = false;
      this.btnDeletePicture.Text = "Löschen";
      this.btnDeletePicture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnDeletePicture.UseVisualStyleBackColor = true;
      this.btnDeletePicture.Click += new System.EventHandler(this.btnDeletePicture_Click);
      // 
      // txtBearbeiter
      // 
      this.txtBearbeiter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtBearbeiter.Location = new System.Drawing.Point(133, 77);
      this.txtBearbeiter.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtBearbeiter.Name = "txtBearbeiter";
      this.txtBearbeiter.Size = new System.Drawing.Size(209, 21);
      this.txtBearbeiter.TabIndex = 1;
      this.txtBearbeiter.Validating += new System.ComponentModel.CancelEventHandler(this.ucText_Validating);
      // 
      // txtProjektnummer
      // 
      this.txtProjektnummer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtProjektnummer.Location = new System.Drawing.Point(133, 47);
      this.txtProjektnummer.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtProjektnummer.Name = "txtProjektnummer";
      this.txtProjektnummer.Size = new System.Drawing.Size(209, 21);
      this.txtProjektnummer.TabIndex = 0;
      this.txtProjektnummer.Validating += new System.ComponentModel.CancelEventHandler(this.ucText_Validating);
      // 
      // lblInbetriebnahme
      // 
      this.lblInbetriebnahme.AutoSize = true;
      this.lblInbetriebnahme.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblInbetriebnahme.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblInbetriebnahme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblInbetriebnahme.Location = new System.Drawing.Point(398, 47);
      this.lblInbetriebnahme.Margin = new System.Windows.Forms.Padding(3);
      this.lblInbetriebnahme.Name = "lblInbetriebnahme";
      this.lblInbetriebnahme.Size = new System.Drawing.Size(114, 24);
      this.lblInbetriebnahme.TabIndex = 19;
      this.lblInbetriebnahme.Text = "In Betrieb ab";
      this.lblInbetriebnahme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dteInbetriebnahme
      // 
      this.dteInbetriebnahme.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.dteInbetriebnahme.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
      this.dteInbetriebnahme.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
      this.dteInbetriebnahme.Location = new System.Drawing.Point(518, 48);
      this.dteInbetriebnahme.Name = "dteInbetriebnahme";
      this.dteInbetriebnahme.Size = new System.Drawing.Size(100, 21);
      this.dteInbetriebnahme.TabIndex = 9;
      this.dteInbetriebnahme.ValueChanged += new System.EventHandler(this.dteInbetriebnahme_ValueChanged);
      // 
      // lblProjekttitel
      // 
      this.lblProjekttitel.AutoSize = true;
      this.lblProjekttitel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblProjekttitel.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblProjekttitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblProjekttitel.Location = new System.Drawing.Point(398, 77);
      this.lblProjekttitel.Margin = new System.Windows.Forms.Padding(3);
      this.lblProjekttitel.Name = "lblProjekttitel";
      this.lblProjekttitel.Size = new System.Drawing.Size(114, 24);
      this.lblProjekttitel.TabIndex = 21;
      this.lblProjekttitel.Text = "Projekttitel";
      this.lblProjekttitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAnlagenStandort
      // 
      this.lblAnlagenStandort.AutoSize = true;
      this.lblAnlagenStandort.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAnlagenStandort.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblAnlagenStandort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblAnlagenStandort.Location = new System.Drawing.Point(398, 324);
      this.lblAnlagenStandort.Margin = new System.Windows.Forms.Padding(3);
      this.lblAnlagenStandort.Name = "lblAnlagenStandort";
      this.tlpMain.SetRowSpan(this.lblAnlagenStandort, 2);
      this.lblAnlagenStandort.Size = new System.Drawing.Size(114, 59);
      this.lblAnlagenStandort.TabIndex = 27;
      this.lblAnlagenStandort.Text = "Anschrift\r\nder Anlage";
      // 
      // lblKundendaten
      // 
      this.lblKundendaten.AutoSize = true;
      this.lblKundendaten.ForeColor = System.Drawing.Color.Black;
      this.lblKundendaten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblKundendaten.Location = new System.Drawing.Point(13, 114);
      this.lblKundendaten.Margin = new System.Windows.Forms.Padding(3);
      this.lblKundendaten.Name = "lblKundendaten";
      this.lblKundendaten.Size = new System.Drawing.Size(71, 13);
      this.lblKundendaten.TabIndex = 4;
      this.lblKundendaten.Text = "Kundendaten";
      this.lblKundendaten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblKundennummer
      // 
      this.lblKundennummer.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblKundennummer.AutoSize = true;
      this.lblKundennummer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblKundennummer.Location = new System.Drawing.Point(13, 149);
      this.lblKundennummer.Name = "lblKundennummer";
      this.lblKundennummer.Size = new System.Drawing.Size(81, 13);
      this.lblKundennummer.TabIndex = 5;
      this.lblKundennummer.Text = "Kundennummer";
      // 
      // txtKundenAdresse
      // 
      this.txtKundenAdresse.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtKundenAdresse.Location = new System.Drawing.Point(133, 324);
      this.txtKundenAdresse.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtKundenAdresse.Name = "txtKundenAdresse";
      this.tlpMain.SetRowSpan(this.txtKundenAdresse, 2);
      this.txtKundenAdresse.Size = new System.Drawing.Size(209, 59);
      this.txtKundenAdresse.TabIndex = 8;
      this.txtKundenAdresse.Value = "";
      // 
      // picProjectImage
      // 
      this.picProjectImage.AllowDrop = true;
      this.picProjectImage.DefaultImage = null;
      this.picProjectImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.picProjectImage.Image = null;
      this.picProjectImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.picProjectImage.Location = new System.Drawing.Point(518, 107);
      this.picProjectImage.MaximumSize = new System.Drawing.Size(300, 0);
      this.picProjectImage.Name = "picProjectImage";
      this.tlpMain.SetRowSpan(this.picProjectImage, 4);
      this.picProjectImage.Size = new System.Drawing.Size(209, 91);
      this.picProjectImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picProjectImage.TabIndex = 0;
      this.picProjectImage.TabStop = false;
      this.picProjectImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.picProjectImage_DragDrop);
      this.picProjectImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.picProjectImage_DragEnter);
      // 
      // lblProjektbeschreibung
      // 
      this.lblProjektbeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblProjektbeschreibung.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblProjektbeschreibung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblProjektbeschreibung.Location = new System.Drawing.Point(398, 264);
      this.lblProjektbeschreibung.Margin = new System.Windows.Forms.Padding(3);
      this.lblProjektbeschreibung.Name = "lblProjektbeschreibung";
      this.tlpMain.SetRowSpan(this.lblProjektbeschreibung, 2);
      this.lblProjektbeschreibung.Size = new System.Drawing.Size(114, 54);
      this.lblProjektbeschreibung.TabIndex = 24;
      this.lblProjektbeschreibung.Text = "Projekt-\r\nbeschreibung";
      // 
      // txtProjektbeschreibung
      // 
      this.txtProjektbeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtProjektbeschreibung.Location = new System.Drawing.Point(518, 264);
      this.txtProjektbeschreibung.MaximumSize = new System.Drawing.Size(300, 0);
      this.txtProjektbeschreibung.Name = "txtProjektbeschreibung";
      this.tlpMain.SetRowSpan(this.txtProjektbeschreibung, 2);
      this.txtProjektbeschreibung.Size = new System.Drawing.Size(209, 54);
      this.txtProjektbeschreibung.TabIndex = 12;
      this.txtProjektbeschreibung.Value = "";
      // 
      // lblProjektabbildung
      // 
      this.lblProjektabbildung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblProjektabbildung.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.lblProjektabbildung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblProjektabbildung.Location = new System.Drawing.Point(398, 107);
      this.lblProjektabbildung.Margin = new System.Windows.Forms.Padding(3);
      this.lblProjektabbildung.Name = "lblProjektabbildung";
      this.tlpMain.SetRowSpan(this.lblProjektabbildung, 2);
      this.lblProjektabbildung.Size = new System.Drawing.Size(114, 31);
      this.lblProjektabbildung.TabIndex = 23;
      this.lblProjektabbildung.Text = "Projektabbildung";
      // 
      // ucProject
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.tlpMain);
      this.Name = "ucProject";
      this.Size = new System.Drawing.Size(740, 431);
      this.Tag = "Quote";
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtProjekttitel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUnternehmen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTelefax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTelefon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAnsprechpartner)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKundennummer)).EndInit();
      this.pnlAdresseUebernehmen.ResumeLayout(false);
      this.tlpPictureButtons.ResumeLayout(false);
      this.tlpPictureButtons.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtBearbeiter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProjektnummer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteInbetriebnahme)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picProjectImage)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region "--- Commonly used ---"

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Label lblProjektbeschreibung;
    private UltraTextEditor txtBearbeiter;
    private Label lblProjekttitel;
    private Label lblBearbeiter;
    private UltraTextEditor txtProjektnummer;
    private UltraTextEditor txtProjekttitel;
    private Label lblProjektnummer;
    /// <summary>
    /// Assigned anew in btnLoadPicture_Click on every click.
    /// </summary>
    private OpenFileDialog openFileDialog;
    private Button btnDeletePicture;
    private Button btnLoadPicture;
    private AlsavexPictureBox picProjectImage;
    private Label lblProjektabbildung;
    private Label lblAnlagenStandort;
    private ToolTip toolTip;
    private UltraDateTimeEditor dteInbetriebnahme;
    private Label lblInbetriebnahme;
    private TableLayoutPanel tlpMain;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtProjektbeschreibung;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtAnlagenStandort;
    private Label lblKundendaten;
    private TableLayoutPanel tlpPictureButtons;
    private Label lblKundennummer;
    private UltraTextEditor txtKundennummer;
    private Label lblAnsprechpartner;
    private UltraTextEditor txtAnsprechpartner;
    private Label lblUnternehmen;
    private UltraTextEditor txtUnternehmen;
    private Label lblTelefon;
    private UltraTextEditor txtTelefon;
    private Label lblTelefax;
    private UltraTextEditor txtTelefax;
    private Label lblMail;
    private UltraTextEditor txtMail;
    private Label lblKundenAdresse;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtKundenAdresse;
    private Button btnAdresseUebernehmen;
    private System.Windows.Forms.Panel pnlAdresseUebernehmen;
    #endregion
  }
}

/*
 * Lets the user edit a plan document's page properties (paper format, orientation, fit option,
 * colour flags and legend colour) in a Windows Forms dialog backed by a
 * DocumentPropertiesPresenter built from the passed settings. The constructor builds the controls
 * and event wiring, sets captions, then fills every field from the presenter. After that, each
 * control's handler writes its new value straight into the presenter. The m_bInitializing flag is
 * shared state that stops the colour checkboxes from writing back while they are being loaded. The
 * presenter's Save is called only from the OK handler, so edits made before Cancel are not saved
 * by this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI
{
    public class DocumentPropertiesView : Form
    {
        /// <summary>
        /// Holds the edited values between the control handlers and Save; it is created in the
        /// constructor after InitializeComponent has already wired the handlers.
        /// </summary>
        private DocumentPropertiesPresenter m_presenter = null;
        /// <summary>
        /// True only while the constructor loads values into controls; only OnColorOptionChanged
        /// reads it.
        /// </summary>
        private bool m_bInitializing = false;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlButtons;
        private Button btnCancel;
        private Button btnOK;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpGroups;
        private RadioButton rbLandscape;
        private RadioButton rbPortrait;
        private TableLayoutPanel tlpOrientation;
        private Panel pnlOrientationImages;
        private Panel pnlOrientationOptions;
        private PictureBox picPortrait;
        private PictureBox picLandscape;
        private ComboBox cmbFitOption;
        private AlsavexGroupBox gbPageSize;
        private ListBox lstPageFormats;
        private AlsavexGroupBox gbPageScaling;
        private AlsavexGroupBox gbPageAlignment;
        private AlsavexGroupBox gbColorOptions;
        private Button btnHelp;
        private TableLayoutPanel tlpColorOptions;
        private Label lAccent3;
        private Label lAccent1;
        private PictureBox picLegendColor;
        private TableLayoutPanel tlpColorCheckBoxes;
        private CheckBox chbBackgroundColorful;
        private CheckBox chbContourColorful;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DocumentPropertiesView(ISchaltplanConfig settings)
        {
            // Must run first: it creates every control and attaches the event handlers that the
            // following steps depend on.
            InitializeComponent();

            // Runs after InitializeComponent so these localized captions replace the English
            // defaults the designer code assigns.
            InitializeStrings();

            GuiConfig.Instance.ConfigureControls(this);

            // Set before any step that changes the colour checkboxes, because setting Checked
            // raises CheckedChanged.
            m_bInitializing = true;

            m_presenter = new DocumentPropertiesPresenter(settings);

            this.CancelButton = btnCancel;
            this.AcceptButton = btnOK;

            // The picture box has no image and acts as a colour swatch; the 3D border keeps it
            // visible against the white layout.
            picLegendColor.BorderStyle = BorderStyle.Fixed3D;
            picLegendColor.BackColor = m_presenter.LegendColor;

            LoadImages();

            PreparePaperFormatField();
            PrepareFitOptionField();
            PrepareOptionFields();

            InitializeColorOptions();

            m_bInitializing = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeColorOptions()
        {
            // Each assignment raises CheckedChanged. Without the m_bInitializing guard, a stored
            // Background|Contour would first be written back as Background alone, because the
            // contour box is still unchecked at that moment.
            chbBackgroundColorful.Checked = m_presenter.ColorOption.HasFlag(ColorOption.Background);
            chbContourColorful.Checked = m_presenter.ColorOption.HasFlag(ColorOption.Contour);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeStrings()
        {
            this.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_PlanEigenschaften;
            gbColorOptions.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Farboptionen;
            gbPageScaling.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Skalierungsoptionen;
            gbPageAlignment.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ausrichtung;
            gbPageSize.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Seitenformat;
            rbLandscape.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Querformat;
            rbPortrait.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hochformat;
            btnOK.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            btnCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
            lAccent1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Legende;
            lAccent3.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schaltplan;
            chbBackgroundColorful.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_HintergrundFarbig;
            chbContourColorful.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_KabelFarbig;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadImages()
        {
            picLandscape.Image = Images.pageLandscape;
            picLandscape.SizeMode = PictureBoxSizeMode.Zoom;

            picPortrait.Image = Images.pagePortrait;
            picPortrait.SizeMode = PictureBoxSizeMode.Zoom;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PreparePaperFormatField()
        {
            lstPageFormats.SelectionMode = SelectionMode.One;
            lstPageFormats.BorderStyle = BorderStyle.Fixed3D;

            lstPageFormats.BeginUpdate();

            // nameof only yields the strings "Value" and "Key", so the int/string type arguments
            // here do not have to match the real element type of PaperFormats.
            lstPageFormats.DisplayMember = nameof(KeyValuePair<int, string>.Value);
            lstPageFormats.ValueMember = nameof(KeyValuePair<int, string>.Key);
            // Wrapping the presenter's collection in a BindingSource lets the list bind to it. The
            // selection handler is not gated by m_bInitializing, so any selection change made
            // while binding is passed on to the presenter.
            lstPageFormats.DataSource = new BindingSource(m_presenter.PaperFormats, null);

            lstPageFormats.EndUpdate();

            // Runs after the data source is bound so the stored format ends up selected. Its value
            // must match a Key in PaperFormats for a match to be found.
            lstPageFormats.SelectedValue = m_presenter.Settings.PageProperties.PaperFormat;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrepareFitOptionField()
        {
            cmbFitOption.DisplayMember = nameof(KeyValuePair<int, string>.Value);
            cmbFitOption.ValueMember = nameof(KeyValuePair<int, string>.Key);
            cmbFitOption.DataSource = new BindingSource(m_presenter.FitOptions, null);
            cmbFitOption.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList, set just above, limits input to the bound entries. This assignment
            // then selects the one whose Key equals the stored fit option.
            cmbFitOption.SelectedValue = m_presenter.Settings.FitOption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrepareOptionFields()
        {
            rbLandscape.Checked = m_presenter.IsLandscape;
            // Portrait is set as the inverse so exactly one button is checked. Only rbLandscape
            // has a handler, and it fires on either change, since the two buttons share a panel
            // and uncheck each other.
            rbPortrait.Checked = !rbLandscape.Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpClick()
        {
            HelpController htmlHelpViewer = new HelpController();
            htmlHelpViewer.ShowHelp(HelpIDs.Plans_CircutDiagram);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnColorOptionChanged()
        {
            if (m_bInitializing)
            {
                return;
            }

            // Builds a flag set from both boxes. Contour only gives Contour, both give
            // Contour|Background, and neither leaves 0, which is stored as ColorOption.NoColors
            // rather than as a raw zero.
            ColorOption option = 0;

            if (chbContourColorful.Checked)
            {
                option |= ColorOption.Contour;
            }

            if (chbBackgroundColorful.Checked)
            {
                option |= ColorOption.Background;
            }

            if (option == 0)
            {
                m_presenter.ColorOption = ColorOption.NoColors;
            }
            else
            {
                m_presenter.ColorOption = option;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PaperFormatField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast assumes the bound Key values are PaperFormat values.
            m_presenter.PaperFormat = (PaperFormat) lstPageFormats.SelectedValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrientationField_CheckedChanged(object sender, EventArgs e)
        {
            // Only the landscape state is sent. Checking portrait unchecks landscape, which raises
            // this same handler with false.
            m_presenter.IsLandscape = rbLandscape.Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Save, and Save runs before Close. The caller therefore
            // sees OK only on the path where Save was called.
            DialogResult = DialogResult.OK;
            m_presenter.Save();
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets btnCancel.DialogResult, and the constructor makes it the
            // form's CancelButton, so Escape takes this path as well.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the Key from the selected item itself, which requires FitOptions to contain
            // KeyValuePair<FitOption, string> entries, or the cast throws.
            m_presenter.FitOption = ((KeyValuePair<FitOption, string>) cmbFitOption.SelectedItem).Key;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DocumentPropertiesView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OnHelpClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picLegendColor_Click(object sender, EventArgs e)
        {
            // The presenter and the swatch change only when the dialog returns OK. The swatch
            // colour is read back from the presenter, so it shows whatever value the presenter
            // kept.
            ColorDialog colorDialog = new ColorDialog();

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                m_presenter.LegendColor = colorDialog.Color;
                picLegendColor.BackColor = m_presenter.LegendColor;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picLegendColor_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor marks the swatch as clickable while the pointer is over it.
            picLegendColor.Cursor = Cursors.Hand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picLegendColor_MouseLeave(object sender, EventArgs e)
        {
            picLegendColor.Cursor = Cursors.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chbBackgroundColorful_CheckedChanged(object sender, EventArgs e)
        {
            OnColorOptionChanged();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chbContourColorful_CheckedChanged(object sender, EventArgs e)
        {
            OnColorOptionChanged();
        }

        /// <summary>
        /// tlpMain stacks the groups (filling the space) above a 36-pixel button row. tlpGroups
        /// gives the page format list the leftover height, orientation 243 pixels and scaling 60
        /// pixels, and auto-sizes the colour group. Handlers attached here fire during the
        /// constructor's later loading steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.pnlButtons = new Panel();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.tlpMain = new TableLayoutPanel();
            this.tlpGroups = new TableLayoutPanel();
            this.gbPageSize = new AlsavexGroupBox();
            this.lstPageFormats = new ListBox();
            this.gbPageAlignment = new AlsavexGroupBox();
            this.tlpOrientation = new TableLayoutPanel();
            this.pnlOrientationImages = new Panel();
            this.picPortrait = new PictureBox();
            this.picLandscape = new PictureBox();
            this.pnlOrientationOptions = new Panel();
            this.rbPortrait = new RadioButton();
            this.rbLandscape = new RadioButton();
            this.gbPageScaling = new AlsavexGroupBox();
            this.cmbFitOption = new ComboBox();
            this.gbColorOptions = new AlsavexGroupBox();
            this.tlpColorOptions = new TableLayoutPanel();
            this.lAccent3 = new Label();
            this.lAccent1 = new Label();
            this.picLegendColor = new PictureBox();
            this.tlpColorCheckBoxes = new TableLayoutPanel();
            this.chbBackgroundColorful = new CheckBox();
            this.chbContourColorful = new CheckBox();
            this.pnlButtons.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpGroups.SuspendLayout();
            this.gbPageSize.SuspendLayout();
            this.gbPageAlignment.SuspendLayout();
            this.tlpOrientation.SuspendLayout();
            this.pnlOrientationImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPortrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLandscape)).BeginInit();
            this.pnlOrientationOptions.SuspendLayout();
            this.gbPageScaling.SuspendLayout();
            this.gbColorOptions.SuspendLayout();
            this.tlpColorOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLegendColor)).BeginInit();
            this.tlpColorCheckBoxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnHelp);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Location = new Point(3, 578);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(399, 30);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Right;
            this.btnHelp.FlatStyle = FlatStyle.System;
            this.btnHelp.Image = Images.help;
            this.btnHelp.ImeMode = ImeMode.NoControl;
            this.btnHelp.Location = new Point(194, 4);
            this.btnHelp.Margin = new Padding(4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(30, 25);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.TabStop = false;
            this.btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(316, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Right;
            this.btnOK.FlatStyle = FlatStyle.System;
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new Point(231, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = Color.White;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlButtons, 0, 1);
            this.tlpMain.Controls.Add(this.tlpGroups, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(405, 611);
            this.tlpMain.TabIndex = 3;
            // 
            // tlpGroups
            // 
            this.tlpGroups.ColumnCount = 1;
            this.tlpGroups.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpGroups.Controls.Add(this.gbPageSize, 0, 0);
            this.tlpGroups.Controls.Add(this.gbPageAlignment, 0, 1);
            this.tlpGroups.Controls.Add(this.gbPageScaling, 0, 2);
            this.tlpGroups.Controls.Add(this.gbColorOptions, 0, 3);
            this.tlpGroups.Dock = DockStyle.Fill;
            this.tlpGroups.Location = new Point(3, 3);
            this.tlpGroups.Name = "tlpGroups";
            this.tlpGroups.RowCount = 4;
            this.tlpGroups.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGroups.RowStyles.Add(new RowStyle(SizeType.Absolute, 243F));
            this.tlpGroups.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpGroups.RowStyles.Add(new RowStyle());
            this.tlpGroups.Size = new Size(399, 569);
            this.tlpGroups.TabIndex = 2;
            // 
            // gbPageSize
            // 
            this.gbPageSize.Controls.Add(this.lstPageFormats);
            this.gbPageSize.Dock = DockStyle.Fill;
            this.gbPageSize.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbPageSize.Location = new Point(3, 3);
            this.gbPageSize.Name = "gbPageSize";
            this.gbPageSize.Size = new Size(393, 143);
            this.gbPageSize.TabIndex = 6;
            this.gbPageSize.TabStop = false;
            this.gbPageSize.Text = "Page format";
            // 
            // lstPageFormats
            // 
            this.lstPageFormats.Dock = DockStyle.Fill;
            this.lstPageFormats.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstPageFormats.FormattingEnabled = true;
            this.lstPageFormats.Location = new Point(3, 16);
            this.lstPageFormats.Name = "lstPageFormats";
            this.lstPageFormats.Size = new Size(387, 124);
            this.lstPageFormats.TabIndex = 0;
            this.lstPageFormats.SelectedIndexChanged += new EventHandler(this.PaperFormatField_SelectedIndexChanged);
            // 
            // gbPageAlignment
            // 
            this.gbPageAlignment.Controls.Add(this.tlpOrientation);
            this.gbPageAlignment.Dock = DockStyle.Fill;
            this.gbPageAlignment.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbPageAlignment.Location = new Point(3, 152);
            this.gbPageAlignment.Name = "gbPageAlignment";
            this.gbPageAlignment.Size = new Size(393, 237);
            this.gbPageAlignment.TabIndex = 4;
            this.gbPageAlignment.TabStop = false;
            this.gbPageAlignment.Text = "Orientation";
            // 
            // tlpOrientation
            // 
            this.tlpOrientation.ColumnCount = 2;
            this.tlpOrientation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 139F));
            this.tlpOrientation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpOrientation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpOrientation.Controls.Add(this.pnlOrientationImages, 0, 0);
            this.tlpOrientation.Controls.Add(this.pnlOrientationOptions, 1, 0);
            this.tlpOrientation.Dock = DockStyle.Fill;
            this.tlpOrientation.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tlpOrientation.Location = new Point(3, 16);
            this.tlpOrientation.Name = "tlpOrientation";
            this.tlpOrientation.RowCount = 1;
            this.tlpOrientation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpOrientation.Size = new Size(387, 218);
            this.tlpOrientation.TabIndex = 0;
            // 
            // pnlOrientationImages
            // 
            this.pnlOrientationImages.Controls.Add(this.picPortrait);
            this.pnlOrientationImages.Controls.Add(this.picLandscape);
            this.pnlOrientationImages.Dock = DockStyle.Fill;
            this.pnlOrientationImages.Location = new Point(3, 3);
            this.pnlOrientationImages.Name = "pnlOrientationImages";
            this.pnlOrientationImages.Size = new Size(133, 212);
            this.pnlOrientationImages.TabIndex = 0;
            // 
            // picPortrait
            // 
            this.picPortrait.Location = new Point(5, 109);
            this.picPortrait.Name = "picPortrait";
            this.picPortrait.Size = new Size(100, 100);
            this.picPortrait.TabIndex = 1;
            this.picPortrait.TabStop = false;
            // 
            // picLandscape
            // 
            this.picLandscape.Location = new Point(5, 3);
            this.picLandscape.Name = "picLandscape";
            this.picLandscape.Size = new Size(100, 100);
            this.picLandscape.TabIndex = 0;
            this.picLandscape.TabStop = false;
            // 
            // pnlOrientationOptions
            // 
            this.pnlOrientationOptions.Controls.Add(this.rbPortrait);
            this.pnlOrientationOptions.Controls.Add(this.rbLandscape);
            this.pnlOrientationOptions.Dock = DockStyle.Fill;
            this.pnlOrientationOptions.Location = new Point(142, 3);
            this.pnlOrientationOptions.Name = "pnlOrientationOptions";
            this.pnlOrientationOptions.Size = new Size(242, 212);
            this.pnlOrientationOptions.TabIndex = 1;
            // 
            // rbPortrait
            // 
            this.rbPortrait.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.rbPortrait.AutoSize = true;
            this.rbPortrait.Location = new Point(3, 151);
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.Size = new Size(76, 17);
            this.rbPortrait.TabIndex = 2;
            this.rbPortrait.TabStop = true;
            this.rbPortrait.Text = "Portrait";
            this.rbPortrait.UseVisualStyleBackColor = true;
            // 
            // rbLandscape
            // 
            this.rbLandscape.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.rbLandscape.AutoSize = true;
            this.rbLandscape.Location = new Point(3, 36);
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.Size = new Size(96, 17);
            this.rbLandscape.TabIndex = 3;
            this.rbLandscape.TabStop = true;
            this.rbLandscape.Text = "Landscape";
            this.rbLandscape.UseVisualStyleBackColor = true;
            this.rbLandscape.CheckedChanged += new EventHandler(this.OrientationField_CheckedChanged);
            // 
            // gbPageScaling
            // 
            this.gbPageScaling.Controls.Add(this.cmbFitOption);
            this.gbPageScaling.Dock = DockStyle.Fill;
            this.gbPageScaling.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbPageScaling.Location = new Point(3, 395);
            this.gbPageScaling.Name = "gbPageScaling";
            this.gbPageScaling.Size = new Size(393, 54);
            this.gbPageScaling.TabIndex = 5;
            this.gbPageScaling.TabStop = false;
            this.gbPageScaling.Text = "Scaling";
            // 
            // cmbFitOption
            // 
            this.cmbFitOption.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFitOption.FormattingEnabled = true;
            this.cmbFitOption.Location = new Point(6, 21);
            this.cmbFitOption.Margin = new Padding(5);
            this.cmbFitOption.Name = "cmbFitOption";
            this.cmbFitOption.Size = new Size(238, 21);
            this.cmbFitOption.TabIndex = 0;
            this.cmbFitOption.SelectedIndexChanged += new EventHandler(this.fitComboBox_SelectedIndexChanged);
            // 
            // gbColorOptions
            // 
            this.gbColorOptions.AutoSize = true;
            this.gbColorOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbColorOptions.Controls.Add(this.tlpColorOptions);
            this.gbColorOptions.Dock = DockStyle.Fill;
            this.gbColorOptions.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbColorOptions.Location = new Point(3, 455);
            this.gbColorOptions.Name = "gbColorOptions";
            this.gbColorOptions.Size = new Size(393, 111);
            this.gbColorOptions.TabIndex = 11;
            this.gbColorOptions.TabStop = false;
            this.gbColorOptions.Text = "Color options";
            // 
            // tlpColorOptions
            // 
            this.tlpColorOptions.AutoSize = true;
            this.tlpColorOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpColorOptions.ColumnCount = 2;
            this.tlpColorOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpColorOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpColorOptions.Controls.Add(this.lAccent3, 0, 0);
            this.tlpColorOptions.Controls.Add(this.lAccent1, 0, 1);
            this.tlpColorOptions.Controls.Add(this.picLegendColor, 1, 1);
            this.tlpColorOptions.Controls.Add(this.tlpColorCheckBoxes, 1, 0);
            this.tlpColorOptions.Dock = DockStyle.Fill;
            this.tlpColorOptions.Location = new Point(3, 16);
            this.tlpColorOptions.Name = "tlpColorOptions";
            this.tlpColorOptions.RowCount = 2;
            this.tlpColorOptions.RowStyles.Add(new RowStyle());
            this.tlpColorOptions.RowStyles.Add(new RowStyle());
            this.tlpColorOptions.Size = new Size(387, 92);
            this.tlpColorOptions.TabIndex = 0;
            // 
            // lAccent3
            // 
            this.lAccent3.AutoSize = true;
            this.lAccent3.Dock = DockStyle.Fill;
            this.lAccent3.Location = new Point(5, 5);
            this.lAccent3.Margin = new Padding(5);
            this.lAccent3.Name = "lAccent3";
            this.lAccent3.Size = new Size(183, 42);
            this.lAccent3.TabIndex = 1;
            this.lAccent3.Text = "Circuit diagram";
            // 
            // lAccent1
            // 
            this.lAccent1.AutoSize = true;
            this.lAccent1.Dock = DockStyle.Fill;
            this.lAccent1.Location = new Point(5, 57);
            this.lAccent1.Margin = new Padding(5);
            this.lAccent1.Name = "lAccent1";
            this.lAccent1.Size = new Size(183, 30);
            this.lAccent1.TabIndex = 2;
            this.lAccent1.Text = "Legend";
            // 
            // picLegendColor
            // 
            this.picLegendColor.Location = new Point(198, 57);
            this.picLegendColor.Margin = new Padding(5);
            this.picLegendColor.Name = "picLegendColor";
            this.picLegendColor.Size = new Size(30, 30);
            this.picLegendColor.TabIndex = 5;
            this.picLegendColor.TabStop = false;
            this.picLegendColor.Click += new EventHandler(this.picLegendColor_Click);
            this.picLegendColor.MouseEnter += new EventHandler(this.picLegendColor_MouseEnter);
            this.picLegendColor.MouseLeave += new EventHandler(this.picLegendColor_MouseLeave);
            // 
            // tlpColorCheckBoxes
            // 
            this.tlpColorCheckBoxes.AutoSize = true;
            this.tlpColorCheckBoxes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpColorCheckBoxes.ColumnCount = 1;
            this.tlpColorCheckBoxes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpColorCheckBoxes.Controls.Add(this.chbBackgroundColorful, 0, 0);
            this.tlpColorCheckBoxes.Controls.Add(this.chbContourColorful, 0, 1);
            this.tlpColorCheckBoxes.Dock = DockStyle.Fill;
            this.tlpColorCheckBoxes.Location = new Point(196, 3);
            this.tlpColorCheckBoxes.Name = "tlpColorCheckBoxes";
            this.tlpColorCheckBoxes.RowCount = 2;
            this.tlpColorCheckBoxes.RowStyles.Add(new RowStyle());
            this.tlpColorCheckBoxes.RowStyles.Add(new RowStyle());
            this.tlpColorCheckBoxes.Size = new Size(188, 46);
            this.tlpColorCheckBoxes.TabIndex = 6;
            // 
            // chbBackgroundColorful
            // 
            this.chbBackgroundColorful.AutoSize = true;
            this.chbBackgroundColorful.Location = new Point(3, 3);
            this.chbBackgroundColorful.Name = "chbBackgroundColorful";
            this.chbBackgroundColorful.Size = new Size(128, 17);
            this.chbBackgroundColorful.TabIndex = 0;
            this.chbBackgroundColorful.Text = "Colored background";
            this.chbBackgroundColorful.UseVisualStyleBackColor = true;
            this.chbBackgroundColorful.CheckedChanged += new EventHandler(this.chbBackgroundColorful_CheckedChanged);
            // 
            // chbContourColorful
            // 
            this.chbContourColorful.AutoSize = true;
            this.chbContourColorful.Location = new Point(3, 26);
            this.chbContourColorful.Name = "chbContourColorful";
            this.chbContourColorful.Size = new Size(100, 17);
            this.chbContourColorful.TabIndex = 1;
            this.chbContourColorful.Text = "Colored cables";
            this.chbContourColorful.UseVisualStyleBackColor = true;
            this.chbContourColorful.CheckedChanged += new EventHandler(this.chbContourColorful_CheckedChanged);
            // 
            // DocumentPropertiesView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(405, 611);
            this.Controls.Add(this.tlpMain);
            this.Name = "DocumentPropertiesView";
            this.Text = "DocumentPropertiesView";
            this.HelpRequested += new HelpEventHandler(this.DocumentPropertiesView_HelpRequested);
            this.pnlButtons.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpGroups.ResumeLayout(false);
            this.tlpGroups.PerformLayout();
            this.gbPageSize.ResumeLayout(false);
            this.gbPageAlignment.ResumeLayout(false);
            this.tlpOrientation.ResumeLayout(false);
            this.pnlOrientationImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPortrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLandscape)).EndInit();
            this.pnlOrientationOptions.ResumeLayout(false);
            this.pnlOrientationOptions.PerformLayout();
            this.gbPageScaling.ResumeLayout(false);
            this.gbColorOptions.ResumeLayout(false);
            this.gbColorOptions.PerformLayout();
            this.tlpColorOptions.ResumeLayout(false);
            this.tlpColorOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLegendColor)).EndInit();
            this.tlpColorCheckBoxes.ResumeLayout(false);
            this.tlpColorCheckBoxes.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Dialog for editing the page and color settings held by an ISchaltplanConfig, with a
 * DocumentPropertiesPresenter holding the values being edited. The constructor builds and
 * translates the controls, creates the presenter, then fills each control from the presenter while
 * _isInitializing is set. After that, each control's event handler copies the user's change into
 * the presenter. OK calls the presenter's Save before closing; Cancel closes without calling Save.
 */
using System;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Desktop;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class DocumentPropertiesView : Form
    {
        /// <summary>
        /// Created once in the constructor from the passed settings; every control reads its
        /// starting value from here and writes its changes back here.
        /// </summary>
        private readonly DocumentPropertiesPresenter _presenter;
        /// <summary>
        /// True only while the constructor fills the controls. Setting a check box's Checked raises
        /// CheckedChanged, so ColorOption_CheckedChanged returns early during setup. Without this,
        /// the first box set would compute the flags while the second box still has its designer
        /// value.
        /// </summary>
        private bool _isInitializing;
        public DocumentPropertiesView(ISchaltplanConfig settings)
        {
            InitializeComponent();
            Internationalize();

            GuiConfig.Instance.ConfigureControls(this);

            _isInitializing = true;

            _presenter = new DocumentPropertiesPresenter(settings);

            // With these set, Enter triggers okButton and Esc triggers cancelButton, which the
            // designer also gives DialogResult.Cancel.
            CancelButton = this.cancelButton;
            AcceptButton = this.okButton;

            this.legendColorPictureBox.BorderStyle = BorderStyle.Fixed3D;
            // The picture box shows the legend color only as its BackColor; Selection_Click keeps
            // it in step.
            this.legendColorPictureBox.BackColor = _presenter.LegendColor;

            InitializeImages();
            InitializePaperFormats();
            InitializeFitOptions();
            InitializeOrientation();
            InitializeColorProperties();

            _isInitializing = false;
        }

        private void InitializeColorProperties()
        {
            // Each box shows one bit of the flags enum, so both boxes can be checked at once.
            this.backgroundColoredCheckBox.Checked = _presenter.ColorOption.HasFlag(ColorOption.BackgroundColored);
            this.cablesColoredCheckBox.Checked = _presenter.ColorOption.HasFlag(ColorOption.CablesInColor);
        }

        private void Internationalize()
        {
            this.Text = Resources.RS_PlanEigenschaften;

            this.colorOptionGroupBox.Text = Resources.RS_Farboptionen;
            this.fitOptionGroupBox.Text = Resources.RS_Skalierungsoptionen;
            this.orientationGroupBox.Text = Resources.RS_Ausrichtung;
            this.paperFormatGroupBox.Text = Resources.RS_Seitenformat;

            this.landscapeRadioButton.Text = Resources.RS_Querformat;
            this.portraitRadioButton.Text = Resources.RS_Hochformat;

            this.okButton.Text = Resources.RS_OK;
            this.cancelButton.Text = Resources.RS_Abbrechen;

            this.legendLabel.Text = Resources.RS_Legende;
            this.diagramLabel.Text = Resources.RS_Schaltplan;
            this.backgroundColoredCheckBox.Text = Resources.RS_HintergrundFarbig;
            this.cablesColoredCheckBox.Text = Resources.RS_KabelFarbig;
        }

        private void InitializeImages()
        {
            ImageHelper.SetPictureBoxImage(this.landscapePictureBox, Images.pageLandscape);
            this.landscapePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            ImageHelper.SetPictureBoxImage(this.portraitPictureBox, Images.pagePortrait);
            this.portraitPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void InitializePaperFormats()
        {
            this.paperFormatListBox.SelectionMode = SelectionMode.One;
            this.paperFormatListBox.BorderStyle = BorderStyle.Fixed3D;
            this.paperFormatListBox.BeginUpdate();
            this.paperFormatListBox.DisplayMember = "Value";
            this.paperFormatListBox.ValueMember = "Key";
            // Entries are bound by their Key and Value members: Value is the displayed text, and
            // Key is the value that SelectedValue reads and writes.
            this.paperFormatListBox.DataSource = new BindingSource(_presenter.PaperFormats, null);
            this.paperFormatListBox.EndUpdate();
            // Set after binding so the entry whose Key matches the stored paper format is
            // selected.
            this.paperFormatListBox.SelectedValue = _presenter.Settings.PageProperties.PaperFormat;
        }

        private void InitializeFitOptions()
        {
            this.fitOptionComboBox.DisplayMember = "Value";
            this.fitOptionComboBox.ValueMember = "Key";
            this.fitOptionComboBox.DataSource = new BindingSource(_presenter.FitOptions, null);
            // DropDownList blocks typed text, so SelectedItem is always one of the bound entries,
            // which the cast in FitOption_SelectIndexChanged relies on.
            this.fitOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fitOptionComboBox.SelectedValue = _presenter.Settings.FitOption;
        }

        private void InitializeOrientation()
        {
            this.landscapeRadioButton.Checked = _presenter.IsLandscape;
            // Only the landscape button has a CheckedChanged handler. Both buttons share a panel,
            // so checking one unchecks the other, and that single handler covers both choices.
            this.portraitRadioButton.Checked = !this.landscapeRadioButton.Checked;
        }

        private void ShowHelp()
        {
            var helpController = new HelpController();
            helpController.ShowHelp(HelpIDs.Plans_CircutDiagram);
        }

        #region events

        private void ColorOption_CheckedChanged(object sender, EventArgs eventArgs)
        {
            if (_isInitializing)
            {
                return;
            }
            // Starts with no bits set, and each checked box adds its flag. For example, with only
            // the cables box checked the result is CablesInColor; with both checked it is
            // CablesInColor | BackgroundColored.
            ColorOption colorOption = 0;
            if (this.cablesColoredCheckBox.Checked)
            {
                colorOption |= ColorOption.CablesInColor;
            }
            if (this.backgroundColoredCheckBox.Checked)
            {
                colorOption |= ColorOption.BackgroundColored;
            }

            // An empty flag set is stored as the named BlackAndWhite value rather than as 0.
            if (colorOption == 0)
            {
                _presenter.ColorOption = ColorOption.BlackAndWhite;
            }
            else
            {
                _presenter.ColorOption = colorOption;
            }
        }

        private void PapierFormat_SelectIndexChanged(object sender, EventArgs args)
        {
            // SelectedValue is the Key of the selected entry, which is unboxed here as a
            // PaperFormat.
            _presenter.PaperFormat = (BravoMex.Infrastructure.Common.Enums.PaperFormat)this.paperFormatListBox.SelectedValue;
        }

        private void Orientation_CheckedChanged(object sender, EventArgs args)
        {
            _presenter.IsLandscape = this.landscapeRadioButton.Checked;
        }

        private void OKButton_Click(object sender, EventArgs args)
        {
            // Save runs after the result is set and before the form closes.
            DialogResult = DialogResult.OK;
            _presenter.Save();
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs args)
        {
            // No Save call here, so edits made in the presenter are not saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FitOption_SelectIndexChanged(object sender, EventArgs args)
        {
            _presenter.FitOption = ((System.Collections.Generic.KeyValuePair<BravoMex.Infrastructure.Common.Enums.FitOption, string>)this.fitOptionComboBox.SelectedItem).Key;
        }

        /// <summary>
        /// Pressing F1 and clicking the help button open the same help topic.
        /// </summary>
        private void HelpButton_HelpRequested(object sender, HelpEventArgs args)
        {
            ShowHelp();
        }

        private void Help_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void Selection_Click(object sender, EventArgs args)
        {
            var cdialog = new ColorDialog();

            // The presenter changes only when the user confirms the dialog. The box is then
            // recolored from the presenter's value, not directly from the dialog.
            if (cdialog.ShowDialog() == DialogResult.OK)
            {
                _presenter.LegendColor = cdialog.Color;
                legendColorPictureBox.BackColor = _presenter.LegendColor;
            }
        }

        private void LegendColor_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor marks the color box as clickable; MouseLeave restores the default
            // cursor.
            legendColorPictureBox.Cursor = Cursors.Hand;
        }

        private void LegendColor_MouseLeave(object sender, EventArgs e)
        {
            legendColorPictureBox.Cursor = Cursors.Default;
        }
        #endregion
    }
}

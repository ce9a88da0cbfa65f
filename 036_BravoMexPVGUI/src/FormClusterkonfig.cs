/*
 * Runs a two-page selection dialog. The first page hosts the inverter selection control, created
 * once in the constructor. The second hosts a battery selection control, built from the chosen
 * inverter configuration and the cluster model. The header buttons, the inverter control's
 * GoToNextPage callback and the OK button all switch pages by replacing the single control in
 * configurationPanel, then highlighting the matching header button by its Tag. The controls'
 * FoundElements callbacks enable OK. OK on the battery page passes the original model and the
 * selected configuration to the presenter's LeaveDialog and closes with DialogResult.OK.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win;
using Infragistics.Win.Misc;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Dialog zur Auswahl der Clusterkonfiguration
    /// </summary>
    public class FormClusterkonfig : Form
    {
        /// <summary>
        /// Keeps the reference passed to the constructor for LeaveDialog, even if the public
        /// Verschaltung setter later replaces the working model.
        /// </summary>
        private readonly ClusterConfigurationModel _OriginalVerschaltung;

        /// <summary>
        /// Presenter
        /// </summary>
        private readonly IClustersPresenter _ClustersPresenter;

        /// <summary>
        /// Ermöglicht die Auswahl des Wechselrichters
        /// </summary>
        private readonly ucBatteriewechselrichterAuswahl _ucBatteriewechselrichterAuswahl;

        /// <summary>
        /// Ermöglicht die Auswahl der Batterie
        /// </summary>
        private UcBatterieAuswahl _ucBatterieAuswahl;

        /// <summary>
        /// Verschaltungsobjekt zur Verschaltung
        /// </summary>
        private ClusterConfigurationModel _Verschaltung;


        /// <summary>
        /// Verschaltung
        /// </summary>
        public ClusterConfigurationModel Verschaltung
        {
            get { return _Verschaltung; }
            set { _Verschaltung = value; }
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="clustersPresenter">Presenter</param>
        /// <param name="aVerschaltung">Verschaltungsobjekt</param>
        public FormClusterkonfig(IClustersPresenter clustersPresenter, ClusterConfigurationModel aVerschaltung)
        {
            // Designer controls must exist before DoTranslations assigns texts and tooltips to
            // them.
            InitializeComponent();
            DoTranslations();

            GuiConfig.Instance.ConfigureControls(this);

            _ClustersPresenter = clustersPresenter;

            // Both fields start as the same object; only Verschaltung is handed to each new
            // battery selection control.
            Verschaltung = aVerschaltung;
            _OriginalVerschaltung = aVerschaltung;

            // Lets the form see key events before the focused child does, so DialogKeyUp can
            // forward them to the current page.
            KeyPreview = true;

            foreach (var ultraButton in GuiConfig.GetAllControls(headerPanel).OfType<UltraButton>())
            {
                ultraButton.Height = 50;
            }

            headerPanel.BackgroundImage = new Bitmap(ProgramManagement.Paths.ImageHeaderPath);
            headerPanel.BackgroundImageLayout = ImageLayout.Stretch;

            // Each call hooks ButtonEnabledChanged and loads any hot, pressed and disabled image
            // variants found next to the base image.
            ConfigureButton(backButton, ProgramManagement.Paths.ImageBackPath);
            ConfigureButton(nextButton, ProgramManagement.Paths.ImageNextPath);
            ConfigureButton(inverterButton, ProgramManagement.Paths.ImageBatterieInvConfigPath);
            ConfigureButton(batteryButton, ProgramManagement.Paths.ImageBatterie);

            // Stays disabled until a FoundElements callback fires or a page switch re-evaluates
            // it.
            okButton.Enabled = false;

            // The inverter control lives for the whole dialog, so its selection survives switching
            // to the battery page and back.
            _ucBatteriewechselrichterAuswahl = new ucBatteriewechselrichterAuswahl(new BatteryInvConfigurationController())
            {
                GoToNextPage = NextInvConfigButton_Click,
                FoundElements = EnableOkButton
            };

            // Opens the dialog on the inverter page.
            UcVerschaltungsAuswahlEnter(null, null);
        }

        private void DoTranslations()
        {
            Text = Resources.RS_KonfigurationAuswaehlen;
            toolTip.SetToolTip(backButton, Resources.RS_Zurueck);
            toolTip.SetToolTip(nextButton, Resources.RS_Weiter);
            okButton.Text = Resources.RS_OK;
            cancelButton.Text = Resources.RS_Abbrechen;
            toolTip.SetToolTip(batteryButton, Resources.RS_BatterieAuswahl);
            toolTip.SetToolTip(inverterButton, Resources.RS_BatteriewechselrichterAuswahl);
        }

        /// <summary>
        /// Given to the battery control as CloseDialog; it takes the OK path, which closes only if
        /// a battery configuration is selected.
        /// </summary>
        private void CloseDialogRequested()
        {
            nextConfigurationButton_Click(null, null);
        }

        private void EnableOkButton()
        {
            okButton.Enabled = true;
        }

        private void DialogHelpRequested(object sender, HelpEventArgs e)
        {
            var hlpcontroller = new Main.HelpController.HelpController();
            hlpcontroller.ShowHelp(HelpIDs.BatterySystemOffGrid_SystemConfiguration);
        }

        /// <summary>
        /// Parameterless adapter so the inverter control's GoToNextPage delegate can run the page
        /// switch.
        /// </summary>
        private void NextInvConfigButton_Click()
        {
            nextInvConfigButton_Click(null, null);
        }

        /// <summary>
        /// On each pass it first restores any image stashed in ImageBackgroundDisabled, which
        /// unmarks the previous button. For the button whose Tag matches, it stashes the normal
        /// image and shows the pressed one. For example, marking "BatteryConfig" after
        /// "InverterConfig" gives the inverter button its normal image back and shows the battery
        /// button pressed. Back and Next have Tags "Back" and "Next", so they never match.
        /// </summary>
        private void MarkButtonClicked(string tag)
        {

            foreach (var button in headerPanel.Controls.OfType<UltraButton>())
            {
                if (button.Appearance.ImageBackgroundDisabled != null)
                {
                    button.Appearance.Image = button.Appearance.ImageBackgroundDisabled;
                    button.Appearance.ImageBackgroundDisabled = null;
                    button.UseHotTracking = DefaultableBoolean.True;
                }

                if (!button.Tag.ToString().Equals(tag))
                {
                    continue;
                }
                // ImageBackgroundDisabled serves only as a slot for the normal image while the
                // button is marked.
                button.Appearance.ImageBackgroundDisabled = (Image)button.Appearance.Image;
                button.Appearance.Image = button.PressedAppearance.Image;
                // Hot tracking is turned off so hovering does not replace the pressed image.
                button.UseHotTracking = DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Variant paths are formed by inserting a suffix before the extension, e.g. "next.png"
        /// gives "next_hot.png", "next_pressed.png" and "next_disabled.png". Any variant without a
        /// file is skipped.
        /// </summary>
        private void ConfigureButton(UltraButtonBase theButton, string aImagePath)
        {
            var fileinfo = new FileInfo(aImagePath);
            var sImageExtension = fileinfo.Extension;

            theButton.EnabledChanged += ButtonEnabledChanged;

            if (File.Exists(aImagePath))
            {
                theButton.Appearance.Image = new Bitmap(aImagePath);
            }
            string hotTrackImagePath = aImagePath.Replace(sImageExtension, "_hot" + sImageExtension);
            if (File.Exists(hotTrackImagePath))
            {
                theButton.HotTrackAppearance.Image = new Bitmap(hotTrackImagePath);
            }

            hotTrackImagePath = aImagePath.Replace(sImageExtension, "_pressed" + sImageExtension);
            if (File.Exists(hotTrackImagePath))
            {
                theButton.PressedAppearance.Image = new Bitmap(hotTrackImagePath);
            }

            hotTrackImagePath = aImagePath.Replace(sImageExtension, "_disabled" + sImageExtension);
            if (File.Exists(hotTrackImagePath))
            {
                // The disabled image is parked in PressedAppearance.Tag for ButtonEnabledChanged
                // to swap in.
                theButton.PressedAppearance.Tag = new Bitmap(hotTrackImagePath);
            }
        }

        /// <summary>
        /// Swaps the displayed image with the one in PressedAppearance.Tag, so each Enabled change
        /// alternates them. For example, disabling Back shows its disabled image and parks the
        /// normal one; enabling it swaps them back. Without a _disabled file the Tag is null and
        /// nothing changes.
        /// </summary>
        private void ButtonEnabledChanged(object sender, EventArgs e)
        {
            var theButton = (UltraButton)sender;
            if (theButton.PressedAppearance.Tag != null)
            {
                var imageDisabled = theButton.PressedAppearance.Tag;
                var imageNormal = (Image)theButton.Appearance.Image;
                theButton.Appearance.Image = imageDisabled;
                theButton.PressedAppearance.Tag = imageNormal;
            }
        }

        /// <summary>
        /// Picks the page by the Tag of the control currently in configurationPanel; any Tag other
        /// than "InverterConfig" is treated as the battery page.
        /// </summary>
        private void DialogKeyUp(object sender, KeyEventArgs e)
        {
            if (configurationPanel.Controls[0].Tag.ToString() == "InverterConfig")
            {
                _ucBatteriewechselrichterAuswahl.VerschaltungsAuswahlKeyUp(e);
            }
            else
            {
                _ucBatterieAuswahl.VerschaltungsAuswahlKeyUp(e);
            }
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            UcVerschaltungsAuswahlEnter(null, null);
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            nextInvConfigButton_Click(null, null);
        }

        /// <summary>
        /// Handles OK. On the inverter page it advances instead of closing; on the battery page it
        /// does nothing until a configuration is selected.
        /// </summary>
        private void nextConfigurationButton_Click(object sender, EventArgs eventArgs)
        {
            if (configurationPanel.Controls[0].Tag.ToString() == "InverterConfig")
            {
                nextInvConfigButton_Click(null, null);
                return;
            }

            if (!_ucBatterieAuswahl.ConfigSelected)
            {
                return;
            }

            // The presenter is called before DialogResult is set and the form closes.
            _ClustersPresenter.LeaveDialog(_OriginalVerschaltung, _ucBatterieAuswahl.SelectedConfig);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Brings the dialog forward before showing the same help topic as the F1 handler.
            BringToFront();
            var hlpcontroller = new Main.HelpController.HelpController();
            hlpcontroller.ShowHelp(HelpIDs.BatterySystemOffGrid_SystemConfiguration);
        }

        private void nextInvConfigButton_Click(object sender, EventArgs eventArgs)
        {
            // Without a selected inverter configuration the page does not change.
            if (!_ucBatteriewechselrichterAuswahl.InverterConfigSelected)
            {
                return;
            }

            // The finally block restores the default cursor even if building the battery control
            // throws.
            Cursor = GardazoCursors.WaitCursor;
            try
            {
                if (_ucBatterieAuswahl != null)
                {
                    // When an existing battery control is reused, OK reflects its earlier
                    // selection.
                    okButton.Enabled = _ucBatterieAuswahl.ConfigSelected;
                    if (!_ucBatterieAuswahl.ConfigSelected || (_ucBatteriewechselrichterAuswahl.SelectedInvConfig.Count !=
                          _ucBatterieAuswahl.InverterConfig.Count
                          || _ucBatteriewechselrichterAuswahl.SelectedInvConfig.First().WRType.Name !=
                          _ucBatterieAuswahl.SelectedConfig.First().WRType.Name))
                    {
                        // The battery page is rebuilt when no battery config was chosen yet, or
                        // when the inverter selection no longer matches the chosen one, either in
                        // count or in the first entry's WRType name.
                        _ucBatterieAuswahl = new UcBatterieAuswahl(new BatteryInvConfigurationController(), _ucBatteriewechselrichterAuswahl.SelectedInvConfig, Verschaltung);
                        okButton.Enabled = false;
                    }
                }
                else
                {
                    _ucBatterieAuswahl = new UcBatterieAuswahl(new BatteryInvConfigurationController(), _ucBatteriewechselrichterAuswahl.SelectedInvConfig, Verschaltung);
                    okButton.Enabled = false;
                }

                // Callbacks are reassigned on every switch so a freshly built control is wired
                // too.
                _ucBatterieAuswahl.FoundElements = EnableOkButton;
                // Clearing only removes the inverter control from the panel; the field keeps it
                // for returning later.
                configurationPanel.Controls.Clear();
                configurationPanel.Controls.Add(_ucBatterieAuswahl);
                _ucBatterieAuswahl.Dock = DockStyle.Fill;

                // On the battery page only Back is usable. The Enabled changes also trigger the
                // image swap in ButtonEnabledChanged.
                backButton.Enabled = true;
                nextButton.Enabled = false;
                MarkButtonClicked("BatteryConfig");
                okButton.Text = "OK";
                _ucBatterieAuswahl.CloseDialog = CloseDialogRequested;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region UcVerschaltungsAuswahl

        /// <summary>
        /// Methode zum [Enter] OnEnter der UC.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void UcVerschaltungsAuswahlEnter(object sender, EventArgs e)
        {
            // On the inverter page OK is usable once an inverter configuration is selected;
            // pressing it then advances.
            okButton.Enabled = _ucBatteriewechselrichterAuswahl.InverterConfigSelected;
            configurationPanel.Controls.Clear();

            configurationPanel.Controls.Add(_ucBatteriewechselrichterAuswahl);
            _ucBatteriewechselrichterAuswahl.Dock = DockStyle.Fill;

            // Mirrors the battery page: Back off, Next on.
            backButton.Enabled = false;
            nextButton.Enabled = true;
            MarkButtonClicked("InverterConfig");
            okButton.Text = "OK";
        }
        #endregion

        /// <summary>
        /// Dispose Methode
        /// </summary>
        /// <param name="disposing">Parameter</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Layout Designer generierter Code

        /// <summary>
        /// Wird vom UserControl-Layout-Designer benötigt.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem
        /// Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.batteryButton = new Infragistics.Win.Misc.UltraButton();
            this.inverterButton = new Infragistics.Win.Misc.UltraButton();
            this.nextButton = new Infragistics.Win.Misc.UltraButton();
            this.backButton = new Infragistics.Win.Misc.UltraButton();
            this.contentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.configurationPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.helpButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainTableLayoutPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.contentTableLayoutPanel.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AllowDrop = true;
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.headerPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.contentTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.footerPanel, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(776, 653);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // panelHeader
            // 
            this.headerPanel.Controls.Add(this.batteryButton);
            this.headerPanel.Controls.Add(this.inverterButton);
            this.headerPanel.Controls.Add(this.nextButton);
            this.headerPanel.Controls.Add(this.backButton);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanel.Location = new System.Drawing.Point(3, 3);
            this.headerPanel.Name = "panelHeader";
            this.headerPanel.Size = new System.Drawing.Size(770, 69);
            this.headerPanel.TabIndex = 2;
            // 
            // btnBattery
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.batteryButton.Appearance = appearance1;
            this.batteryButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.batteryButton.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.batteryButton.HotTrackAppearance = appearance2;
            this.batteryButton.ImageSize = new System.Drawing.Size(41, 41);
            this.batteryButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.batteryButton.Location = new System.Drawing.Point(178, 12);
            this.batteryButton.Name = "btnBattery";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.batteryButton.PressedAppearance = appearance3;
            this.batteryButton.ShowFocusRect = false;
            this.batteryButton.ShowOutline = false;
            this.batteryButton.Size = new System.Drawing.Size(57, 44);
            this.batteryButton.TabIndex = 0;
            this.batteryButton.Tag = "BatteryConfig";
            this.toolTip.SetToolTip(this.batteryButton, "Batterieverschaltung");
            this.batteryButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.batteryButton.Click += new System.EventHandler(this.nextInvConfigButton_Click);
            // 
            // btnInverter
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.inverterButton.Appearance = appearance4;
            this.inverterButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.inverterButton.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.inverterButton.HotTrackAppearance = appearance5;
            this.inverterButton.ImageSize = new System.Drawing.Size(41, 41);
            this.inverterButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.inverterButton.Location = new System.Drawing.Point(110, 12);
            this.inverterButton.Name = "btnInverter";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.inverterButton.PressedAppearance = appearance6;
            this.inverterButton.ShowFocusRect = false;
            this.inverterButton.ShowOutline = false;
            this.inverterButton.Size = new System.Drawing.Size(51, 44);
            this.inverterButton.TabIndex = 1;
            this.inverterButton.Tag = "InverterConfig";
            this.toolTip.SetToolTip(this.inverterButton, "Wechselrichterverschaltung");
            this.inverterButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.inverterButton.Click += new System.EventHandler(this.UcVerschaltungsAuswahlEnter);
            // 
            // ultraButtonNext
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.nextButton.Appearance = appearance7;
            this.nextButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.nextButton.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.nextButton.HotTrackAppearance = appearance8;
            this.nextButton.ImageSize = new System.Drawing.Size(23, 23);
            this.nextButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nextButton.Location = new System.Drawing.Point(44, 12);
            this.nextButton.Name = "ultraButtonNext";
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            this.nextButton.PressedAppearance = appearance9;
            this.nextButton.ShowFocusRect = false;
            this.nextButton.ShowOutline = false;
            this.nextButton.Size = new System.Drawing.Size(43, 44);
            this.nextButton.TabIndex = 2;
            this.nextButton.Tag = "Next";
            this.toolTip.SetToolTip(this.nextButton, "Weiter");
            this.nextButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // ultraButtonBack
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BackColor2 = System.Drawing.Color.Transparent;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.backButton.Appearance = appearance10;
            this.backButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.backButton.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            this.backButton.HotTrackAppearance = appearance11;
            this.backButton.ImageSize = new System.Drawing.Size(23, 23);
            this.backButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.backButton.Location = new System.Drawing.Point(9, 12);
            this.backButton.Name = "ultraButtonBack";
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            this.backButton.PressedAppearance = appearance12;
            this.backButton.ShowFocusRect = false;
            this.backButton.ShowOutline = false;
            this.backButton.Size = new System.Drawing.Size(45, 44);
            this.backButton.TabIndex = 3;
            this.backButton.Tag = "Back";
            this.toolTip.SetToolTip(this.backButton, "Zurück");
            this.backButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.backButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // contentTableLayoutPanel
            // 
            this.contentTableLayoutPanel.ColumnCount = 1;
            this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.contentTableLayoutPanel.Controls.Add(this.configurationPanel, 0, 0);
            this.contentTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTableLayoutPanel.Location = new System.Drawing.Point(3, 78);
            this.contentTableLayoutPanel.Name = "contentTableLayoutPanel";
            this.contentTableLayoutPanel.RowCount = 1;
            this.contentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 527F));
            this.contentTableLayoutPanel.Size = new System.Drawing.Size(770, 527);
            this.contentTableLayoutPanel.TabIndex = 0;
            // 
            // configurationPanel
            // 
            this.configurationPanel.AutoScroll = true;
            this.configurationPanel.CausesValidation = false;
            this.configurationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationPanel.Location = new System.Drawing.Point(3, 3);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(764, 521);
            this.configurationPanel.TabIndex = 3;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.helpButton);
            this.footerPanel.Controls.Add(this.cancelButton);
            this.footerPanel.Controls.Add(this.okButton);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerPanel.Location = new System.Drawing.Point(3, 611);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(770, 39);
            this.footerPanel.TabIndex = 2;
            // 
            // btnHelp
            // 
            this.helpButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Image = global::BravoMex.PV.GUI.Images.help;
            this.helpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.helpButton.Location = new System.Drawing.Point(564, 8);
            this.helpButton.Margin = new System.Windows.Forms.Padding(4);
            this.helpButton.Name = "btnHelp";
            this.helpButton.Size = new System.Drawing.Size(30, 25);
            this.helpButton.TabIndex = 1;
            this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // btnAbort
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(687, 8);
            this.cancelButton.Name = "btnAbort";
            this.cancelButton.Size = new System.Drawing.Size(80, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okButton.Location = new System.Drawing.Point(601, 8);
            this.okButton.Name = "btnOk";
            this.okButton.Size = new System.Drawing.Size(80, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.nextConfigurationButton_Click);
            // 
            // FormClusterkonfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(776, 653);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "FormBatteriewechselricherkonfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguration auswählen";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DialogHelpRequested);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DialogKeyUp);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.contentTableLayoutPanel.ResumeLayout(false);
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TableLayoutPanel mainTableLayoutPanel;
        private Panel headerPanel;
        private UltraButton batteryButton;
        private UltraButton inverterButton;
        private UltraButton nextButton;
        private UltraButton backButton;
        private TableLayoutPanel contentTableLayoutPanel;
        /// <summary>
        /// After construction it always holds exactly one page control, which DialogKeyUp and the
        /// OK handler read as Controls[0].
        /// </summary>
        private Panel configurationPanel;
        private Panel footerPanel;
        private Button helpButton;
        private Button cancelButton;
        private Button okButton;
        private ToolTip toolTip;
        #endregion
    }
}

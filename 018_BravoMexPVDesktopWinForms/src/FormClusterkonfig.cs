/*
 * Runs a two-step dialog for choosing a cluster configuration. The first page is the
 * battery-inverter selection (m_ucWiWiBatterie), which is created once. The second page is the
 * battery selection (m_ucWkBatterie), which is built from the inverters chosen on the first page.
 * Only one page is hosted in panelUserControl at a time. The Tag of the hosted control decides
 * whether OK and key presses go to the first or second page. On the second page, OK hands the
 * selected configuration to the presenter's LeaveDialog and closes the dialog with
 * DialogResult.OK.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormClusterkonfig : Form
    {
        /// <summary>
        /// Holds the same reference as Verschaltung, set in the constructor. It is passed as the
        /// first argument to LeaveDialog when the dialog is confirmed.
        /// </summary>
        private ClusterConfigurationModel m_unchangedVerschaltung;

        /// <summary>
        /// Created once in the constructor. Its GoToNextPage callback advances to the battery page,
        /// and its FoundElements callback enables OK.
        /// </summary>
        private readonly ucBatteriewechselrichterAuswahl m_ucWiWiBatterie;

        /// <summary>
        /// Stays null until the first move to the battery page. It is rebuilt whenever the inverter
        /// selection changes in count or in the type name of its first entry.
        /// </summary>
        private UcBatterieAuswahl m_ucWkBatterie;
    
        private ClusterConfigurationModel m_Verschaltung;

        private readonly IClustersPresenter m_clusterconfiguration;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelBottom;
        private Button m_buttonCancel;
        private Button m_buttonOk;
        private Panel panelUserControl;
        private Button m_buttonHelp;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanelContent;
        private Panel panelButtons;
        private UltraButton ultraButtonBatterieAuswahl;
        private UltraButton ultraButtonWechselrichterAuswahl;
        private UltraButton ultraButtonNext;
        private UltraButton ultraButtonBack;

        /// <summary>
        /// InitializeComponent must run before ChangeDesign and SetUltraButton, because both of
        /// them use controls that InitializeComponent creates.
        /// </summary>
        public FormClusterkonfig(IClustersPresenter clustersPresenter, ClusterConfigurationModel aVerschaltung)
        {
            // international specific design (e.g. other resource file, right-to-left, ...)
            InternationalConfiguration.InitializeThread();

            InitializeComponent();
            ChangeDesign();

            GuiConfig.Instance.ConfigureControls(this);

            m_clusterconfiguration = clustersPresenter;

            Verschaltung = aVerschaltung;

            m_unchangedVerschaltung = aVerschaltung;

            KeyPreview = true;

            foreach (UltraButton ultraButton in GuiConfig.GetAllControls(panelButtons).OfType<UltraButton>()) ultraButton.Height = 50;
            panelButtons.BackgroundImage = new Bitmap(ProgramManagement.Paths.ImageHeaderPath);
            panelButtons.BackgroundImageLayout = ImageLayout.Stretch;

            SetUltraButton(ultraButtonBack, ProgramManagement.Paths.ImageBackPath);
            SetUltraButton(ultraButtonNext, ProgramManagement.Paths.ImageNextPath);

            SetUltraButton(ultraButtonWechselrichterAuswahl, ProgramManagement.Paths.ImageBatterieInvConfigPath);
            SetUltraButton(ultraButtonBatterieAuswahl, ProgramManagement.Paths.ImageBatterie);
            // OK starts disabled. The closing call to ultraButtonWechselrichterAuswahl_Click then
            // sets it from InverterConfigSelected.
            m_buttonOk.Enabled = false;

            // This page must exist before the call below, because the click handler reads its
            // InverterConfigSelected.
            m_ucWiWiBatterie = new ucBatteriewechselrichterAuswahl(new BatteryInvConfigurationController())
                                   {
                                       GoToNextPage = OnNextBatteryConfiguration,
                                       FoundElements = EnableOk
                                   };
            ultraButtonWechselrichterAuswahl_Click(null, null);
        }


        private void ChangeDesign()
        {
            Text = Resources.RS_KonfigurationAuswaehlen;

            toolTip1.SetToolTip(ultraButtonBack, Resources.RS_Zurueck);
            toolTip1.SetToolTip(ultraButtonNext, Resources.RS_Weiter);

            m_buttonOk.Text = Resources.RS_OK;
            m_buttonCancel.Text = Resources.RS_Abbrechen;

            toolTip1.SetToolTip(ultraButtonBatterieAuswahl, Resources.RS_BatterieAuswahl);
            toolTip1.SetToolTip(ultraButtonWechselrichterAuswahl, Resources.RS_BatteriewechselrichterAuswahl);

        }

        /// <summary>
        /// Konfigurationsübergabe
        /// </summary>
        public ClusterConfigurationModel Verschaltung
        {
            get { return m_Verschaltung; }
            set
            {
                m_Verschaltung = value;
            }
        }

        /// <summary>
        /// Routed through the OK handler so the battery page's close request gets the same
        /// ConfigSelected check before the dialog closes.
        /// </summary>
        void ucBatterieAuswahl_CloseDialog()
        {
            m_buttonOk_Click(null, null);
        }

        private void EnableOk()
        {
            m_buttonOk.Enabled = true;
        }

        private void FormClusterkonfig_HelpRequested(object sender, HelpEventArgs hevent)
        {
            new HelpController().ShowHelp(HelpIDs.BatterySystemOffGrid_SystemConfiguration);
        }
        
        private void OnNextBatteryConfiguration()
        {
            ultraButtonBatterieAuswahl_Click(null, null);
        }

        /// <summary>
        /// Marks the toolbar button whose Tag equals tag as selected. ImageBackgroundDisabled is
        /// used only as a stash for a button's normal image. Any stashed image is restored first,
        /// and then the matching button shows its pressed image with hot tracking off. For example,
        /// going from "WiWiAuswahl" to "Wkauswahl" restores the inverter button and highlights the
        /// battery button.
        /// </summary>
        private void SelectedUltraButton(string tag)
        {
            foreach (UltraButton ultraButton in panelButtons.Controls.OfType<UltraButton>())
            {
                if (ultraButton.Appearance.ImageBackgroundDisabled != null)
                {
                    ultraButton.Appearance.Image = ultraButton.Appearance.ImageBackgroundDisabled;
                    ultraButton.Appearance.ImageBackgroundDisabled = null;
                    ultraButton.UseHotTracking = DefaultableBoolean.True;
                }
                if (ultraButton.Tag.ToString().Equals(tag))
                {
                    ultraButton.Appearance.ImageBackgroundDisabled = (Image)ultraButton.Appearance.Image;
                    ultraButton.Appearance.Image = ultraButton.PressedAppearance.Image;
                    ultraButton.UseHotTracking = DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// Loads a button's image and optional variants named after the base file. For "back.png"
        /// these are "back_Focus.png" (hot track), "back_Pressed.png" (pressed) and "back_tag.png"
        /// (stored in PressedAppearance.Tag). A missing file leaves that appearance unchanged.
        /// </summary>
        private void SetUltraButton(UltraButtonBase ultraButton, string path)
        {
            FileInfo info = new FileInfo(path);
            string extension = info.Extension;
            // Subscribed before any image is loaded, so every later change to Enabled swaps
            // images.
            ultraButton.EnabledChanged += UltraButtonEnabledChanged;

            if (System.IO.File.Exists(path))
                ultraButton.Appearance.Image = new Bitmap(path);

            string newPath = path.Replace(extension, "_Focus" + extension);
            if (System.IO.File.Exists(newPath))
                ultraButton.HotTrackAppearance.Image = new Bitmap(newPath);

            newPath = path.Replace(extension, "_Pressed" + extension);
            if (System.IO.File.Exists(newPath))
                ultraButton.PressedAppearance.Image = new Bitmap(newPath);

            newPath = path.Replace(extension, "_tag" + extension);
            if (System.IO.File.Exists(newPath))
                ultraButton.PressedAppearance.Tag = new Bitmap(newPath);
        }

        /// <summary>
        /// Swaps Appearance.Image with the _tag image kept in PressedAppearance.Tag. Each change to
        /// Enabled therefore flips between the two images. Buttons without a _tag file are left
        /// alone.
        /// </summary>
        private void UltraButtonEnabledChanged(object sender, EventArgs e)
        {
            UltraButton ultraButton = (UltraButton)sender;
            if (ultraButton.PressedAppearance.Tag != null)
            {
                object objTemp = ultraButton.PressedAppearance.Tag;
                Image imageTemp = (Image)ultraButton.Appearance.Image;
                ultraButton.Appearance.Image = objTemp;
                ultraButton.PressedAppearance.Tag = imageTemp;
            }
        }


        /// <summary>
        /// Sends the key to whichever page is hosted now. The constructor always hosts a page, so
        /// Controls[0] exists.
        /// </summary>
        private void FormClusterkonfig_KeyUp(object sender, KeyEventArgs e)
        {
            if (panelUserControl.Controls[0].Tag.ToString() == "Wkauswahl")
                m_ucWiWiBatterie.VerschaltungsAuswahlKeyUp(e);
            else
                m_ucWkBatterie.VerschaltungsAuswahlKeyUp(e);
        }

        private void ultraButtonBack_Click(object sender, EventArgs e)
        {
            ultraButtonWechselrichterAuswahl_Click(null, null);
        }

        private void ultraButtonNext_Click(object sender, EventArgs e)
        {
            ultraButtonBatterieAuswahl_Click(null, null);
        }

        /// <summary>
        /// On the inverter page, OK only advances to the battery page. On the battery page, nothing
        /// happens until a configuration is selected.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            if (panelUserControl.Controls[0].Tag.ToString() == "Wkauswahl") 
            {
                ultraButtonBatterieAuswahl_Click(null, null);
                return;
            }
            
            if (!m_ucWkBatterie.ConfigSelected) return;

            m_clusterconfiguration.LeaveDialog(m_unchangedVerschaltung, m_ucWkBatterie.SelectedConfig);

            DialogResult = DialogResult.OK;
            Close();
        }
      
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            BringToFront();
            new HelpController().ShowHelp(HelpIDs.BatterySystemOffGrid_SystemConfiguration);
        }

        /// <summary>
        /// Does nothing until an inverter configuration is chosen. The wait cursor is reset in the
        /// finally block, even if building the page throws.
        /// </summary>
        private void ultraButtonBatterieAuswahl_Click(object sender, EventArgs e)
        {
            if (!m_ucWiWiBatterie.InverterConfigSelected) return;
            Cursor = GardazoCursors.WaitCursor;
            try
            {
                if (m_ucWkBatterie != null)
                {
                    m_buttonOk.Enabled = m_ucWkBatterie.ConfigSelected;
                    // Reuses the existing page only when the selection still matches. For example,
                    // if the page was built for 2 inverters and 3 are now selected, a new page
                    // replaces it and OK is disabled again. Both lists are read with First(), so
                    // neither may be empty here.
                    if (m_ucWiWiBatterie.SelectedInvConfig.Count != m_ucWkBatterie.InverterConfig.Count || m_ucWiWiBatterie.SelectedInvConfig.First().WRType.Name != m_ucWkBatterie.InverterConfig.First().WRType.Name)
                    {
                        m_ucWkBatterie = new UcBatterieAuswahl(new BatteryInvConfigurationController(), m_ucWiWiBatterie.SelectedInvConfig, Verschaltung);
                        m_buttonOk.Enabled = false;
                    }
                }
                else
                {
                    m_ucWkBatterie = new UcBatterieAuswahl(new BatteryInvConfigurationController(), m_ucWiWiBatterie.SelectedInvConfig, Verschaltung);
                    m_buttonOk.Enabled = false;
                }
                // Callbacks are reassigned on every visit, so a page that is reused still reports
                // to this form.
                m_ucWkBatterie.FoundElements = EnableOk;
                panelUserControl.Controls.Clear();
                panelUserControl.Controls.Add(m_ucWkBatterie);
                m_ucWkBatterie.Dock = DockStyle.Fill;
                ultraButtonBack.Enabled = true;
                ultraButtonNext.Enabled = false;
                SelectedUltraButton("Wkauswahl");
                m_buttonOk.Text = Resources.RS_OK;
                m_ucWkBatterie.CloseDialog = ucBatterieAuswahl_CloseDialog;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the inverter page, enables Next instead of Back, and relabels OK as "Next" so that
        /// OK advances rather than closes.
        /// </summary>
        private void ultraButtonWechselrichterAuswahl_Click(object sender, EventArgs e)
        {
            m_buttonOk.Enabled = m_ucWiWiBatterie.InverterConfigSelected;
            panelUserControl.Controls.Clear();
            panelUserControl.Controls.Add(m_ucWiWiBatterie);
            m_ucWiWiBatterie.Dock = DockStyle.Fill;
            ultraButtonBack.Enabled = false;
            ultraButtonNext.Enabled = true;
            SelectedUltraButton("WiWiAuswahl");
            m_buttonOk.Text = Resources.RS_Weiter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout with three rows: the toolbar at 75 px, the page area filling the
        /// rest, and the buttons at 45 px. The button Tags set here are the strings
        /// SelectedUltraButton compares. The German texts and tooltips are overwritten by
        /// ChangeDesign with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceBatterie = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBatterieHot = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBatteriePressed = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceWechselrichter = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceWechselrichterHot = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceWechselrichterPressed = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNext = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNextHot = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNextPressed = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBack = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBackHot = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBackPressed = new Infragistics.Win.Appearance();
            tableLayoutPanelMain = new TableLayoutPanel();
            panelButtons = new Panel();
            ultraButtonBatterieAuswahl = new UltraButton();
            ultraButtonWechselrichterAuswahl = new UltraButton();
            ultraButtonNext = new UltraButton();
            ultraButtonBack = new UltraButton();
            tableLayoutPanelContent = new TableLayoutPanel();
            panelUserControl = new Panel();
            panelBottom = new Panel();
            m_buttonHelp = new Button();
            m_buttonCancel = new Button();
            m_buttonOk = new Button();
            toolTip1 = new ToolTip(components);
            tableLayoutPanelMain.SuspendLayout();
            panelButtons.SuspendLayout();
            tableLayoutPanelContent.SuspendLayout();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AllowDrop = true;
            tableLayoutPanelMain.BackColor = Color.Transparent;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 0);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelContent, 0, 1);
            tableLayoutPanelMain.Controls.Add(panelBottom, 0, 2);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Margin = new Padding(2);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanelMain.Size = new Size(776, 653);
            tableLayoutPanelMain.TabIndex = 1;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(ultraButtonBatterieAuswahl);
            panelButtons.Controls.Add(ultraButtonWechselrichterAuswahl);
            panelButtons.Controls.Add(ultraButtonNext);
            panelButtons.Controls.Add(ultraButtonBack);
            panelButtons.Dock = DockStyle.Fill;
            panelButtons.Location = new Point(3, 3);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(770, 69);
            panelButtons.TabIndex = 2;
            // 
            // ultraButtonBatterieAuswahl
            // 
            appearanceBatterie.BackColor = Color.Transparent;
            appearanceBatterie.BackColor2 = Color.Transparent;
            appearanceBatterie.BackColorAlpha = Alpha.Transparent;
            appearanceBatterie.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            ultraButtonBatterieAuswahl.Appearance = appearanceBatterie;
            ultraButtonBatterieAuswahl.ButtonStyle = UIElementButtonStyle.Borderless;
            ultraButtonBatterieAuswahl.Cursor = Cursors.Hand;
            appearanceBatterieHot.BorderColor = Color.Transparent;
            ultraButtonBatterieAuswahl.HotTrackAppearance = appearanceBatterieHot;
            ultraButtonBatterieAuswahl.ImageSize = new Size(41, 41);
            ultraButtonBatterieAuswahl.ImeMode = ImeMode.NoControl;
            ultraButtonBatterieAuswahl.Location = new Point(178, 12);
            ultraButtonBatterieAuswahl.Name = "ultraButtonBatterieAuswahl";
            appearanceBatteriePressed.BorderColor = Color.Transparent;
            ultraButtonBatterieAuswahl.PressedAppearance = appearanceBatteriePressed;
            ultraButtonBatterieAuswahl.ShowFocusRect = false;
            ultraButtonBatterieAuswahl.ShowOutline = false;
            ultraButtonBatterieAuswahl.Size = new Size(57, 44);
            ultraButtonBatterieAuswahl.TabIndex = 0;
            ultraButtonBatterieAuswahl.Tag = "Wkauswahl";
            toolTip1.SetToolTip(ultraButtonBatterieAuswahl, "Batterieauswahl");
            ultraButtonBatterieAuswahl.UseOsThemes = DefaultableBoolean.False;
            ultraButtonBatterieAuswahl.Click += ultraButtonBatterieAuswahl_Click;
            // 
            // ultraButtonWechselrichterAuswahl
            // 
            appearanceWechselrichter.BackColor = Color.Transparent;
            appearanceWechselrichter.BackColor2 = Color.Transparent;
            appearanceWechselrichter.BackColorAlpha = Alpha.Transparent;
            appearanceWechselrichter.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            ultraButtonWechselrichterAuswahl.Appearance = appearanceWechselrichter;
            ultraButtonWechselrichterAuswahl.ButtonStyle = UIElementButtonStyle.Borderless;
            ultraButtonWechselrichterAuswahl.Cursor = Cursors.Hand;
            appearanceWechselrichterHot.BorderColor = Color.Transparent;
            ultraButtonWechselrichterAuswahl.HotTrackAppearance = appearanceWechselrichterHot;
            ultraButtonWechselrichterAuswahl.ImageSize = new Size(41, 41);
            ultraButtonWechselrichterAuswahl.ImeMode = ImeMode.NoControl;
            ultraButtonWechselrichterAuswahl.Location = new Point(110, 12);
            ultraButtonWechselrichterAuswahl.Name = "ultraButtonWechselrichterAuswahl";
            appearanceWechselrichterPressed.BorderColor = Color.Transparent;
            ultraButtonWechselrichterAuswahl.PressedAppearance = appearanceWechselrichterPressed;
            ultraButtonWechselrichterAuswahl.ShowFocusRect = false;
            ultraButtonWechselrichterAuswahl.ShowOutline = false;
            ultraButtonWechselrichterAuswahl.Size = new Size(51, 44);
            ultraButtonWechselrichterAuswahl.TabIndex = 1;
            ultraButtonWechselrichterAuswahl.Tag = "WiWiAuswahl";
            toolTip1.SetToolTip(ultraButtonWechselrichterAuswahl, "Batteriewechselrichterauswahl");
            ultraButtonWechselrichterAuswahl.UseOsThemes = DefaultableBoolean.False;
            ultraButtonWechselrichterAuswahl.Click += ultraButtonWechselrichterAuswahl_Click;
            // 
            // ultraButtonNext
            // 
            appearanceNext.BackColor = Color.Transparent;
            appearanceNext.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            ultraButtonNext.Appearance = appearanceNext;
            ultraButtonNext.ButtonStyle = UIElementButtonStyle.Borderless;
            ultraButtonNext.Cursor = Cursors.Hand;
            appearanceNextHot.BorderColor = Color.Transparent;
            ultraButtonNext.HotTrackAppearance = appearanceNextHot;
            ultraButtonNext.ImageSize = new Size(23, 23);
            ultraButtonNext.ImeMode = ImeMode.NoControl;
            ultraButtonNext.Location = new Point(44, 12);
            ultraButtonNext.Name = "ultraButtonNext";
            appearanceNextPressed.BorderColor = Color.Transparent;
            ultraButtonNext.PressedAppearance = appearanceNextPressed;
            ultraButtonNext.ShowFocusRect = false;
            ultraButtonNext.ShowOutline = false;
            ultraButtonNext.Size = new Size(43, 44);
            ultraButtonNext.TabIndex = 2;
            ultraButtonNext.Tag = "Next";
            toolTip1.SetToolTip(ultraButtonNext, "Weiter");
            ultraButtonNext.UseOsThemes = DefaultableBoolean.False;
            ultraButtonNext.Click += ultraButtonNext_Click;
            // 
            // ultraButtonBack
            // 
            appearanceBack.BackColor = Color.Transparent;
            appearanceBack.BackColor2 = Color.Transparent;
            appearanceBack.BackColorAlpha = Alpha.Transparent;
            appearanceBack.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            ultraButtonBack.Appearance = appearanceBack;
            ultraButtonBack.ButtonStyle = UIElementButtonStyle.Borderless;
            ultraButtonBack.Cursor = Cursors.Hand;
            appearanceBackHot.BorderColor = Color.Transparent;
            ultraButtonBack.HotTrackAppearance = appearanceBackHot;
            ultraButtonBack.ImageSize = new Size(23, 23);
            ultraButtonBack.ImeMode = ImeMode.NoControl;
            ultraButtonBack.Location = new Point(9, 12);
            ultraButtonBack.Name = "ultraButtonBack";
            appearanceBackPressed.BorderColor = Color.Transparent;
            ultraButtonBack.PressedAppearance = appearanceBackPressed;
            ultraButtonBack.ShowFocusRect = false;
            ultraButtonBack.ShowOutline = false;
            ultraButtonBack.Size = new Size(45, 44);
            ultraButtonBack.TabIndex = 3;
            ultraButtonBack.Tag = "Back";
            toolTip1.SetToolTip(ultraButtonBack, "Zurück");
            ultraButtonBack.UseOsThemes = DefaultableBoolean.False;
            ultraButtonBack.Click += ultraButtonBack_Click;
            // 
            // tableLayoutPanelContent
            // 
            tableLayoutPanelContent.ColumnCount = 1;
            tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelContent.Controls.Add(panelUserControl, 0, 0);
            tableLayoutPanelContent.Dock = DockStyle.Fill;
            tableLayoutPanelContent.Location = new Point(3, 78);
            tableLayoutPanelContent.Name = "tableLayoutPanelContent";
            tableLayoutPanelContent.RowCount = 1;
            tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 527F));
            tableLayoutPanelContent.Size = new Size(770, 527);
            tableLayoutPanelContent.TabIndex = 0;
            // 
            // panelUserControl
            // 
            panelUserControl.AutoScroll = true;
            panelUserControl.CausesValidation = false;
            panelUserControl.Dock = DockStyle.Fill;
            panelUserControl.Location = new Point(3, 3);
            panelUserControl.Name = "panelUserControl";
            panelUserControl.Size = new Size(764, 521);
            panelUserControl.TabIndex = 3;
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(m_buttonHelp);
            panelBottom.Controls.Add(m_buttonCancel);
            panelBottom.Controls.Add(m_buttonOk);
            panelBottom.Dock = DockStyle.Fill;
            panelBottom.Location = new Point(3, 611);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(770, 39);
            panelBottom.TabIndex = 2;
            // 
            // m_buttonHelp
            // 
            m_buttonHelp.Anchor = AnchorStyles.Right;
            m_buttonHelp.FlatStyle = FlatStyle.System;
            m_buttonHelp.Image = Images.help;
            m_buttonHelp.ImeMode = ImeMode.NoControl;
            m_buttonHelp.Location = new Point(564, 8);
            m_buttonHelp.Margin = new Padding(4);
            m_buttonHelp.Name = "m_buttonHelp";
            m_buttonHelp.Size = new Size(30, 25);
            m_buttonHelp.TabIndex = 1;
            m_buttonHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            m_buttonHelp.UseVisualStyleBackColor = true;
            m_buttonHelp.Click += ultraButtonHelp_Click;
            // 
            // m_buttonCancel
            // 
            m_buttonCancel.Anchor = AnchorStyles.Right;
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            m_buttonCancel.FlatStyle = FlatStyle.System;
            m_buttonCancel.ImeMode = ImeMode.NoControl;
            m_buttonCancel.Location = new Point(687, 8);
            m_buttonCancel.Name = "m_buttonCancel";
            m_buttonCancel.Size = new Size(80, 25);
            m_buttonCancel.TabIndex = 3;
            m_buttonCancel.Text = "Abbrechen";
            m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            m_buttonOk.Anchor = AnchorStyles.Right;
            m_buttonOk.FlatStyle = FlatStyle.System;
            m_buttonOk.ImeMode = ImeMode.NoControl;
            m_buttonOk.Location = new Point(601, 8);
            m_buttonOk.Name = "m_buttonOk";
            m_buttonOk.Size = new Size(80, 25);
            m_buttonOk.TabIndex = 2;
            m_buttonOk.Text = "OK";
            m_buttonOk.UseVisualStyleBackColor = true;
            m_buttonOk.Click += m_buttonOk_Click;
            // 
            // FormClusterkonfig
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.EnablePreventFocusChange;
            ClientSize = new Size(776, 653);
            Controls.Add(tableLayoutPanelMain);
            Name = "FormClusterkonfig";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Konfiguration auswählen";
            HelpRequested += FormClusterkonfig_HelpRequested;
            KeyUp += FormClusterkonfig_KeyUp;
            tableLayoutPanelMain.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            tableLayoutPanelContent.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

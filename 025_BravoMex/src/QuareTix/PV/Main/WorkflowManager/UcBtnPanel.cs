/*
 * Builds a row of navigation buttons for a page workflow and sends each click to the workflow
 * controller. The constructor loads the header background and the optional company logo. It
 * registers one definition per page (image path, resource key name and text selector) in a
 * BtnListe, which creates the buttons and wires them all to one click handler. UpdateVisibility
 * stores the visibility map, which Load replays. Layout is redone on every resize, within the
 * panel width minus the logo width. UpdateButtonAppearance marks the current page by swapping in
 * the pressed image and keeps the normal image in Appearance.Tag.
 */
using Infragistics.Win.Misc;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PV.Main.WorkflowManager
{
    public class UcBtnPanel : UserControl, IUcBtnPanel
    {
        #region Fields (7) 

        private readonly IAlsavexLogger _logger;
        private readonly BtnListe _btnListe;
        private IWorkflowController _wfController;
        /// <summary>
        /// Last non-null map passed to UpdateVisibility, replayed by UcBtnPanel_Load; it stays null
        /// until UpdateVisibility receives a non-null map.
        /// </summary>
        private Dictionary<string, bool> _btnVisibility;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        private PictureBox PicBoxLogoFirmaTop;

        #endregion Fields

        #region Constructors (1) 

        public UcBtnPanel(IWorkflowController iWorkFlowContr)
        {
            _btnListe = new BtnListe();
            // The panel stays hidden and its layout suspended while buttons are built; both are
            // undone at the end of the constructor.
            this.Visible = false;
            this.SuspendLayout();
            _wfController = iWorkFlowContr;
            _logger = AlsavexLoggingConfiguration.GetLogger<UcBtnPanel>();

            // Must run before the lines below, because it creates PicBoxLogoFirmaTop and toolTip,
            // which they use.
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            //Bilder zuweisen
            this.BackgroundImage = new Bitmap(ProgramManagement.Paths.ImageHeaderPath);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // Overrides the designer default of hidden with the application setting.
            PicBoxLogoFirmaTop.Visible = ProgramManagement.AppInfo.CompanyLogoVisible;

            // The designer image is replaced only when the company image file exists on disk.
            if (System.IO.File.Exists(ProgramManagement.Paths.ImageCompanyTopPath))
            {
                PicBoxLogoFirmaTop.Image = new Bitmap(ProgramManagement.Paths.ImageCompanyTopPath);
            }

            //Buttons erzeugen
            #region Buttondefinitionen

            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageBackPath, nameof(Resources.RS_ZurueckMitShortCut), r => Resources.RS_ZurueckMitShortCut));
            // nameof gives the property name as a string, for example "RS_WeiterMitShortCut",
            // which serves as the key, while the lambda supplies the translated text.
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageNextPath, nameof(Resources.RS_WeiterMitShortCut), r => Resources.RS_WeiterMitShortCut));

            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageWelcomePath, nameof(Resources.RS_Willkommen), r => Resources.RS_Willkommen));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageProjectdataPath, nameof(Resources.RS_Projektdaten), r => Resources.RS_Projektdaten));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageProjectSelection, nameof(Resources.RS_ArtDerAnlage), r => Resources.RS_ArtDerAnlage));

            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageVerbrauchPath, nameof(Resources.RS_Verbrauch), r => Resources.RS_Verbrauch));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageThermiePath, nameof(Resources.RS_ThermischesSystem), r => Resources.RS_ThermischesSystem));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.Image3DVisuPath, nameof(Resources.RS_3D_Planung), r => Resources.RS_3D_Planung));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageModulPath, nameof(Resources.RS_PVModule), r => Resources.RS_PVModule));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageModulVerschaltungPath, nameof(Resources.RS_WechselrichterPlural), r => Resources.RS_WechselrichterPlural));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageZusatzgeneratorPath, nameof(Resources.RS_Zusatzgenerator), r => Resources.RS_Zusatzgenerator));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageElektroAuto, nameof(Resources.RS_ElektroAutos), r => Resources.RS_ElektroAutos));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageBatterieSystem, nameof(Resources.RS_Batteriesystem), r => Resources.RS_Batteriesystem));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageBatterieSystem, nameof(Resources.RS_Clusters), r => Resources.RS_Clusters));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageCablePath, nameof(Resources.RS_Kabels), r => Resources.RS_Kabels));


            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImagePlanPath, nameof(Resources.RS_PläneUStueckliste), r => Resources.RS_PläneUStueckliste));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageEconomyPath, nameof(Resources.RS_Wirtschaftlichkeit), r => Resources.RS_Wirtschaftlichkeit));


            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageSimulationPath, nameof(Resources.RS_Ergebnisse), r => Resources.RS_Ergebnisse));
            _btnListe.Add(new BtnDictItem(ProgramManagement.Paths.ImageResultsPath, nameof(Resources.RS_Presentation), r => Resources.RS_Presentation));
            #endregion

            // GenerateButtonStructures
            _btnListe.GenerateButtons(toolTip, uBtn_Click);

            // Only the buttons in VisibleButtons at this point are added to Controls.
            this.Controls.AddRange(_btnListe.VisibleButtons.ToArray());

            // Anzeige beenden!
            this.ResumeLayout();

            this.Visible = true;
        }

        #endregion Constructors

        #region Other Members (10) 

        /// <summary>
        /// Each pass first restores any button still holding a stashed image in Appearance.Tag,
        /// then highlights the match. For example, calling with "A" and then "B" restores A's
        /// normal image and shows B's pressed image. Calling twice with "A" restores A and stashes
        /// it again, so the normal image is kept.
        /// </summary>
        public void UpdateButtonAppearance(string btnTag)
        {
            foreach (var button in _btnListe.Buttons)
            {
                if (button.Appearance.Tag != null) // Reset
                {
                    button.Appearance.Image = button.Appearance.Tag;
                    button.Appearance.Tag = null;
                    button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
                }
                // Exact, case-sensitive string comparison against the button's tag text.
                if (button.Tag.ToString().Equals(btnTag))
                {
                    button.Appearance.Tag = button.Appearance.Image; // Store image if not already done.
                    button.Appearance.Image = button.PressedAppearance.Image;
                    button.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
                }
            }
        }

        public void Translate()
        {
            // Button texts and tooltips are refreshed through the same ToolTip instance the
            // buttons were built with.
            _btnListe.Retranslate(toolTip);
        }

        public void UpdateVisibility(Dictionary<string, bool> btnVisibility)
        {
            // A null map is logged and ignored, so the previous visibility and layout stay as they
            // were.
            if (btnVisibility == null)
            {
                _logger.Error("btnVisibility" + Resources.RS_NullOngültig);
                return;
            }
           _btnVisibility = btnVisibility;

           _btnListe.UpdateVisibility(btnVisibility);
           // The logo width is subtracted even when the logo is hidden. With the designer sizes,
           // 960 minus 118 leaves 842 pixels for buttons.
           _btnListe.Rearrange(Width - PicBoxLogoFirmaTop.Width);

           Refresh();
        }

        public void SetBackBtnEnabled(bool enabled)
        {
            _btnListe.BackBtn.Enabled = enabled;
        }

        public void SetNextBtnEnabled(bool enabled)
        {
            _btnListe.NextBtn.Enabled = enabled;
        }

        /// <summary>
        /// The wait cursor shows only while the controller call runs synchronously. If
        /// _wfController is null, the click does nothing but flip the cursor.
        /// </summary>
        private void uBtn_Click(object sender, EventArgs e)
        {
            UltraButton myCheckButton = (UltraButton)sender;
            this.Cursor = GardazoCursors.WaitCursor;
            object tag = myCheckButton.Tag;

            // Object == is reference equality here, so Back and Next are recognised only by the
            // very tag object held by BtnListe.BackBtn and NextBtn.
            if (tag == _btnListe.BackBtn.Tag)
            {
                _wfController?.GoToPreviousPage();
            }
            else if (tag == _btnListe.NextBtn.Tag)
            {
                _wfController?.GoToNextPage();
            }
            else
            {
                // Every other button passes its tag text to the controller as the page key.
                _wfController?.GoToPage(tag.ToString());
            }

            this.Cursor = Cursors.Default;
        }

        private void UcBtnPanel_Resize(object sender, EventArgs e)
        {
            // Uses the same width rule as UpdateVisibility, so a resize keeps buttons clear of the
            // logo.
            _btnListe.Rearrange(Width - PicBoxLogoFirmaTop.Width);
        }

        private void UcBtnPanel_Load(object sender, EventArgs e)
        {
            // Reapplies a map set before the control was loaded. If none was set, only an error is
            // logged.
            if (_btnVisibility != null)
            {
                UpdateVisibility(_btnVisibility);
            }
            else
            {
                _logger?.Error(Resources.RS_KeinButtonVisibilityDictionary);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltip created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the logo is docked right at 118x76 in a 960x76 panel, and the Load and
        /// Resize handlers are hooked up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBtnPanel));
            this.toolTip = new ToolTip(this.components);
            this.PicBoxLogoFirmaTop = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.PicBoxLogoFirmaTop).BeginInit();
            this.SuspendLayout();
            // 
            // PicBoxLogoFirmaTop
            // 
            this.PicBoxLogoFirmaTop.Dock = DockStyle.Right;
            this.PicBoxLogoFirmaTop.Image = (Image)resources.GetObject("PicBoxLogoFirmaTop.Image");
            this.PicBoxLogoFirmaTop.Location = new Point(842, 0);
            this.PicBoxLogoFirmaTop.Name = "PicBoxLogoFirmaTop";
            this.PicBoxLogoFirmaTop.Size = new Size(118, 76);
            this.PicBoxLogoFirmaTop.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicBoxLogoFirmaTop.TabIndex = 25;
            this.PicBoxLogoFirmaTop.TabStop = false;
            this.PicBoxLogoFirmaTop.Visible = false;
            // 
            // UcBtnPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.PicBoxLogoFirmaTop);
            this.DoubleBuffered = true;
            this.Name = "UcBtnPanel";
            this.Size = new Size(960, 76);
            this.Load += new EventHandler(this.UcBtnPanel_Load);
            this.Resize += new EventHandler(this.UcBtnPanel_Resize);
            ((System.ComponentModel.ISupportInitialize)this.PicBoxLogoFirmaTop).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Other Members
    }
}

/*
 * A WinForms panel for editing the mounting settings of bifacial PV modules on one module area.
 * LoadData takes a ModuleAreaModel and decides which hints, labels, image and editors to show. It
 * then fills the editors from the model's BifacialityModel. From then on, each editor's
 * ValueChanged handler writes its value straight back into that model. The vertical module count
 * is the exception: it recalculates the mounting-structure width through the model and refreshes
 * the width label. The handlers depend on LoadData having run first.
 */
#region usings

using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

#endregion

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucBifacial : UserControl
    {
        #region member attributes

        /// <summary>
        /// Area being edited; set by LoadData and read by every ValueChanged handler.
        /// </summary>
        private ModuleAreaModel _areaModel;
        // Set while LoadData shows the stored module count, whose handler would rebuild the width.
        private bool _loading;

        private System.ComponentModel.IContainer components;
        private AlsavexGroupBox grbBifacial;
        private Label lblBifacialityModus;
        private Label lblBifacialViewFactor;
        private Label lblBifacialViewFactorText2;
        private AlsavexNumericEditor nudBifacialViewFactorHeight;
        private AlsavexNumericEditor nudBifacialViewFactorModuleNumberVertical;
        private AlsavexNumericEditor nudBifacialViewFactorRowDistance;
        private Label lblBifacialViewFactorText6;
        private Label lblBifacialViewFactorText3;
        private Label lblBifacialViewFactorText5;
        private Label lblBifacialViewFactorText4;
        private Label lblBifacialViewFactorText8;
        private Label lblBifacialViewFactorText1;
        private AlsavexNumericEditor nudBifacialViewFactorShadingByMountingSystem;
        private Label lblBifacialViewFactorShadingByMountingSystem;
        private AlsavexPictureBox pubBifacialViewFactorImage;
        private Label lblBifacialViewFactorText7;
        private Label lblBifacialityHint;

        #endregion

        #region constructors & destructors

        /// <summary>
        /// InitializeTexts must follow InitializeComponent, because it writes into controls that
        /// are only created there. GuiConfig then applies the user's preferences to the finished
        /// controls.
        /// </summary>
        public ucBifacial()
        {
            InitializeComponent();
            InitializeTexts();
            //Preferences einstellen
            GuiConfig.Instance.ConfigureControls(this);

        }

        #endregion

        #region private methods

        /// <summary>
        /// Replaces the designer's fixed German captions with localized resource strings. The row
        /// distance and height captions get a colon appended because their resources lack one.
        /// </summary>
        private void InitializeTexts()
        {
            this.grbBifacial.Text = Resources.RS_AufständerungFürBifazialeModule;
            this.lblBifacialityModus.Text = Resources.RS_Modus;
            this.lblBifacialViewFactor.Text = Resources.RS_Reihenabstand + ":";
            this.lblBifacialViewFactorText1.Text = Resources.RS_Aufständerungshöhe + ":";
            this.lblBifacialViewFactorText2.Text = Resources.RS_AnzahlModuleVertikal;
            this.lblBifacialViewFactorShadingByMountingSystem.Text = Resources.RS_VerschattungDurchMontageSystem;
            this.lblBifacialityHint.Text = Resources.RS_BifazialNurMitEntsprechendemModulUndEinbausituation;
            this.lblBifacialViewFactorText5.Text = Resources.RS_GegenseitigeVerschattungDerModulreihenWirdNichtBeruecksichtigt;
        }

        /// <summary>
        /// Designer layout. Each editor's start Value is set before its ValueChanged handler is
        /// attached, so building the control writes nothing into a model.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbBifacial = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.lblBifacialityHint = new System.Windows.Forms.Label();
            this.pubBifacialViewFactorImage = new QuareTix.Common.Forms.AlsavexPictureBox();
            this.lblBifacialViewFactorText7 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText8 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText6 = new System.Windows.Forms.Label();
            this.nudBifacialViewFactorShadingByMountingSystem = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.nudBifacialViewFactorModuleNumberVertical = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.nudBifacialViewFactorHeight = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.nudBifacialViewFactorRowDistance = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblBifacialViewFactorText4 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorShadingByMountingSystem = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText2 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText1 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText3 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactorText5 = new System.Windows.Forms.Label();
            this.lblBifacialViewFactor = new System.Windows.Forms.Label();
            this.lblBifacialityModus = new System.Windows.Forms.Label();
            this.grbBifacial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pubBifacialViewFactorImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorShadingByMountingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorModuleNumberVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorRowDistance)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBifacial
            // 
            this.grbBifacial.Controls.Add(this.lblBifacialityHint);
            this.grbBifacial.Controls.Add(this.pubBifacialViewFactorImage);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText7);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText8);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText6);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText4);
            this.grbBifacial.Controls.Add(this.nudBifacialViewFactorShadingByMountingSystem);
            this.grbBifacial.Controls.Add(this.nudBifacialViewFactorModuleNumberVertical);
            this.grbBifacial.Controls.Add(this.nudBifacialViewFactorHeight);
            this.grbBifacial.Controls.Add(this.nudBifacialViewFactorRowDistance);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText5);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorShadingByMountingSystem);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText2);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText1);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactorText3);
            this.grbBifacial.Controls.Add(this.lblBifacialityModus);
            this.grbBifacial.Controls.Add(this.lblBifacialViewFactor);
            this.grbBifacial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbBifacial.Location = new System.Drawing.Point(0, 0);
            this.grbBifacial.Name = "grbBifacial";
            this.grbBifacial.Size = new System.Drawing.Size(684, 225);
            this.grbBifacial.TabIndex = 52;
            this.grbBifacial.TabStop = false;
            this.grbBifacial.Text = "Bifacial";
            // 
            // lblBifacialityHint
            // 
            this.lblBifacialityHint.AutoSize = true;
            this.lblBifacialityHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBifacialityHint.ImeMode = ImeMode.NoControl;
            this.lblBifacialityHint.Location = new System.Drawing.Point(340, 32);
            this.lblBifacialityHint.Name = "lblBifacialityHint";
            this.lblBifacialityHint.Size = new System.Drawing.Size(309, 13);
            this.lblBifacialityHint.TabIndex = 53;
            this.lblBifacialityHint.Text = "(Modus manuell gewählt)";
            // 
            // pubBifacialViewFactorImage
            // 
            this.pubBifacialViewFactorImage.DefaultImage = null;
            this.pubBifacialViewFactorImage.Image = null;
            this.pubBifacialViewFactorImage.Location = new System.Drawing.Point(400, 60);
            this.pubBifacialViewFactorImage.Name = "pubBifacialViewFactorImage";
            this.pubBifacialViewFactorImage.Size = new System.Drawing.Size(249, 126);
            this.pubBifacialViewFactorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pubBifacialViewFactorImage.TabIndex = 4;
            this.pubBifacialViewFactorImage.TabStop = false;
            // 
            // lblBifacialViewFactorText7
            // 
            this.lblBifacialViewFactorText7.AutoSize = true;
            this.lblBifacialViewFactorText7.Location = new System.Drawing.Point(236, 144);
            this.lblBifacialViewFactorText7.Name = "lblBifacialViewFactorText7";
            this.lblBifacialViewFactorText7.Size = new System.Drawing.Size(15, 13);
            this.lblBifacialViewFactorText7.TabIndex = 3;
            this.lblBifacialViewFactorText7.Text = "%";
            // 
            // lblBifacialViewFactorText8
            // 
            this.lblBifacialViewFactorText8.AutoSize = true;
            this.lblBifacialViewFactorText8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBifacialViewFactorText8.Location = new System.Drawing.Point(236, 116);
            this.lblBifacialViewFactorText8.Name = "lblBifacialViewFactorText8";
            this.lblBifacialViewFactorText8.Size = new System.Drawing.Size(33, 13);
            this.lblBifacialViewFactorText8.TabIndex = 3;
            this.lblBifacialViewFactorText8.Text = "m<sup>";
            // 
            // lblBifacialViewFactorText6
            // 
            this.lblBifacialViewFactorText6.AutoSize = true;
            this.lblBifacialViewFactorText6.Location = new System.Drawing.Point(236, 88);
            this.lblBifacialViewFactorText6.Name = "lblBifacialViewFactorText6";
            this.lblBifacialViewFactorText6.Size = new System.Drawing.Size(15, 13);
            this.lblBifacialViewFactorText6.TabIndex = 2;
            this.lblBifacialViewFactorText6.Text = "m";
            // 
            // lblBifacialViewFactorText4
            // 
            this.lblBifacialViewFactorText4.AutoSize = true;
            this.lblBifacialViewFactorText4.Location = new System.Drawing.Point(236, 60);
            this.lblBifacialViewFactorText4.Name = "lblBifacialViewFactorText4";
            this.lblBifacialViewFactorText4.Size = new System.Drawing.Size(15, 13);
            this.lblBifacialViewFactorText4.TabIndex = 2;
            this.lblBifacialViewFactorText4.Text = "m";
            // 
            // nudBifacialViewFactorShadingByMountingSystem
            // 
            this.nudBifacialViewFactorShadingByMountingSystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudBifacialViewFactorShadingByMountingSystem.Location = new System.Drawing.Point(150, 144);
            this.nudBifacialViewFactorShadingByMountingSystem.Name = "nudBifacialViewFactorShadingByMountingSystem";
            this.nudBifacialViewFactorShadingByMountingSystem.Size = new System.Drawing.Size(80, 16);
            this.nudBifacialViewFactorShadingByMountingSystem.TabIndex = 40;
            this.nudBifacialViewFactorShadingByMountingSystem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
  this.nudBifacialViewFactorShadingByMountingSystem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBifacialViewFactorShadingByMountingSystem.ValueChanged += new System.EventHandler(this.nudBifacialViewFactorShadingByMountingSystem_ValueChanged);
            // 
            // nudBifacialViewFactorModuleNumberVertical
            // 
            this.nudBifacialViewFactorModuleNumberVertical.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudBifacialViewFactorModuleNumberVertical.Location = new System.Drawing.Point(150, 116);
            this.nudBifacialViewFactorModuleNumberVertical.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudBifacialViewFactorModuleNumberVertical.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBifacialViewFactorModuleNumberVertical.Name = "nudBifacialViewFactorModuleNumberVertical";
            this.nudBifacialViewFactorModuleNumberVertical.Size = new System.Drawing.Size(80, 16);
            this.nudBifacialViewFactorModuleNumberVertical.TabIndex = 30;
            this.nudBifacialViewFactorModuleNumberVertical.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBifacialViewFactorModuleNumberVertical.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBifacialViewFactorModuleNumberVertical.ValueChanged += new System.EventHandler(this.nudBifacialViewFactorModuleNumberVertical_ValueChanged);
            // 
            // nudBifacialViewFactorHeight
            // 
            this.nudBifacialViewFactorHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudBifacialViewFactorHeight.DecimalPlaces = 2;
            this.nudBifacialViewFactorHeight.Location = new System.Drawing.Point(150, 88);
            this.nudBifacialViewFactorHeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBifacialViewFactorHeight.Name = "nudBifacialViewFactorHeight";
            this.nudBifacialViewFactorHeight.Size = new System.Drawing.Size(80, 16);
            this.nudBifacialViewFactorHeight.TabIndex = 20;
            this.nudBifacialViewFactorHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBifacialViewFactorHeight.ValueChanged += new System.EventHandler(this.nudBifacialViewFactorHeight_ValueChanged);
            // 
            // nudBifacialViewFactorRowDistance
            // 
            this.nudBifacialViewFactorRowDistance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudBifacialViewFactorRowDistance.DecimalPlaces = 2;
            this.nudBifacialViewFactorRowDistance.Location = new System.Drawing.Point(150, 60);
            this.nudBifacialViewFactorRowDistance.Name = "nudBifacialViewFactorRowDistance";
            this.nudBifacialViewFactorRowDistance.Size = new System.Drawing.Size(80, 16);
            this.nudBifacialViewFactorRowDistance.TabIndex = 10;
            this.nudBifacialViewFactorRowDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBifacialViewFactorRowDistance.ValueChanged += new System.EventHandler(this.nudBifacialViewFactorRowDistance_ValueChanged);
            // 
            // lblBifacialViewFactorShadingByMountingSystem
            // 
            this.lblBifacialViewFactorShadingByMountingSystem.AutoSize = true;
            this.lblBifacialViewFactorShadingByMountingSystem.Location = new System.Drawing.Point(7, 144);
            this.lblBifacialViewFactorShadingByMountingSystem.MaximumSize = new System.Drawing.Size(140, 0);
            this.lblBifacialViewFactorShadingByMountingSystem.Name = "lblBifacialViewFactorShadingByMountingSystem";
            this.lblBifacialViewFactorShadingByMountingSystem.Size = new System.Drawing.Size(138, 26);
            this.lblBifacialViewFactorShadingByMountingSystem.TabIndex = 0;
            this.lblBifacialViewFactorShadingByMountingSystem.Text = "Verschattung durch Montagesystem";
            // 
            // lblBifacialViewFactorText2
            // 
            this.lblBifacialViewFactorText2.AutoSize = true;
            this.lblBifacialViewFactorText2.Location = new System.Drawing.Point(7, 116);
            this.lblBifacialViewFactorText2.Name = "lblBifacialViewFactorText2";
            this.lblBifacialViewFactorText2.Size = new System.Drawing.Size(124, 13);
            this.lblBifacialViewFactorText2.TabIndex = 0;
            this.lblBifacialViewFactorText2.Text = "Anzahl Module vertikal:";
            // 
            // lblBifacialViewFactorText1
            // 
            this.lblBifacialViewFactorText1.AutoSize = true;
            this.lblBifacialViewFactorText1.Location = new System.Drawing.Point(7, 88);
            this.lblBifacialViewFactorText1.Name = "lblBifacialViewFactorText1";
            this.lblBifacialViewFactorText1.Size = new System.Drawing.Size(120, 13);
            this.lblBifacialViewFactorText1.TabIndex = 0;
            this.lblBifacialViewFactorText1.Text = "Aufständerungshöhe:";
            // 
            // lblBifacialViewFactorText3
            // 
            this.lblBifacialViewFactorText3.AutoSize = true;
            this.lblBifacialViewFactorText3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBifacialViewFactorText3.Location = new System.Drawing.Point(147, 32);
            this.lblBifacialViewFactorText3.Name = "lblBifacialViewFactorText3";
            this.lblBifacialViewFactorText3.Size = new System.Drawing.Size(110, 13);
            this.lblBifacialViewFactorText3.TabIndex = 0;
            this.lblBifacialViewFactorText3.Text = "(vertikale Module)";
            // 
            // lblBifacialViewFactorText5
            // 
            this.lblBifacialViewFactorText5.AutoSize = true;
            this.lblBifacialViewFactorText5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBifacialViewFactorText5.Location = new System.Drawing.Point(147, 189);
            this.lblBifacialViewFactorText5.Name = "lblBifacialViewFactorText5";
            this.lblBifacialViewFactorText5.Size = new System.Drawing.Size(362, 13);
            this.lblBifacialViewFactorText5.TabIndex = 0;
            this.lblBifacialViewFactorText5.Text = "Reihenabstand:";
            // 
            // lblBifacialViewFactor
            // 
            this.lblBifacialViewFactor.AutoSize = true;
            this.lblBifacialViewFactor.Location = new System.Drawing.Point(7, 60);
            this.lblBifacialViewFactor.Name = "lblBifacialViewFactor";
            this.lblBifacialViewFactor.Size = new System.Drawing.Size(94, 13);
            this.lblBifacialViewFactor.TabIndex = 0;
            this.lblBifacialViewFactor.Text = "Reihenabstand:";
            // 
            // lblBifacialityModus
            // 
            this.lblBifacialityModus.AutoSize = true;
            this.lblBifacialityModus.Location = new System.Drawing.Point(7, 32);
            this.lblBifacialityModus.Name = "lblBifacialityModus";
            this.lblBifacialityModus.Size = new System.Drawing.Size(54, 13);
            this.lblBifacialityModus.TabIndex = 0;
            this.lblBifacialityModus.Text = "Modus";
            // 
            // ucBifacial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBifacial);
            this.Name = "ucBifacial";
            this.Size = new System.Drawing.Size(684, 225);
            this.grbBifacial.ResumeLayout(false);
            this.grbBifacial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pubBifacialViewFactorImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorShadingByMountingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorModuleNumberVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBifacialViewFactorRowDistance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region public methods

        /// <summary>
        /// The first branch covers a module that has a bifaciality factor above zero while the area
        /// does not use bifaciality. In that case only the hint is shown, moved to the left edge.
        /// Otherwise the mode label shows the backside irradiance model text, along with the image
        /// and the note.
        /// </summary>
        public void LoadData(ModuleAreaModel areaModel, bool isEditable)
        {
            // Assign the model first: setting the editors' Value below fires the ValueChanged
            // handlers, and they write straight into _areaModel (the module count's stands aside).
            _areaModel = areaModel;
            BifacialityModel bifacialityModel = areaModel.Data.BifacialityModel;

            bool isBifacialUsed = areaModel.Data.BifacialityModel.HasBifaciality;
            if (areaModel.Data.PvModuleModel.Data.BifacialityFactor != null && areaModel.Data.PvModuleModel.Data.BifacialityFactor > 0 && !isBifacialUsed)
            {
                lblBifacialityModus.Visible = false;


                lblBifacialityHint.Visible = true;
                lblBifacialityHint.Left = 7;

                this.lblBifacialViewFactorText3.Visible = false;
                this.pubBifacialViewFactorImage.Visible = false;
                this.lblBifacialViewFactorText5.Visible = false;
            }
            else
            {
                lblBifacialityHint.Visible = false;

                lblBifacialityModus.Visible = true;
                lblBifacialViewFactorText3.Visible = true;
                lblBifacialViewFactorText3.Text = bifacialityModel.BacksideIrradianceModelText();
                pubBifacialViewFactorImage.Visible = true;
                lblBifacialViewFactorText5.Visible = true;
            }

            //ViewFactor
            bool isViewFactor = bifacialityModel.IsViewFactor();
            lblBifacialViewFactor.Visible = isViewFactor; //Reihenabstand
            lblBifacialViewFactorText1.Visible = isViewFactor; //Aufständerungshöhe
            lblBifacialViewFactorText2.Visible = isViewFactor; //Anzahl Module vertikal:
            lblBifacialViewFactorText8.Visible = isViewFactor;
            lblBifacialViewFactorShadingByMountingSystem.Visible = isViewFactor;
            lblBifacialViewFactorText4.Visible = isViewFactor; //m
            lblBifacialViewFactorText6.Visible = isViewFactor; //m
            lblBifacialViewFactorText7.Visible = isViewFactor; //%

            // Read-only view-factor mode also hides the note about mutual row shading.
            if (isViewFactor && !isEditable)
                lblBifacialViewFactorText5.Visible = false;


            if (!isEditable)
            {
                // A read-only panel shows no group caption.
                grbBifacial.Text = "";
            }

            // View factor gets its own image, otherwise a vertical setup gets the vertical image,
            // and any other case shows no image.
            this.pubBifacialViewFactorImage.Image = isViewFactor
        ? new Bitmap(ProgramManagement.Paths.ImageBifacialViewFactor)
        : bifacialityModel.IsVertical()
           ? new Bitmap(ProgramManagement.Paths.ImageBifacialVertical)
           : null;

            // In view-factor mode the image sits at x=400, right of the editors. Otherwise it
            // lines up with the mode text label (x=147).
            this.pubBifacialViewFactorImage.Left = isViewFactor ? 400 : this.lblBifacialViewFactorText3.Left;
            this.pubBifacialViewFactorImage.BorderStyle = AlsavexPictureBox.BorderStyles.Standard;

            this.nudBifacialViewFactorRowDistance.Visible = isViewFactor;
            this.nudBifacialViewFactorHeight.Visible = isViewFactor;
            this.nudBifacialViewFactorModuleNumberVertical.Visible = isViewFactor;
            this.nudBifacialViewFactorShadingByMountingSystem.Visible = isViewFactor;

            //Eingabefelder
            this.nudBifacialViewFactorHeight.Value = (decimal)bifacialityModel.Data.HeightFromGroundOfMountingStructure.Value;
            this.nudBifacialViewFactorRowDistance.Value = (decimal)bifacialityModel.Data.RowDistanceOfMountingStructure.Value;

            // Raises the editor's limit so a stored count stays in range. For example, 6 modules
            // would exceed the designer maximum of 5, so the maximum becomes 6. The minimum of 1
            // is not adjusted.
            if (bifacialityModel.AnzahlModule > nudBifacialViewFactorModuleNumberVertical.Maximum)
                this.nudBifacialViewFactorModuleNumberVertical.Maximum = bifacialityModel.AnzahlModule;

            _loading = true;
            this.nudBifacialViewFactorModuleNumberVertical.Value = bifacialityModel.AnzahlModule;
            _loading = false;
            // The model stores shading as a fraction and the editor shows percent, so 0.05 is
            // displayed as 5. The handler then fires and writes 5 / 100 = 0.05 back.
            this.nudBifacialViewFactorShadingByMountingSystem.Value = (decimal)bifacialityModel.Data.ShadingByMountingStructure.Value * 100;

            // Replaces the designer placeholder with the width the model reports for the loaded
            // count.
            this.lblBifacialViewFactorText8.Text = bifacialityModel.GetWidthOfMountingStructureAsString();

            this.nudBifacialViewFactorRowDistance.Enabled = isEditable;
            this.nudBifacialViewFactorHeight.Enabled = isEditable;
            this.nudBifacialViewFactorModuleNumberVertical.Enabled = isEditable;

            // Shading stays editable whatever isEditable says.
            this.nudBifacialViewFactorShadingByMountingSystem.Enabled = true;
        }

        #endregion

        #region event handlers

        private void nudBifacialViewFactorHeight_ValueChanged(object sender, EventArgs e)
        {
            _areaModel.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value = (double)this.nudBifacialViewFactorHeight.Value;            
        }

        private void nudBifacialViewFactorRowDistance_ValueChanged(object sender, EventArgs e)
        {
            _areaModel.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value = (double)this.nudBifacialViewFactorRowDistance.Value;
        }

        /// <summary>
        /// Skipped while LoadData sets the stored count. On a user change, the model gets the new
        /// count together with the module dimension that GetModuleWidthB picks from the module's
        /// width and height in meters. It then recalculates the structure width, and the label is
        /// refreshed from it.
        /// </summary>
        private void nudBifacialViewFactorModuleNumberVertical_ValueChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;
            BifacialityModel container = _areaModel.Data.BifacialityModel;
            container.SetWidthOfMountingStructure((int)this.nudBifacialViewFactorModuleNumberVertical.Value, container.GetModuleWidthB(_areaModel.Data.PvModuleModel.BreiteInMetern(), _areaModel.Data.PvModuleModel.HoeheInMetern()));
            this.lblBifacialViewFactorText8.Text = container.GetWidthOfMountingStructureAsString();
        }

        private void nudBifacialViewFactorShadingByMountingSystem_ValueChanged(object sender, EventArgs e)
        {
            // Turns the percent shown back into a fraction: 25 becomes 0.25.
            _areaModel.Data.BifacialityModel.Data.ShadingByMountingStructure.Value = (double)this.nudBifacialViewFactorShadingByMountingSystem.Value / 100;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Releases the designer's component container when one exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

/*
 * A Windows Forms user control that shows and edits the bifacial mounting settings of one module
 * area. The constructor builds the child controls, sets their localized texts and applies the
 * shared GUI configuration. LoadData then binds a ModuleAreaModel, switches controls on or off for
 * the backside irradiance mode and fills the editors. Each ValueChanged handler writes its
 * editor's value straight back into the bound model's bifaciality data, so the handlers depend on
 * LoadData having set _areaModel first.
 */
using System;
using System.Windows.Forms;
using Resx = BravoMex.Infrastructure.Resources.Properties.Resources;
using System.Drawing;
using QuareTix.Common.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Resources.Core;


namespace BravoMex.PV.GUI.UserControls
{
	public class ucBifacial : UserControl
	{
		/// <summary>
		/// Model bound by LoadData and read by every ValueChanged handler; it stays null until
		/// LoadData runs.
		/// </summary>
		private ModuleAreaModel _areaModel;
		private System.ComponentModel.IContainer components = null;
		private AlsavexGroupBox _groupBox;
		private Label _labelCommabDK;
		private Label _labelCommabOpfK;
		private Label _labelCommabLK;
		private AlsavexNumericEditor _widthNumberEditor;
		private AlsavexNumericEditor _heightNumberEditor;
		private AlsavexNumericEditor _rowDistanceNumberEditor;
		private Label _labelNumbersOfModules;
		private Label _heightLabel;
		private Label _imageInfo;
		private Label _labelImage;
		private Label _labelRowDistance;
		private Label _labelModuleShadeP;
		private AlsavexNumericEditor _shadingNumberEditor;
		private Label _labelModuleShade;
		private AlsavexPictureBox _pictureBox;
		private Label _labelNotice;
		private Label _labelValidFor;



		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123")]
		public ucBifacial()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the labels it fills are only created there.
			CultureResources();
			GuiConfig.Instance.ConfigureControls(this);
	    }


	    private void CultureResources()
	    {
			_groupBox.Text = Resx.RS_AufständerungFürBifazialeModule;
        	_labelImage.Text = Resx.RS_Modus;
            _labelRowDistance.Text = Resx.RS_Reihenabstand + Resx.RS_RA_LBL_RA_D;
            _heightLabel.Text = Resx.RS_Aufständerungshöhe + Resx.RS_RA_La_A_D;
            _labelNumbersOfModules.Text = Resx.RS_AnzahlModuleVertikal;
            _labelModuleShade.Text = Resx.RS_VerschattungDurchMontageSystem;
			_labelValidFor.Text = Resx.RS_BifazialNurMitEntsprechendemModulUndEinbausituation;
            _labelNotice.Text = Resx.RS_GegenseitigeVerschattungDerModulreihenWirdNichtBeruecksichtigt;
        }

        

        /// <summary>
        /// Binds the area model and rebuilds the visible state; isEditable decides whether the
        /// height, row distance and width editors are enabled and whether the group box keeps its
        /// title.
        /// </summary>
        public void LoadData(ModuleAreaModel areaModel, bool isEditable)
        {
            _areaModel = areaModel;
            BifacialityModel bifaciliality = areaModel.Data.BifacialityModel;

            bool isVisible = areaModel.Data.BifacialityModel.HasBifaciality;
            // A module with a positive bifaciality factor on an area where bifaciality is switched
            // off shows only the validity hint. The hint moves to the left margin (7) that the
            // mode label uses otherwise.
            if ((areaModel.Data.PvModuleModel.Data.BifacialityFactor > 0) && (!isVisible))
            {
                _labelValidFor.Visible = true;
                _labelValidFor.Left = 7;
                _labelImage.Visible = false;
                _imageInfo.Visible = false;
                _pictureBox.Visible = false;
                _labelNotice.Visible = false;
            }
            else
            {
                _labelValidFor.Visible = false;
                _labelImage.Visible = true;
                _imageInfo.Visible = true;
                _imageInfo.Text = bifaciliality.BacksideIrradianceModelText();
                _pictureBox.Visible = true;
                _labelNotice.Visible = true;
            }

            // Row distance, height, module count and shading inputs, with their unit labels, only
            // appear in view-factor mode.
            bool isViewFactor = bifaciliality.IsViewFactor();
            _heightLabel.Visible = isViewFactor;
            _labelRowDistance.Visible = isViewFactor;
            _labelNumbersOfModules.Visible = isViewFactor;
            _widthNumberEditor.Visible = isViewFactor;
            _labelModuleShade.Visible = isViewFactor;
            _labelCommabDK.Visible = isViewFactor;
            _labelCommabLK.Visible = isViewFactor;
            _widthNumberEditor.Visible = isViewFactor;
            _labelModuleShade.Visible = isViewFactor;
            _labelModuleShadeP.Visible = isViewFactor;
            _labelCommabOpfK.Visible = isViewFactor;

            // A read-only view-factor display drops the notice that the else branch above made
            // visible.
            if (isViewFactor && !isEditable)
            {
                _labelNotice.Visible = false;
            }

            if (!isEditable)
            {
                _groupBox.Text = String.Empty;
            }
            // View-factor mode takes precedence over vertical mode; any other mode leaves the
            // picture empty. A new Bitmap is loaded from its path on every call.
            _pictureBox.Image = (isViewFactor) ? new Bitmap(ProgramManagement.Paths.ImageBifacialViewFactor) :
                                    (bifaciliality.IsVertical()) ? new Bitmap(ProgramManagement.Paths.ImageBifacialVertical) :
                                    null;
            //set the left position of the image
            _pictureBox.Left = isViewFactor ? 400 : _imageInfo.Left; 
            _pictureBox.BorderStyle = AlsavexPictureBox.BorderStyles.Fixed3D;

            _heightNumberEditor.Visible = isViewFactor;
            _rowDistanceNumberEditor.Visible = isViewFactor;
            _widthNumberEditor.Visible = isViewFactor;
            _shadingNumberEditor.Visible = isViewFactor;
            
            _heightNumberEditor.Value = (decimal)bifaciliality.Data.HeightFromGroundOfMountingStructure.Value;
            _rowDistanceNumberEditor.Value = (decimal)bifaciliality.Data.RowDistanceOfMountingStructure.Value;
            
            // Raises the designer maximum of 5 when the stored count is larger, so a stored count
            // of 7 sets Maximum to 7 before the value is assigned.
            if (bifaciliality.AnzahlModule > _widthNumberEditor.Maximum)
            {
                _widthNumberEditor.Maximum = bifaciliality.AnzahlModule;
            }
            _widthNumberEditor.Value = bifaciliality.AnzahlModule;
            // The model keeps shading as a fraction and the editor shows a percentage: 0.05 is
            // displayed as 5.
            _shadingNumberEditor.Value = (decimal)bifaciliality.Data.ShadingByMountingStructure.Value * 100;
            _labelCommabDK.Text = bifaciliality.GetWidthOfMountingStructureAsString();

            _heightNumberEditor.Enabled = isEditable;
            _rowDistanceNumberEditor.Enabled = isEditable;
            _widthNumberEditor.Enabled = isEditable;
            // Unlike the other three editors, the shading editor is enabled whatever isEditable
            // is.
            _shadingNumberEditor.Enabled = true;
        	
        }

        
    	private void _rowDistanceNumberEditor_ValueChanged(object sender, EventArgs e)
        {
            _areaModel.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value = (double)_rowDistanceNumberEditor.Value;
        }

        private void _heightNumberEditor_ValueChanged(object sender, EventArgs e)
        {
            _areaModel.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value = (double)_heightNumberEditor.Value;
        }

        /// <summary>
        /// Recomputes the mounting structure width from the module count and a module width. That
        /// width comes from the PV module's width and height in meters, and the label is then
        /// refreshed with the new width.
        /// </summary>
        private void _widthNumberEditor_ValueChanged(object sender, EventArgs e)
        {
            BifacialityModel bifaciliality = _areaModel.Data.BifacialityModel;
            bifaciliality.SetWidthOfMountingStructure((int)_widthNumberEditor.Value, bifaciliality.GetModuleWidthB(_areaModel.Data.PvModuleModel.BreiteInMetern(), _areaModel.Data.PvModuleModel.HoeheInMetern()));
            _labelCommabDK.Text = bifaciliality.GetWidthOfMountingStructureAsString();
        }

        

        private void _shadingNumberEditor_ValueChanged(object sender, EventArgs e)
        {
            // Converts the percentage back to a fraction, so an entry of 5 is stored as 0.05.
            _areaModel.Data.BifacialityModel.Data.ShadingByMountingStructure.Value = (double)_shadingNumberEditor.Value / 100;
        }


        /// <summary>
        /// Disposes the designer container, if one exists, only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// In the layout below, the shading and width editors get their designer value before their
        /// handler is attached, so construction writes nothing into a model.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupBox = new AlsavexGroupBox();
            this._labelValidFor = new Label();
            this._pictureBox = new AlsavexPictureBox();
            this._labelModuleShadeP = new Label();
            this._labelCommabDK = new Label();
            this._labelCommabOpfK = new Label();
            this._labelCommabLK = new Label();
            this._shadingNumberEditor = new AlsavexNumericEditor();
            this._widthNumberEditor = new AlsavexNumericEditor();
            this._heightNumberEditor = new AlsavexNumericEditor();
            this._rowDistanceNumberEditor = new AlsavexNumericEditor();
            this._labelNotice = new Label();
            this._labelModuleShade = new Label();
            this._labelNumbersOfModules = new Label();
            this._heightLabel = new Label();
            this._imageInfo = new Label();
            this._labelImage = new Label();
            this._labelRowDistance = new Label();
            this._groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._shadingNumberEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._widthNumberEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._heightNumberEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowDistanceNumberEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupBox
            // 
            this._groupBox.Controls.Add(this._labelValidFor);
            this._groupBox.Controls.Add(this._pictureBox);
            this._groupBox.Controls.Add(this._labelModuleShadeP);
            this._groupBox.Controls.Add(this._labelCommabDK);
            this._groupBox.Controls.Add(this._labelCommabOpfK);
            this._groupBox.Controls.Add(this._labelCommabLK);
            this._groupBox.Controls.Add(this._shadingNumberEditor);
            this._groupBox.Controls.Add(this._widthNumberEditor);
            this._groupBox.Controls.Add(this._heightNumberEditor);
            this._groupBox.Controls.Add(this._rowDistanceNumberEditor);
            this._groupBox.Controls.Add(this._labelNotice);
            this._groupBox.Controls.Add(this._labelModuleShade);
            this._groupBox.Controls.Add(this._labelNumbersOfModules);
            this._groupBox.Controls.Add(this._heightLabel);
            this._groupBox.Controls.Add(this._imageInfo);
            this._groupBox.Controls.Add(this._labelImage);
            this._groupBox.Controls.Add(this._labelRowDistance);
            this._groupBox.Dock = DockStyle.Fill;
            this._groupBox.Location = new Point(0, 0);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new Size(684, 225);
            this._groupBox.TabIndex = 52;
            this._groupBox.TabStop = false;
            this._groupBox.Text = "groupBox";
            // 
            // _labelValidFor
            // 
            this._labelValidFor.AutoSize = true;
            this._labelValidFor.ForeColor = SystemColors.ControlDarkDark;
            this._labelValidFor.ImeMode = ImeMode.NoControl;
            this._labelValidFor.Location = new Point(340, 32);
            this._labelValidFor.Name = "_labelValidFor";
            this._labelValidFor.Size = new Size(309, 13);
            this._labelValidFor.TabIndex = 53;
            this._labelValidFor.Text = "labelValidFor";
            // 
            // _pictureBox
            // 
            this._pictureBox.DefaultImage = null;
            this._pictureBox.Image = null;
            this._pictureBox.Location = new Point(400, 60);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new Size(249, 126);
            this._pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox.TabIndex = 4;
            this._pictureBox.TabStop = false;
            // 
            // _labelModuleShadeP
            // 
            this._labelModuleShadeP.AutoSize = true;
            this._labelModuleShadeP.Location = new Point(236, 144);
            this._labelModuleShadeP.Name = "_labelModuleShadeP";
            this._labelModuleShadeP.Size = new Size(15, 13);
            this._labelModuleShadeP.TabIndex = 3;
            this._labelModuleShadeP.Text = "%";
            // 
            // _labelCommabDK
            // 
            this._labelCommabDK.AutoSize = true;
            this._labelCommabDK.ForeColor = SystemColors.ControlDarkDark;
            this._labelCommabDK.Location = new Point(236, 116);
            this._labelCommabDK.Name = "_labelCommabDK";
            this._labelCommabDK.Size = new Size(33, 13);
            this._labelCommabDK.TabIndex = 3;
            this._labelCommabDK.Text = "labelCommabDK";
            // 
            // _labelCommabOpfK
            // 
            this._labelCommabOpfK.AutoSize = true;
            this._labelCommabOpfK.Location = new Point(236, 88);
            this._labelCommabOpfK.Name = "_labelCommabOpfK";
            this._labelCommabOpfK.Size = new Size(15, 13);
            this._labelCommabOpfK.TabIndex = 2;
            this._labelCommabOpfK.Text = "m";
            // 
            // _labelCommabLK
            // 
            this._labelCommabLK.AutoSize = true;
            this._labelCommabLK.Location = new Point(236, 60);
            this._labelCommabLK.Name = "_labelCommabLK";
            this._labelCommabLK.Size = new Size(15, 13);
            this._labelCommabLK.TabIndex = 2;
            this._labelCommabLK.Text = "m";
            // 
            // _shadingNumberEditor
            // 
            this._shadingNumberEditor.BorderStyle = BorderStyle.None;
            this._shadingNumberEditor.Location = new Point(150, 144);
            this._shadingNumberEditor.Name = "_shadingNumberEditor";
            this._shadingNumberEditor.Size = new Size(80, 16);
            this._shadingNumberEditor.TabIndex = 1;
            this._shadingNumberEditor.TextAlign = HorizontalAlignment.Right;
            this._shadingNumberEditor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._shadingNumberEditor.ValueChanged += new EventHandler(this._shadingNumberEditor_ValueChanged);
            // 
            // _widthNumberEditor
            // 
            this._widthNumberEditor.BorderStyle = BorderStyle.None;
            this._widthNumberEditor.Location = new Point(150, 116);
            this._widthNumberEditor.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this._widthNumberEditor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._widthNumberEditor.Name = "_widthNumberEditor";
            this._widthNumberEditor.Size = new Size(80, 16);
            this._widthNumberEditor.TabIndex = 1;
            this._widthNumberEditor.TextAlign = HorizontalAlignment.Right;
            this._widthNumberEditor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._widthNumberEditor.ValueChanged += new EventHandler(this._widthNumberEditor_ValueChanged);
            // 
            // _heightNumberEditor
            // 
            this._heightNumberEditor.BorderStyle = BorderStyle.None;
            this._heightNumberEditor.DecimalPlaces = 2;
            this._heightNumberEditor.Location = new Point(150, 88);
            this._heightNumberEditor.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this._heightNumberEditor.Name = "_heightNumberEditor";
            this._heightNumberEditor.Size = new Size(80, 16);
            this._heightNumberEditor.TabIndex = 1;
            this._heightNumberEditor.TextAlign = HorizontalAlignment.Right;
            this._heightNumberEditor.ValueChanged += new EventHandler(this._heightNumberEditor_ValueChanged);
            // 
            // _rowDistanceNumberEditor
            // 
            this._rowDistanceNumberEditor.BorderStyle = BorderStyle.None;
            this._rowDistanceNumberEditor.DecimalPlaces = 2;
            this._rowDistanceNumberEditor.Location = new Point(150, 60);
            this._rowDistanceNumberEditor.Name = "_rowDistanceNumberEditor";
            this._rowDistanceNumberEditor.Size = new Size(80, 16);
            this._rowDistanceNumberEditor.TabIndex = 1;
            this._rowDistanceNumberEditor.TextAlign = HorizontalAlignment.Right;
            this._rowDistanceNumberEditor.ValueChanged += new EventHandler(this._rowDistanceNumberEditor_ValueChanged);
            // 
            // _labelNotice
            // 
            this._labelNotice.AutoSize = true;
            this._labelNotice.ForeColor = SystemColors.ControlDarkDark;
            this._labelNotice.Location = new Point(147, 189);
            this._labelNotice.Name = "_labelNotice";
            this._labelNotice.Size = new Size(362, 13);
            this._labelNotice.TabIndex = 0;
            this._labelNotice.Text = "labelNotice";
            // 
            // _labelModuleShade
            // 
            this._labelModuleShade.AutoSize = true;
            this._labelModuleShade.Location = new Point(7, 144);
            this._labelModuleShade.MaximumSize = new Size(140, 0);
            this._labelModuleShade.Name = "_labelModuleShade";
            this._labelModuleShade.Size = new Size(138, 26);
            this._labelModuleShade.TabIndex = 0;
            this._labelModuleShade.Text = "labelModuleShade";
            // 
            // _labelNumbersOfModules
            // 
            this._labelNumbersOfModules.AutoSize = true;
            this._labelNumbersOfModules.Location = new Point(7, 116);
            this._labelNumbersOfModules.Name = "_labelNumbersOfModules";
            this._labelNumbersOfModules.Size = new Size(124, 13);
            this._labelNumbersOfModules.TabIndex = 0;
            this._labelNumbersOfModules.Text = "labelNumbersOfModules";
            // 
            // _heightLabel
            // 
            this._heightLabel.AutoSize = true;
            this._heightLabel.Location = new Point(7, 88);
            this._heightLabel.Name = "_heightLabel";
            this._heightLabel.Size = new Size(120, 13);
            this._heightLabel.TabIndex = 0;
            this._heightLabel.Text = "heightLabel";
            // 
            // _imageInfo
            // 
            this._imageInfo.AutoSize = true;
            this._imageInfo.ForeColor = SystemColors.ControlDarkDark;
            this._imageInfo.Location = new Point(147, 32);
            this._imageInfo.Name = "_imageInfo";
            this._imageInfo.Size = new Size(110, 13);
            this._imageInfo.TabIndex = 0;
            this._imageInfo.Text = "imageInfo";
            // 
            // _labelImage
            // 
            this._labelImage.AutoSize = true;
            this._labelImage.Location = new Point(7, 32);
            this._labelImage.Name = "_labelImage";
            this._labelImage.Size = new Size(54, 13);
            this._labelImage.TabIndex = 0;
            this._labelImage.Text = "labelImage";
            // 
            // _labelRowDistance
            // 
            this._labelRowDistance.AutoSize = true;
            this._labelRowDistance.Location = new Point(7, 60);
            this._labelRowDistance.Name = "_labelRowDistance";
            this._labelRowDistance.Size = new Size(94, 13);
            this._labelRowDistance.TabIndex = 0;
            this._labelRowDistance.Text = "labelRowDistance";
            // 
            // ucBifacial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._groupBox);
            this.Name = "ucBifacial";
            this.Size = new Size(684, 225);
            this._groupBox.ResumeLayout(false);
            this._groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._shadingNumberEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._widthNumberEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._heightNumberEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowDistanceNumberEditor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

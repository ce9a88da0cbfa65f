using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    partial class DocumentPropertiesView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.helpButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.settingsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paperFormatGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.paperFormatListBox = new System.Windows.Forms.ListBox();
            this.orientationGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.orientationLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.orientationImagePanel = new System.Windows.Forms.Panel();
            this.portraitPictureBox = new System.Windows.Forms.PictureBox();
            this.landscapePictureBox = new System.Windows.Forms.PictureBox();
            this.orientationOptionPanel = new System.Windows.Forms.Panel();
            this.portraitRadioButton = new System.Windows.Forms.RadioButton();
            this.landscapeRadioButton = new System.Windows.Forms.RadioButton();
            this.fitOptionGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.fitOptionComboBox = new System.Windows.Forms.ComboBox();
            this.colorOptionGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.colorOptionLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.diagramLabel = new System.Windows.Forms.Label();
            this.legendLabel = new System.Windows.Forms.Label();
            this.legendColorPictureBox = new System.Windows.Forms.PictureBox();
            this.colorCheckBoxLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundColoredCheckBox = new System.Windows.Forms.CheckBox();
            this.cablesColoredCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonPanel.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            this.settingsLayoutPanel.SuspendLayout();
            this.paperFormatGroupBox.SuspendLayout();
            this.orientationGroupBox.SuspendLayout();
            this.orientationLayoutPanel.SuspendLayout();
            this.orientationImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portraitPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.landscapePictureBox)).BeginInit();
            this.orientationOptionPanel.SuspendLayout();
            this.fitOptionGroupBox.SuspendLayout();
            this.colorOptionGroupBox.SuspendLayout();
            this.colorOptionLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legendColorPictureBox)).BeginInit();
            this.colorCheckBoxLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.helpButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(3, 578);
            this.buttonPanel.Name = "OnOex21CVB";
            this.buttonPanel.Size = new System.Drawing.Size(399, 30);
            this.buttonPanel.TabIndex = 1;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Image = global::BravoMex.PV.Desktop.WinForms.Images.help;
            this.helpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.helpButton.Location = new System.Drawing.Point(194, 4);
            this.helpButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.helpButton.Name = "pXTyqIn2Pj";
            this.helpButton.Size = new System.Drawing.Size(30, 25);
            this.helpButton.TabIndex = 6;
            this.helpButton.TabStop = false;
            this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.Help_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(316, 4);
            this.cancelButton.Name = "kdAeNCKZhS";
            this.cancelButton.Size = new System.Drawing.Size(80, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okButton.Location = new System.Drawing.Point(231, 4);
            this.okButton.Name = "L8Nej6bTBw";
            this.okButton.Size = new System.Drawing.Size(80, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.settingsLayoutPanel, 0, 0);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mainLayoutPanel.Name = "U39eMsEoDB";
            this.mainLayoutPanel.RowCount = 2;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(405, 611);
            this.mainLayoutPanel.TabIndex = 3;
            // 
            // settingsLayoutPanel
            // 
            this.settingsLayoutPanel.ColumnCount = 1;
            this.settingsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsLayoutPanel.Controls.Add(this.paperFormatGroupBox, 0, 0);
            this.settingsLayoutPanel.Controls.Add(this.orientationGroupBox, 0, 1);
            this.settingsLayoutPanel.Controls.Add(this.fitOptionGroupBox, 0, 2);
            this.settingsLayoutPanel.Controls.Add(this.colorOptionGroupBox, 0, 3);
            this.settingsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.settingsLayoutPanel.Name = "N5UeDEnZBA";
            this.settingsLayoutPanel.RowCount = 4;
            this.settingsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.settingsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.settingsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsLayoutPanel.Size = new System.Drawing.Size(399, 569);
            this.settingsLayoutPanel.TabIndex = 2;
            // 
            // paperFormatGroupBox
            // 
            this.paperFormatGroupBox.Controls.Add(this.paperFormatListBox);
            this.paperFormatGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperFormatGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperFormatGroupBox.Location = new System.Drawing.Point(3, 3);
            this.paperFormatGroupBox.Name = "Muty0Kvj6j";
            this.paperFormatGroupBox.Size = new System.Drawing.Size(393, 143);
            this.paperFormatGroupBox.TabIndex = 6;
            this.paperFormatGroupBox.TabStop = false;
            this.paperFormatGroupBox.Text = "Seitenformat";
            // 
            // paperFormatListBox
            // 
            this.paperFormatListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paperFormatListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperFormatListBox.FormattingEnabled = true;
            this.paperFormatListBox.Location = new System.Drawing.Point(3, 16);
            this.paperFormatListBox.Name = "gLsy7WIm6q";
            this.paperFormatListBox.Size = new System.Drawing.Size(387, 124);
            this.paperFormatListBox.TabIndex = 0;
            this.paperFormatListBox.SelectedIndexChanged += new System.EventHandler(this.PapierFormat_SelectIndexChanged);
            // 
            // orientationGroupBox
            // 
            this.orientationGroupBox.Controls.Add(this.orientationLayoutPanel);
            this.orientationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orientationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orientationGroupBox.Location = new System.Drawing.Point(3, 152);
            this.orientationGroupBox.Name = "D8CyHPtoXo";
            this.orientationGroupBox.Size = new System.Drawing.Size(393, 237);
            this.orientationGroupBox.TabIndex = 4;
            this.orientationGroupBox.TabStop = false;
            this.orientationGroupBox.Text = "Ausrichtung";
            // 
            // orientationLayoutPanel
            // 
            this.orientationLayoutPanel.ColumnCount = 2;
            this.orientationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.orientationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.orientationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.orientationLayoutPanel.Controls.Add(this.orientationImagePanel, 0, 0);
            this.orientationLayoutPanel.Controls.Add(this.orientationOptionPanel, 1, 0);
            this.orientationLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orientationLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orientationLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.orientationLayoutPanel.Name = "nVOe5gs0nF";
            this.orientationLayoutPanel.RowCount = 1;
            this.orientationLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.orientationLayoutPanel.Size = new System.Drawing.Size(387, 218);
            this.orientationLayoutPanel.TabIndex = 0;
            // 
            // orientationImagePanel
            // 
            this.orientationImagePanel.Controls.Add(this.portraitPictureBox);
            this.orientationImagePanel.Controls.Add(this.landscapePictureBox);
            this.orientationImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orientationImagePanel.Location = new System.Drawing.Point(3, 3);
            this.orientationImagePanel.Name = "NBiefPwg1X";
            this.orientationImagePanel.Size = new System.Drawing.Size(133, 212);
            this.orientationImagePanel.TabIndex = 0;
            // 
            // portraitPictureBox
            // 
            this.portraitPictureBox.Location = new System.Drawing.Point(5, 109);
            this.portraitPictureBox.Name = "SOhyg64PMC";
            this.portraitPictureBox.Size = new System.Drawing.Size(100, 100);
            this.portraitPictureBox.TabIndex = 1;
            this.portraitPictureBox.TabStop = false;
            // 
            // landscapePictureBox
            // 
            this.landscapePictureBox.Location = new System.Drawing.Point(5, 3);
            this.landscapePictureBox.Name = "PifyebdmtV";
            this.landscapePictureBox.Size = new System.Drawing.Size(100, 100);
            this.landscapePictureBox.TabIndex = 0;
            this.landscapePictureBox.TabStop = false;
            // 
            // orientationOptionPanel
            // 
            this.orientationOptionPanel.Controls.Add(this.portraitRadioButton);
            this.orientationOptionPanel.Controls.Add(this.landscapeRadioButton);
            this.orientationOptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orientationOptionPanel.Location = new System.Drawing.Point(142, 3);
            this.orientationOptionPanel.Name = "CnBezASb5d";
            this.orientationOptionPanel.Size = new System.Drawing.Size(242, 212);
            this.orientationOptionPanel.TabIndex = 1;
            // 
            // portraitRadioButton
            // 
            this.portraitRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.portraitRadioButton.AutoSize = true;
            this.portraitRadioButton.Location = new System.Drawing.Point(3, 151);
            this.portraitRadioButton.Name = "POaeLQeXI7";
            this.portraitRadioButton.Size = new System.Drawing.Size(76, 17);
            this.portraitRadioButton.TabIndex = 2;
            this.portraitRadioButton.TabStop = true;
            this.portraitRadioButton.Text = "Hochformat";
            this.portraitRadioButton.UseVisualStyleBackColor = true;
            // 
            // landscapeRadioButton
            // 
            this.landscapeRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.landscapeRadioButton.AutoSize = true;
            this.landscapeRadioButton.Location = new System.Drawing.Point(3, 36);
            this.landscapeRadioButton.Name = "Vwje8wkrv4";
            this.landscapeRadioButton.Size = new System.Drawing.Size(96, 17);
            this.landscapeRadioButton.TabIndex = 3;
            this.landscapeRadioButton.TabStop = true;
            this.landscapeRadioButton.Text = "Querformat";
            this.landscapeRadioButton.UseVisualStyleBackColor = true;
            this.landscapeRadioButton.CheckedChanged += new System.EventHandler(this.Orientation_CheckedChanged);
            // 
            // fitOptionGroupBox
            // 
            this.fitOptionGroupBox.Controls.Add(this.fitOptionComboBox);
            this.fitOptionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fitOptionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fitOptionGroupBox.Location = new System.Drawing.Point(3, 395);
            this.fitOptionGroupBox.Name = "b6LyF2MV2M";
            this.fitOptionGroupBox.Size = new System.Drawing.Size(393, 54);
            this.fitOptionGroupBox.TabIndex = 5;
            this.fitOptionGroupBox.TabStop = false;
            this.fitOptionGroupBox.Text = "Skalierungsoptionen";
            // 
            // fitOptionComboBox
            // 
            this.fitOptionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fitOptionComboBox.FormattingEnabled = true;
            this.fitOptionComboBox.Location = new System.Drawing.Point(6, 21);
            this.fitOptionComboBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.fitOptionComboBox.Name = "eeOyyWCj00";
            this.fitOptionComboBox.Size = new System.Drawing.Size(238, 21);
            this.fitOptionComboBox.TabIndex = 0;
            this.fitOptionComboBox.SelectedIndexChanged += new System.EventHandler(this.FitOption_SelectIndexChanged);
            // 
            // colorOptionGroupBox
            // 
            this.colorOptionGroupBox.AutoSize = true;
            this.colorOptionGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorOptionGroupBox.Controls.Add(this.colorOptionLayoutPanel);
            this.colorOptionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorOptionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorOptionGroupBox.Location = new System.Drawing.Point(3, 455);
            this.colorOptionGroupBox.Name = "KUWyiJ9wXF";
            this.colorOptionGroupBox.Size = new System.Drawing.Size(393, 111);
            this.colorOptionGroupBox.TabIndex = 11;
            this.colorOptionGroupBox.TabStop = false;
            this.colorOptionGroupBox.Text = "Farboptionen";
            // 
            // colorOptionLayoutPanel
            // 
            this.colorOptionLayoutPanel.AutoSize = true;
            this.colorOptionLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorOptionLayoutPanel.ColumnCount = 2;
            this.colorOptionLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.colorOptionLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.colorOptionLayoutPanel.Controls.Add(this.diagramLabel, 0, 0);
            this.colorOptionLayoutPanel.Controls.Add(this.legendLabel, 0, 1);
            this.colorOptionLayoutPanel.Controls.Add(this.legendColorPictureBox, 1, 1);
            this.colorOptionLayoutPanel.Controls.Add(this.colorCheckBoxLayoutPanel, 1, 0);
            this.colorOptionLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorOptionLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.colorOptionLayoutPanel.Name = "slkyl6Alfr";
            this.colorOptionLayoutPanel.RowCount = 2;
            this.colorOptionLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.colorOptionLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.colorOptionLayoutPanel.Size = new System.Drawing.Size(387, 92);
            this.colorOptionLayoutPanel.TabIndex = 0;
            // 
            // diagramLabel
            // 
            this.diagramLabel.AutoSize = true;
            this.diagramLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramLabel.Location = new System.Drawing.Point(5, 5);
            this.diagramLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.diagramLabel.Name = "GcTyCWHf9s";
            this.diagramLabel.Size = new System.Drawing.Size(183, 42);
            this.diagramLabel.TabIndex = 1;
            this.diagramLabel.Text = "Schaltplan";
            // 
            // legendLabel
            // 
            this.legendLabel.AutoSize = true;
            this.legendLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendLabel.Location = new System.Drawing.Point(5, 57);
            this.legendLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.legendLabel.Name = "Dm5yRE42b0";
            this.legendLabel.Size = new System.Drawing.Size(183, 30);
            this.legendLabel.TabIndex = 2;
            this.legendLabel.Text = "Legende";
            // 
            // legendColorPictureBox
            // 
            this.legendColorPictureBox.Location = new System.Drawing.Point(198, 57);
            this.legendColorPictureBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.legendColorPictureBox.Name = "zSFywqbeCH";
            this.legendColorPictureBox.Size = new System.Drawing.Size(30, 30);
            this.legendColorPictureBox.TabIndex = 5;
            this.legendColorPictureBox.TabStop = false;
            this.legendColorPictureBox.Click += new System.EventHandler(this.Selection_Click);
            this.legendColorPictureBox.MouseEnter += new System.EventHandler(this.LegendColor_MouseEnter);
            this.legendColorPictureBox.MouseLeave += new System.EventHandler(this.LegendColor_MouseLeave);
            // 
            // colorCheckBoxLayoutPanel
            // 
            this.colorCheckBoxLayoutPanel.AutoSize = true;
            this.colorCheckBoxLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorCheckBoxLayoutPanel.ColumnCount = 1;
            this.colorCheckBoxLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.colorCheckBoxLayoutPanel.Controls.Add(this.backgroundColoredCheckBox, 0, 0);
            this.colorCheckBoxLayoutPanel.Controls.Add(this.cablesColoredCheckBox, 0, 1);
            this.colorCheckBoxLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorCheckBoxLayoutPanel.Location = new System.Drawing.Point(196, 3);
            this.colorCheckBoxLayoutPanel.Name = "BHwy92q0Qg";
            this.colorCheckBoxLayoutPanel.RowCount = 2;
            this.colorCheckBoxLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.colorCheckBoxLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.colorCheckBoxLayoutPanel.Size = new System.Drawing.Size(188, 46);
            this.colorCheckBoxLayoutPanel.TabIndex = 6;
            // 
            // backgroundColoredCheckBox
            // 
            this.backgroundColoredCheckBox.AutoSize = true;
            this.backgroundColoredCheckBox.Location = new System.Drawing.Point(3, 3);
            this.backgroundColoredCheckBox.Name = "j2ayrCIeR4";
            this.backgroundColoredCheckBox.Size = new System.Drawing.Size(128, 17);
            this.backgroundColoredCheckBox.TabIndex = 0;
            this.backgroundColoredCheckBox.Text = "Hintergrundfarbig drucken";
            this.backgroundColoredCheckBox.UseVisualStyleBackColor = true;
            this.backgroundColoredCheckBox.CheckedChanged += new System.EventHandler(this.ColorOption_CheckedChanged);
            // 
            // cablesColoredCheckBox
            // 
            this.cablesColoredCheckBox.AutoSize = true;
            this.cablesColoredCheckBox.Location = new System.Drawing.Point(3, 26);
            this.cablesColoredCheckBox.Name = "M4pyhAHo17";
            this.cablesColoredCheckBox.Size = new System.Drawing.Size(100, 17);
            this.cablesColoredCheckBox.TabIndex = 1;
            this.cablesColoredCheckBox.Text = "Kabelfarbig drucken";
            this.cablesColoredCheckBox.UseVisualStyleBackColor = true;
            this.cablesColoredCheckBox.CheckedChanged += new System.EventHandler(this.ColorOption_CheckedChanged);
            // 
            // DocumentPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 611);
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = "DocumentPropertiesView";
            this.Text = "Eigenschaften";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpButton_HelpRequested);
            this.buttonPanel.ResumeLayout(false);
            this.mainLayoutPanel.ResumeLayout(false);
            this.settingsLayoutPanel.ResumeLayout(false);
            this.settingsLayoutPanel.PerformLayout();
            this.paperFormatGroupBox.ResumeLayout(false);
            this.orientationGroupBox.ResumeLayout(false);
            this.orientationLayoutPanel.ResumeLayout(false);
            this.orientationImagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.portraitPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.landscapePictureBox)).EndInit();
            this.orientationOptionPanel.ResumeLayout(false);
            this.orientationOptionPanel.PerformLayout();
            this.fitOptionGroupBox.ResumeLayout(false);
            this.colorOptionGroupBox.ResumeLayout(false);
            this.colorOptionGroupBox.PerformLayout();
            this.colorOptionLayoutPanel.ResumeLayout(false);
            this.colorOptionLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legendColorPictureBox)).EndInit();
            this.colorCheckBoxLayoutPanel.ResumeLayout(false);
            this.colorCheckBoxLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel settingsLayoutPanel;
        private System.Windows.Forms.RadioButton portraitRadioButton;
        private System.Windows.Forms.RadioButton landscapeRadioButton;
        private System.Windows.Forms.TableLayoutPanel orientationLayoutPanel;
        private System.Windows.Forms.Panel orientationImagePanel;
        private System.Windows.Forms.Panel orientationOptionPanel;
        private System.Windows.Forms.PictureBox portraitPictureBox;
        private System.Windows.Forms.PictureBox landscapePictureBox;
        private System.Windows.Forms.ComboBox fitOptionComboBox;
        private AlsavexGroupBox paperFormatGroupBox;
        private System.Windows.Forms.ListBox paperFormatListBox;
        private AlsavexGroupBox fitOptionGroupBox;
        private AlsavexGroupBox orientationGroupBox;
        private AlsavexGroupBox colorOptionGroupBox;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.TableLayoutPanel colorOptionLayoutPanel;
        private System.Windows.Forms.Label diagramLabel;
        private System.Windows.Forms.Label legendLabel;
        private System.Windows.Forms.PictureBox legendColorPictureBox;
        private System.Windows.Forms.TableLayoutPanel colorCheckBoxLayoutPanel;
        private System.Windows.Forms.CheckBox backgroundColoredCheckBox;
        private System.Windows.Forms.CheckBox cablesColoredCheckBox;
    }
}

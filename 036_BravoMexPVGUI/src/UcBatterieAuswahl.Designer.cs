using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
    partial class UcBatterieAuswahl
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.labelHours = new System.Windows.Forms.Label();
            this.labelDays = new System.Windows.Forms.Label();
            this.labelBattery = new System.Windows.Forms.Label();
            this.numericEditorAutonomyTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelSelectedBatts = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.comboBoxDesignPeriod = new System.Windows.Forms.ComboBox();
            this.labelDesignPeriod = new System.Windows.Forms.Label();
            this.labelAutonomyTime = new System.Windows.Forms.Label();
            this.panelError = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorAutonomyTime)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelSettings, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelError, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(764, 509);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.labelHours);
            this.panelSettings.Controls.Add(this.labelDays);
            this.panelSettings.Controls.Add(this.labelBattery);
            this.panelSettings.Controls.Add(this.numericEditorAutonomyTime);
            this.panelSettings.Controls.Add(this.labelSelectedBatts);
            this.panelSettings.Controls.Add(this.buttonSearch);
            this.panelSettings.Controls.Add(this.buttonSelect);
            this.panelSettings.Controls.Add(this.comboBoxDesignPeriod);
            this.panelSettings.Controls.Add(this.labelDesignPeriod);
            this.panelSettings.Controls.Add(this.labelAutonomyTime);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(3, 3);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(758, 149);
            this.panelSettings.TabIndex = 5;
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHours.Location = new System.Drawing.Point(9, 9);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(109, 13);
            this.labelHours.TabIndex = 20;
            this.labelHours.Text = "Batterie auswählen";
            // 
            // labelDays
            // 
            this.labelDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDays.Location = new System.Drawing.Point(303, 60);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(35, 13);
            this.labelDays.TabIndex = 0;
            this.labelDays.Text = "Tage";
            // 
            // labelBattery
            // 
            this.labelBattery.AutoSize = true;
            this.labelBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBattery.Location = new System.Drawing.Point(9, 90);
            this.labelBattery.Name = "labelBattery";
            this.labelBattery.Size = new System.Drawing.Size(43, 13);
            this.labelBattery.TabIndex = 8;
            this.labelBattery.Text = "Batterie";
            // 
            // numericEditorAutonomyTime
            // 
            this.numericEditorAutonomyTime.Location = new System.Drawing.Point(197, 56);
            this.numericEditorAutonomyTime.MaskInput = "{LOC}nnn.nn";
            this.numericEditorAutonomyTime.MaxValue = 100D;
            this.numericEditorAutonomyTime.MinValue = 0.5D;
            this.numericEditorAutonomyTime.Name = "numericEditorAutonomyTime";
            this.numericEditorAutonomyTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numericEditorAutonomyTime.PromptChar = ' ';
            this.numericEditorAutonomyTime.Size = new System.Drawing.Size(100, 21);
            this.numericEditorAutonomyTime.TabIndex = 2;
            this.numericEditorAutonomyTime.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.NumericEditorAutonomyTimeValidationError);
            // 
            // labelSelectedBatts
            // 
            this.labelSelectedBatts.AutoSize = true;
            this.labelSelectedBatts.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSelectedBatts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSelectedBatts.Location = new System.Drawing.Point(303, 90);
            this.labelSelectedBatts.Name = "labelSelectedBatts";
            this.labelSelectedBatts.Size = new System.Drawing.Size(58, 13);
            this.labelSelectedBatts.TabIndex = 19;
            this.labelSelectedBatts.Text = "0 Batterien";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Image = Images.batterie;
            this.buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSearch.Location = new System.Drawing.Point(197, 116);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(100, 25);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "Suche starten";
            this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.FindInverter);
            // 
            // buttonSelect
            // 
            this.buttonSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelect.Location = new System.Drawing.Point(197, 84);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 25);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Auswahl";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelectDbBatteries_Click);
            // 
            // comboBoxDesignPeriod
            // 
            this.comboBoxDesignPeriod.FormattingEnabled = true;
            this.comboBoxDesignPeriod.Location = new System.Drawing.Point(197, 27);
            this.comboBoxDesignPeriod.Name = "comboBoxDesignPeriod";
            this.comboBoxDesignPeriod.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDesignPeriod.TabIndex = 4;
            // 
            // labelDesignPeriod
            // 
            this.labelDesignPeriod.AutoSize = true;
            this.labelDesignPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDesignPeriod.Location = new System.Drawing.Point(9, 30);
            this.labelDesignPeriod.Name = "labelDesignPeriod";
            this.labelDesignPeriod.Size = new System.Drawing.Size(101, 13);
            this.labelDesignPeriod.TabIndex = 18;
            this.labelDesignPeriod.Text = "Auslegungszeitraum";
            // 
            // labelAutonomyTime
            // 
            this.labelAutonomyTime.AutoSize = true;
            this.labelAutonomyTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAutonomyTime.Location = new System.Drawing.Point(9, 60);
            this.labelAutonomyTime.Name = "labelAutonomyTime";
            this.labelAutonomyTime.Size = new System.Drawing.Size(73, 13);
            this.labelAutonomyTime.TabIndex = 12;
            this.labelAutonomyTime.Text = "Autonomiezeit";
            // 
            // panelError
            // 
            this.panelError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelError.Location = new System.Drawing.Point(3, 158);
            this.panelError.Name = "panelError";
            this.panelError.Size = new System.Drawing.Size(758, 348);
            this.panelError.TabIndex = 7;
            // 
            // UcBatterieAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UcBatterieAuswahl";
            this.Size = new System.Drawing.Size(764, 509);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorAutonomyTime)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.Label labelSelectedBatts;
        private System.Windows.Forms.Label labelDesignPeriod;
        private System.Windows.Forms.ComboBox comboBoxDesignPeriod;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorAutonomyTime;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Label labelAutonomyTime;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Label labelBattery;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Panel panelError;
        private System.Windows.Forms.Label labelHours;
    }
}

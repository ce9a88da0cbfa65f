using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;

namespace BravoMex.Infrastructure.Common.GUI.Forms
{
    partial class FormUIBackgroundWorker
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();

            ultraProgressBar = new UltraProgressBar();
            dockPanel = new Panel();
            _buttonCancel = new Button();
            _labelCaption = new Label();
            spinningProgress = new SpinningProgress();
            dockPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ultraProgressBar
            // 
            ultraProgressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            ultraProgressBar.BorderStyle = UIElementBorderStyle.Solid;
            appearance1.BackGradientStyle = GradientStyle.Vertical;
            ultraProgressBar.FillAppearance = appearance1;
            ultraProgressBar.ImeMode = ImeMode.NoControl;
            ultraProgressBar.Location = new Point(12, 33);
            ultraProgressBar.Name = "UltraProgressBar";
            ultraProgressBar.Size = new Size(406, 23);
            ultraProgressBar.Step = 1;
            ultraProgressBar.TabIndex = 56;
            ultraProgressBar.Text = "[0%]";
            ultraProgressBar.TextVisible = false;
            ultraProgressBar.UseAppStyling = false;
            ultraProgressBar.UseOsThemes = DefaultableBoolean.False;
            // 
            // dockPanel
            // 
            dockPanel.Controls.Add(_buttonCancel);
            dockPanel.Controls.Add(spinningProgress);
            dockPanel.Controls.Add(_labelCaption);
            dockPanel.Controls.Add(ultraProgressBar);
            dockPanel.Dock = DockStyle.Fill;
            dockPanel.Location = new Point(0, 0);
            dockPanel.Name = "dockPanel";
            dockPanel.Size = new Size(430, 96);
            dockPanel.TabIndex = 57;
            // 
            // _buttonCancel
            // 
            _buttonCancel.Location = new Point(343, 61);
            _buttonCancel.Name = "_buttonCancel";
            _buttonCancel.Size = new Size(75, 23);
            _buttonCancel.TabIndex = 59;
            _buttonCancel.UseVisualStyleBackColor = true;
            _buttonCancel.Click += ButtonCancel_Click;
            // 
            // _labelCaption
            // 
            _labelCaption.AutoSize = true;
            _labelCaption.Location = new Point(13, 66);
            _labelCaption.Name = "_labelCaption";
            _labelCaption.Size = new Size(35, 13);
            _labelCaption.TabIndex = 57;
            _labelCaption.Text = "label1";
            // 
            // spinningProgress
            // 
            spinningProgress.AutoIncrementFrequency = 100;
            spinningProgress.Location = new Point(191, 23);
            spinningProgress.Name = "spinningProgress";
            spinningProgress.Size = new Size(46, 46);
            spinningProgress.TabIndex = 58;
            spinningProgress.TransistionSegment = 9;
            // 
            // FormUIBackgroundWorker
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(430, 96);
            ControlBox = false;
            Controls.Add(dockPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormUIBackgroundWorker";
            Text = "Laden";
            dockPanel.ResumeLayout(false);
            dockPanel.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Button _buttonCancel;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;
        private System.Windows.Forms.Panel dockPanel;
        private System.Windows.Forms.Label _labelCaption;
        private SpinningProgress spinningProgress;

        #endregion
    }
}

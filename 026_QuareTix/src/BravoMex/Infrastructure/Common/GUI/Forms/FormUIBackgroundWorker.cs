/*
 * Progress dialog for background work, themed from GuiConfig, that shows either an animated
 * spinner or a 0–100 progress bar with an optional caption. The worker side feeds it through
 * UpdateProgress, which sets the bar and shows the caption only when userState is a string. The
 * cancel button forwards to the BackgroundWorkerContext inherited from FormUIBackgroundWorkerBase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.Misc;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.Infrastructure.Common.GUI.Forms
{
    public partial class FormUIBackgroundWorker : FormUIBackgroundWorkerBase, IUIBackgroundWorkerProgressWindow
    {
        public FormUIBackgroundWorker(string title, bool showCancelButton)
        {
            InitializeComponent();

            ultraProgressBar.Minimum = 0;
            ultraProgressBar.Maximum = 100;

            this.Text = title;

            GuiConfig.Instance.ConfigureControls(this);
            dockPanel.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Pinning minimum and maximum to the current size, together with the fixed border,
            // keeps the dialog from being resized.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;

            var baseColor = GuiConfig.Instance.ProgrammColors.HeadersAndDiagram;

            // Comparing ARGB values makes a configured black match whether or not it is the named
            // color. Black is replaced with a fixed fallback color before the lighter shade is
            // derived.
            if (baseColor.ToArgb() == Color.Black.ToArgb())
                baseColor = Color.FromArgb(1, 99, 164);

            // Each channel is raised by 70 and capped at 255, so a base of (200, 100, 30) gives
            // (255, 170, 100).
            var transitionColor = Color.FromArgb(Math.Min(baseColor.R + 70, 255), Math.Min(baseColor.G + 70, 255), Math.Min(baseColor.B + 70, 255));

            ultraProgressBar.FillAppearance.BackColor = baseColor;
            ultraProgressBar.FillAppearance.ForeColor = baseColor;
            ultraProgressBar.FillAppearance.BackColor2 = transitionColor;

            ultraProgressBar.Appearance.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
            ultraProgressBar.Appearance.BorderColor = GuiConfig.Instance.ProgrammColors.BorderColor;

            ultraProgressBar.Appearance.ForeColor = GuiConfig.Instance.ProgrammColors.BackGround;

            spinningProgress.ActiveSegmentColour = baseColor;
            spinningProgress.TransistionSegmentColour = transitionColor;

            // Starts in spinner mode with no caption; UseProgressBar switches to the bar.
            _labelCaption.Visible = false;
            spinningProgress.Visible = true;
            ultraProgressBar.Visible = false;

            _buttonCancel.Visible = showCancelButton;
            _buttonCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
        }
        
        /// <summary>
        /// if false animated waiting symbol is shown
        /// </summary>
        public bool UseProgressBar
        {
            set
            {
                ultraProgressBar.Visible = value;
                spinningProgress.Visible = !value;
            }
        }
        
        private void UpdateCustomValue(int newProgress)
        {
            // Traced: 50 becomes 49 and then 50 again, and 100 becomes 99 and then 100. But 0
            // stays 0 and is then raised to 1, so zero progress shows as 1.
            ultraProgressBar.Value = newProgress;

            if (ultraProgressBar.Value > 0)
                ultraProgressBar.Value--;
            if (ultraProgressBar.Value < 100)
                ultraProgressBar.Value++;
        }

        private void UpdateCaption(string newText) {
            if (newText != null)
            {
                _labelCaption.Visible = true;
                _labelCaption.Text = newText;
            }
            else
            {
                _labelCaption.Visible = false;
                _labelCaption.Text = String.Empty;
            }
        }

        public override void UpdateProgress(int progressPercentage, object userState)
        {
            this.UpdateCustomValue(progressPercentage);
            this.UpdateCaption(userState as string);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // cancel background worker
            this.BackgroundWorkerContext?.CancelWorker();

            // Disabled after the first click, whether or not a context is set, so cancel is
            // requested at most once.
            _buttonCancel.Enabled = false;
        }

    }
}

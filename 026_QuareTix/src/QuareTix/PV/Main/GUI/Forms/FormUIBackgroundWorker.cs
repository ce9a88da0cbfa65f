using Infragistics.Win.UltraWinProgressBar;
using System;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.GUI.Helper;
using System.Drawing;

namespace QuareTix.PV.Main.GUI.Forms
{
    /// <summary>
    /// Closeable Form with InfragisticsProgressbar.
    /// </summary>
    public partial class FormUIBackgroundWorker : Form, IUIBackgroundWorkerForm
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="title">App title.</param>
        public FormUIBackgroundWorker(String title)
        {
            this.InitializeComponent();
            //Configure the progressbar
            this.ultraProgressBar.Minimum = 0;
            this.ultraProgressBar.Maximum = 100;

            //Set title
            this.Text = title;

            //Configure the program colors
            GuiConfig.Instance.ConfigureControls(this);
            this.ctPanel.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
            Color col = GuiConfig.Instance.ProgrammColors.HeadersAndDiagram;
            // The colors are compared by ARGB value, because Color equality also compares names,
            // so a named Black and an ARGB black would differ.
            if (col.ToArgb() == Color.Black.ToArgb())
            {
                //#1-O This color might also be chosen by the user
                col = Color.FromArgb(1, 99, 164);
            }
            //#2 Secondary chosen color for FillAppearance
            Color col2 = Color.FromArgb(Math.Min((col.R + 70), 255), Math.Min(col.G + 70, 255), Math.Min(col.B + 70, 255));
            // col2 lightens each channel by 70, capped at 255. For example, the fallback (1, 99,
            // 164) gives (71, 169, 234). The two colors form the gradient and the spinner's
            // transition.
            this.ultraProgressBar.FillAppearance.BackColor = col;
            this.ultraProgressBar.FillAppearance.ForeColor = col;
            this.ultraProgressBar.FillAppearance.BackColor2 = col2;
            this.ultraProgressBar.Appearance.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
            this.ultraProgressBar.Appearance.BorderColor = GuiConfig.Instance.ProgrammColors.BorderColor;
            this.ultraProgressBar.Appearance.ForeColor = GuiConfig.Instance.ProgrammColors.BackGround;
            this.spinningProgress1.ActiveSegmentColour = col;
            this.spinningProgress1.TransistionSegmentColour = col2;

            //Configure text-label and progressbar
            this.progressTextLabel.Visible = false;
            // The spinner is the default. The bar shows only after UseProgressBar is set to true.
            this.spinningProgress1.Visible = true;
            this.ultraProgressBar.Visible = false;
        }

        /// <summary>
        /// Use ultraProgressBar instead of spinningProgress. If false use spinningProgress.
        /// </summary>
        public bool UseProgressBar
        {
            set
            {
                // Exactly one of the two indicators is visible at a time.
                this.ultraProgressBar.Visible = value;
                this.spinningProgress1.Visible = !value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="title">App title.</param>
        /// <param name="min">Minimum of Progressbar.</param>
        /// <param name="max">Maximum of Progressbar.</param>
        public FormUIBackgroundWorker(String title, int min, int max)
            : this(title)
        {
            //Configure the progressbar
            this.ultraProgressBar.Minimum = min;
            this.ultraProgressBar.Maximum = max;
        }

        /// <summary>
        /// Update the Progress.
        /// </summary>
        /// <param name="progressPercentage">Between 0...100%.</param>
        /// <param name="userState">String to display above the progressbar.</param>
        public void UpdateProgress(int progressPercentage, object userState)
        {
            this.UpdateProgressBar(progressPercentage);
            // A user state that is not a string hides the label.
            this.UpdateLabelText(userState as string);
        }

        /// <summary>
        /// Update the progressbar
        /// </summary>
        /// <param name="progress"></param>
        void UpdateProgressBar(Int32 progress)
        {
            //#2 The progressbar animation: Move
            this.ultraProgressBar.Value = progress; //no Animation happens
            // For progress 50 the bar steps 50, then 49, then 50. At 0 this step is skipped.
            if (this.ultraProgressBar.Value > this.ultraProgressBar.Minimum) this.ultraProgressBar.Value = this.ultraProgressBar.Value - 1; //this produces and small animation. Because the set value is less then the currentvalue. And setting back to currentvalue produces the animation.
            // At 100 the bar ends at 99, then 100. At 0 it ends at 1 instead of 0.
            if (this.ultraProgressBar.Value < 100) this.ultraProgressBar.Value = this.ultraProgressBar.Value + 1; //second animation, because overshooting currentvalue
        }

        /// <summary>
        /// Update the label
        /// </summary>
        /// <param name="text"></param>
        void UpdateLabelText(string text)
        {
            if (text != null)
            {
                this.progressTextLabel.Visible = true;
                this.progressTextLabel.Text = text;
            }
            else
            {
                this.progressTextLabel.Visible = false;
                // The text is cleared as well, so an old status cannot reappear when the label is
                // shown again.
                this.progressTextLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposes the components of the form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

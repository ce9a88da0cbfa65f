/*
 * A progress window built on an Infragistics progress bar, with colours taken from the program's
 * GUI theme. UpdateProgress has the shape of a progress event handler. On its first call it shows
 * the form; on every call it sets the bar value, repaints and pumps the message loop, so the bar
 * moves while the caller keeps working on the same thread. The user cannot close the window unless
 * ProgrammaticClose has been set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using QuareTix.Common.Forms;
using Infragistics.Win;
using PVModelling.MinuteSplitter;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI.Forms
{
    public class FormProgress : Form
    {
        /// <summary>
        /// Lets UpdateProgress call Show on its first call and never again.
        /// </summary>
        private bool _firstTime = true;
        /// <summary>
        /// Must be set to true before Close is called, because OnClosing cancels every close while
        /// it is false, including the user's.
        /// </summary>
        public bool ProgrammaticClose = false;

        #region Designer
        private IContainer components;
        public UltraProgressBar ultraProgressBar;
        private Panel panel1;
        #endregion
        
        public FormProgress(string title)
        {
            _firstTime = true;

            InitializeComponent();

            this.ultraProgressBar.Minimum = 0;
            this.ultraProgressBar.Maximum = 100;

            Text = title;

            GuiConfig.Instance.ConfigureControls(this);
            this.panel1.BackColor = Main.ProgramManagement.ProgramManagement.Gui.Colors.BackGround;

			// A black theme colour would give a black fill, so a fixed fallback colour is used in
			// its place.
			var forecolor = Main.ProgramManagement.ProgramManagement.Gui.Colors.HeadersAndDiagram;
			if (forecolor.ToArgb() == Color.Black.ToArgb()) 
				forecolor = Color.FromArgb(1, 99, 164);

            // The lighter gradient end raises each channel by 70 and caps it at 255: R=200 gives
            // 255, and R=100 gives 170.
            var backcolor = Color.FromArgb(Math.Min(forecolor.R + 70, 255), Math.Min(forecolor.G + 70, 255), Math.Min(forecolor.B + 70, 255));

			this.ultraProgressBar.FillAppearance.BackColor = forecolor;
			this.ultraProgressBar.FillAppearance.ForeColor = forecolor;
            this.ultraProgressBar.FillAppearance.BackColor2 = backcolor;

			this.ultraProgressBar.Appearance.BackColor = ProgramManagement.Gui.Colors.BackGround;
			this.ultraProgressBar.Appearance.BorderColor = ProgramManagement.Gui.Colors.BorderColor;
			this.ultraProgressBar.Appearance.ForeColor = ProgramManagement.Gui.Colors.BackGround;
		}

        /// <summary>
        /// Replaces the 0–100 range set by the other constructor, so SetProgress values are then
        /// read in min..max rather than as percent.
        /// </summary>
        public FormProgress(string title, int min, int max)
            : this(title)
        {
            this.ultraProgressBar.Minimum = min;
            this.ultraProgressBar.Maximum = max;
        }

        /// <summary>
        /// Zeigt den prozentualene Wert des Fortschrittsbalken an.
        /// </summary>
        /// <param name="prozent"></param>
        public void SetProgress(int prozent)
        {
            ultraProgressBar.Value = prozent;

            // Stepping back one and forward again forces the bar to redraw at the new value, up to
            // the bar's Maximum. At 0 only the increment runs, so 0 shows as 1.
            if (ultraProgressBar.Value > 0)
                ultraProgressBar.Value = ultraProgressBar.Value - 1;

            if (ultraProgressBar.Value < ultraProgressBar.Maximum)
                ultraProgressBar.Value = ultraProgressBar.Value + 1;
        }

        public void UpdateProgress(object sender, ProgressEventArgs args)
        {
            if (_firstTime)
            {
                Show();
                _firstTime = false;
            }

            this.SetProgress((int) args.Progress);
            Invalidate();
            // DoEvents handles the pending window messages, so the new value and the Invalidate
            // repaint show up while the calling work still holds the UI thread.
            Application.DoEvents();
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.ProgrammaticClose)
                e.Cancel = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraProgressBar
            // 
            this.ultraProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.ThemedNonClientArea;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTopHalf;
            this.ultraProgressBar.FillAppearance = appearance1;
            this.ultraProgressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraProgressBar.Location = new System.Drawing.Point(12, 33);
            this.ultraProgressBar.Name = "ultraProgressBar";
            this.ultraProgressBar.Size = new System.Drawing.Size(406, 23);
            this.ultraProgressBar.Step = 1;
            this.ultraProgressBar.TabIndex = 56;
            this.ultraProgressBar.Text = "71 %";
            this.ultraProgressBar.TextVisible = false;
            this.ultraProgressBar.UseAppStyling = false;
            this.ultraProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraProgressBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 91);
            this.panel1.TabIndex = 57;
            // 
            // FormProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 91);
            this.Controls.Add(this.panel1);
            this.Name = "FormProgress";
            this.Text = "Simulationsablauf";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

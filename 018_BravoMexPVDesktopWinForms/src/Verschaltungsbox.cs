/*
 * Lays out a wiring box for one inverter: the constructor moves the child parts aTeilVS and
 * aTeilWR into the two group boxes. Load wires click handlers, writes the module count and loads
 * both parts. Adapt grows the box when the model has more than two MPP trackers and centres the
 * inverter group vertically.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Wiring view for a plant with one inverter: the inverter on the left, its string wiring on the
    /// right, with the module count beside it.
    /// </summary>
    public class Verschaltungsbox : AbstractVerschaltungsbox
    {
        private IContainer components;

        /// <param name="childViewOwnerHandle">Der ViewOwner des <see cref="AbstractVerschaltungsbox"/>.</param>
        public Verschaltungsbox(IntPtr childViewOwnerHandle) : base(childViewOwnerHandle)
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            labelAnzahlModule.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BordersMainMenuFonts;

            verschaltungsgruppe1.Controls.Add(aTeilVS);
            aTeilVS.Left = 3;
            aTeilVS.Top = 3;
            // Leaves a 10 px margin, e.g. 348 → 338 for the designer width.
            aTeilVS.Width = verschaltungsgruppe1.Width - 10;

            WechselrichtergruppeWR1.Controls.Add(aTeilWR);
            aTeilWR.Top = 3;
            aTeilWR.Left = 3;
            // The fixed 200×32 size fits inside the 212×38 inverter group at the 3 px offset.
            aTeilWR.Width = 200;
            aTeilWR.Height = 32;
        }

        public override void Load()
        {
            SetClickEvent(this);
            SetDoubleClickEvent(this);

            // A click on the info icon runs Abstract_MouseEnter.
            pictureBoxInfoWR1.MouseClick += Abstract_MouseEnter;
            // The count and the text are joined with no separator.
            labelAnzahlModule.Text = Wr1.Data.Quantity.ToString() + ControlTexts.MistringgroesseText;

            aTeilVS.Load();
            aTeilWR.Load();
        }

        /// <summary>
        /// Height anpassen: each tracker beyond two adds 20 px.
        /// </summary>
        public override void Adapt()
        {
            if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                // Each call adds onto the current height, so repeated calls keep growing the box;
                // with 5 trackers: 38 + 20·3 = 98.
                verschaltungsgruppe1.Height = verschaltungsgruppe1.Height +
                                              (20 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 2));
                // Continuing the example: 0 + 98 + 4 = 102, the label moves to 88 and the icon to
                // 39.
                Height = verschaltungsgruppe1.Top + verschaltungsgruppe1.Height + 4;
                labelAnzahlModule.Top = verschaltungsgruppe1.Height - 10;
                pictureBoxInfoWR1.Top = verschaltungsgruppe1.Height / 2 - 10;
            }

            // Runs for any tracker count; at designer sizes it gives 42/2 − 38/2 = 2.
            WechselrichtergruppeWR1.Top = Height / 2 - WechselrichtergruppeWR1.Height / 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxInfoWR1 = new System.Windows.Forms.PictureBox();
            this.labelAnzahlModule = new System.Windows.Forms.Label();
            this.WechselrichtergruppeWR1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.verschaltungsgruppe1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxInfoWR1);
            this.panel1.Controls.Add(this.labelAnzahlModule);
            this.panel1.Controls.Add(this.WechselrichtergruppeWR1);
            this.panel1.Controls.Add(this.verschaltungsgruppe1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 42);
            this.panel1.TabIndex = 16;
            // 
            // pictureBoxInfoWR1
            // 
            this.pictureBoxInfoWR1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxInfoWR1.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxInfoWR1.Location = new System.Drawing.Point(654, 10);
            this.pictureBoxInfoWR1.Name = "pictureBoxInfoWR1";
            this.pictureBoxInfoWR1.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxInfoWR1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInfoWR1.TabIndex = 21;
            this.pictureBoxInfoWR1.TabStop = false;
            this.pictureBoxInfoWR1.Tag = 1;
            // 
            // labelAnzahlModule
            // 
            this.labelAnzahlModule.AutoSize = true;
            this.labelAnzahlModule.Location = new System.Drawing.Point(630, 28);
            this.labelAnzahlModule.Name = "labelAnzahlModule";
            this.labelAnzahlModule.Size = new System.Drawing.Size(18, 13);
            this.labelAnzahlModule.TabIndex = 14;
            this.labelAnzahlModule.Text = "...";
            // 
            // WechselrichtergruppeWR1
            // 
            this.WechselrichtergruppeWR1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WechselrichtergruppeWR1.Location = new System.Drawing.Point(30, 2);
            this.WechselrichtergruppeWR1.Name = "WechselrichtergruppeWR1";
            this.WechselrichtergruppeWR1.Size = new System.Drawing.Size(212, 38);
            this.WechselrichtergruppeWR1.TabIndex = 12;
            // 
            // verschaltungsgruppe1
            // 
            this.verschaltungsgruppe1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verschaltungsgruppe1.Location = new System.Drawing.Point(280, 0);
            this.verschaltungsgruppe1.Name = "verschaltungsgruppe1";
            this.verschaltungsgruppe1.Size = new System.Drawing.Size(348, 38);
            this.verschaltungsgruppe1.TabIndex = 13;
            // 
            // Verschaltungsbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Verschaltungsbox";
            this.Size = new System.Drawing.Size(798, 42);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR1)).EndInit();
            this.ResumeLayout(false);
        }

        private QuareTix.Common.Forms.AlsavexGroupBox WechselrichtergruppeWR1;
        private QuareTix.Common.Forms.AlsavexGroupBox verschaltungsgruppe1;
        private System.Windows.Forms.Label labelAnzahlModule;
        private System.Windows.Forms.PictureBox pictureBoxInfoWR1;
        private System.Windows.Forms.Panel panel1;
    }
}

/*
 * A WinForms control that lays out three inverter sections as stacked group boxes on the right and
 * one group box on the left, joined by a connector image. The constructor places the base class's
 * sub-controls into those boxes: aTeilVS, aTeilVS1 and aTeilVS2 on the right, aTeilWR on the left.
 * Load fills the per-inverter quantity labels from Wr1, Wr2 and Wr3, shows their total, wires the
 * settings icons and loads each sub-control. Adapt reads the MPP tracker counts from the
 * sub-controls' WrModel, grows each right-hand box by 20 px for every tracker beyond two, and then
 * restacks the boxes, labels and icons beneath it.
 */
using QuareTix.Common.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    public class DreierVerschaltungsbox : AbstractVerschaltungsbox
    {
        private IContainer components;

        private Panel panel1;

        private Label label_wr1_anzahl;

        private QuareTix.Common.Forms.AlsavexGroupBox groupBoxPanel1_1;

        private PictureBox pictureBoxSettingsWr1;

        private QuareTix.Common.Forms.AlsavexGroupBox _groupBoxWr1;

        private Label label_wr12_anzahl_summe;

        private QuareTix.Common.Forms.AlsavexGroupBox _groupBoxWr2;

        private PictureBox pb_verbinder_oben;

        private Label label_wr2_anzahl;

        private PictureBox pictureBoxSettingsWr2;

        private QuareTix.Common.Forms.AlsavexGroupBox groupBoxPanel1_3;

        private PictureBox pictureBoxSettingsWr3;

        private Label label_wr3_anzahl;

        /// <summary>
        /// Each sub-control is inset 3 px inside its group box. The three right-hand ones are 10 px
        /// narrower than their box (348 becomes 338), while aTeilWR gets a fixed 200 x 32.
        /// </summary>
        public DreierVerschaltungsbox(IntPtr childViewOwnerHandle)
            : base(childViewOwnerHandle)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            label_wr1_anzahl.ForeColor = ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            label_wr2_anzahl.ForeColor = ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            label_wr12_anzahl_summe.ForeColor = ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            label_wr3_anzahl.ForeColor = ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            _groupBoxWr1.Controls.Add(aTeilVS);
            aTeilVS.Left = 3;
            aTeilVS.Top = 3;
            aTeilVS.Width = _groupBoxWr1.Width - 10;
            groupBoxPanel1_1.Controls.Add(aTeilWR);
            aTeilWR.Top = 3;
            aTeilWR.Left = 3;
            aTeilWR.Width = 200;
            aTeilWR.Height = 32;
            _groupBoxWr2.Controls.Add(aTeilVS1);
            aTeilVS1.Left = 3;
            aTeilVS1.Top = 3;
            aTeilVS1.Width = _groupBoxWr2.Width - 10;
            groupBoxPanel1_3.Controls.Add(aTeilVS2);
            aTeilVS2.Left = 3;
            aTeilVS2.Top = 3;
            aTeilVS2.Width = groupBoxPanel1_3.Width - 10;
        }

        public override void Load()
        {
            SetClickEvent(this);
            SetDoubleClickEvent(this);
            // All three icons share one handler. The designer gives them Tag values 1, 2 and 3.
            pictureBoxSettingsWr1.MouseClick += Abstract_MouseEnter;
            pictureBoxSettingsWr2.MouseClick += Abstract_MouseEnter;
            pictureBoxSettingsWr3.MouseClick += Abstract_MouseEnter;
            label_wr1_anzahl.Text = Wr1.Data.Quantity + Translations.UnitSign.WR;
            label_wr2_anzahl.Text = Wr2.Data.Quantity + Translations.UnitSign.WR;
            label_wr3_anzahl.Text = Wr3.Data.Quantity + Translations.UnitSign.WR;
            // The three quantities are added as numbers first, left to right, before any text is
            // appended. For example, 2 + 1 + 3 gives "6(" followed by the headline and ")".
            label_wr12_anzahl_summe.Text = Wr1.Data.Quantity + Wr2.Data.Quantity + Wr3.Data.Quantity + "(" + Translations.Headline.Inverters + ")";
            // ModulFeldFarbe is copied only to aTeilVS1 and aTeilVS2, and it is set before either
            // of them is loaded.
            aTeilVS1.ModulFeldFarbe = ModulFeldFarbe;
            aTeilVS2.ModulFeldFarbe = ModulFeldFarbe;
            aTeilVS.Load();
            aTeilWR.Load();
            aTeilVS1.Load();
            aTeilVS2.Load();
        }

        public override void Adapt()
        {
            // Every group box starts 38 px high. With 4 trackers the first box grows by 40 px to
            // 78, and the second box moves to Top 82, which leaves a 4 px gap.
            if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                _groupBoxWr1.Height += 20 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 2);
                _groupBoxWr2.Top = _groupBoxWr1.Height + 4;
                Height = _groupBoxWr2.Top + _groupBoxWr2.Height + 12;
                label_wr1_anzahl.Top = _groupBoxWr1.Height - 10;
                label_wr2_anzahl.Top = _groupBoxWr2.Top + _groupBoxWr2.Height - 10;
                pictureBoxSettingsWr1.Top = _groupBoxWr1.Height / 2 - 10;
                pictureBoxSettingsWr2.Top = _groupBoxWr2.Top + _groupBoxWr2.Height / 2 - 10;
                // The label sits at the box's right edge, which is 628 for 3 trackers, and it
                // moves 3 px left for each tracker beyond three.
                label_wr1_anzahl.Left = _groupBoxWr1.Left + _groupBoxWr1.Width - 3 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 3);
            }

            // This block also runs when only the first box grew, because the second box has moved
            // down and everything below it must follow. In that case Math.Max keeps the second
            // box's height unchanged.
            if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2 || aTeilVS1.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                _groupBoxWr2.Height += 20 * Math.Max(0, aTeilVS1.WrModel.Data.ListOfMppTrackers.Count - 2);
                groupBoxPanel1_3.Top = _groupBoxWr2.Top + _groupBoxWr2.Height + 4;
                Height = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height + 12;
                label_wr2_anzahl.Top = _groupBoxWr2.Top + _groupBoxWr2.Height - 10;
                label_wr3_anzahl.Top = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height - 10;
                pictureBoxSettingsWr2.Top = _groupBoxWr2.Top + _groupBoxWr2.Height / 2 - 10;
                pictureBoxSettingsWr3.Top = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height / 2 - 10;
                label_wr2_anzahl.Left = _groupBoxWr2.Left + _groupBoxWr2.Width - 3 * (aTeilVS1.WrModel.Data.ListOfMppTrackers.Count - 3);
            }

            // The third box's Top is already final at this point, so this block only grows the box
            // and moves its own label and icon.
            if (aTeilVS2.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                groupBoxPanel1_3.Height += 20 * (aTeilVS2.WrModel.Data.ListOfMppTrackers.Count - 2);
                Height = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height + 12;
                label_wr3_anzahl.Top = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height - 10;
                pictureBoxSettingsWr3.Top = groupBoxPanel1_3.Top + groupBoxPanel1_3.Height / 2 - 10;
            }

            // The connector image spans the control's height less 26 px. The left box is centred
            // vertically: with Height 124 its Top is 62 - 19 = 43, and the total label goes at 68.
            pb_verbinder_oben.Height = Height - 26;
            groupBoxPanel1_1.Top = Height / 2 - groupBoxPanel1_1.Height / 2;
            label_wr12_anzahl_summe.Top = groupBoxPanel1_1.Top + 25;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BravoMex.PV.Desktop.WinForms.DreierVerschaltungsbox));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxSettingsWr3 = new System.Windows.Forms.PictureBox();
            this.label_wr3_anzahl = new System.Windows.Forms.Label();
            this.groupBoxPanel1_3 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.label_wr12_anzahl_summe = new System.Windows.Forms.Label();
            this.label_wr2_anzahl = new System.Windows.Forms.Label();
            this._groupBoxWr2 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pictureBoxSettingsWr2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSettingsWr1 = new System.Windows.Forms.PictureBox();
            this.label_wr1_anzahl = new System.Windows.Forms.Label();
            this.groupBoxPanel1_1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this._groupBoxWr1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pb_verbinder_oben = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_verbinder_oben)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxSettingsWr3);
            this.panel1.Controls.Add(this.label_wr3_anzahl);
            this.panel1.Controls.Add(this.groupBoxPanel1_3);
            this.panel1.Controls.Add(this.label_wr12_anzahl_summe);
            this.panel1.Controls.Add(this.label_wr2_anzahl);
            this.panel1.Controls.Add(this.pictureBoxSettingsWr2);
            this.panel1.Controls.Add(this._groupBoxWr2);
            this.panel1.Controls.Add(this.pictureBoxSettingsWr1);
            this.panel1.Controls.Add(this.label_wr1_anzahl);
            this.panel1.Controls.Add(this.groupBoxPanel1_1);
            this.panel1.Controls.Add(this._groupBoxWr1);
            this.panel1.Controls.Add(this.pb_verbinder_oben);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 124);
            this.panel1.TabIndex = 16;
            // 
            // pictureBoxSettingsWr3
            // 
            this.pictureBoxSettingsWr3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSettingsWr3.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxSettingsWr3.Location = new System.Drawing.Point(654, 92);
            this.pictureBoxSettingsWr3.Name = "pictureBoxSettingsWr3";
            this.pictureBoxSettingsWr3.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxSettingsWr3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSettingsWr3.TabIndex = 28;
            this.pictureBoxSettingsWr3.TabStop = false;
            this.pictureBoxSettingsWr3.Tag = 3;
            // 
            // label_wr3_anzahl
            // 
            this.label_wr3_anzahl.AutoSize = true;
            this.label_wr3_anzahl.Location = new System.Drawing.Point(630, 108);
            this.label_wr3_anzahl.Name = "label_wr3_anzahl";
            this.label_wr3_anzahl.Size = new System.Drawing.Size(18, 13);
            this.label_wr3_anzahl.TabIndex = 27;
            this.label_wr3_anzahl.Text = "00";
            // 
            // groupBoxPanel1_3
            // 
            this.groupBoxPanel1_3.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxPanel1_3.Location = new System.Drawing.Point(280, 83);
            this.groupBoxPanel1_3.Name = "groupBoxPanel1_3";
            this.groupBoxPanel1_3.Size = new System.Drawing.Size(348, 38);
            this.groupBoxPanel1_3.TabIndex = 16;
            // 
            // label_wr12_anzahl_summe
            // 
            this.label_wr12_anzahl_summe.AutoSize = true;
            this.label_wr12_anzahl_summe.BackColor = System.Drawing.Color.Transparent;
            this.label_wr12_anzahl_summe.Location = new System.Drawing.Point(240, 67);
            this.label_wr12_anzahl_summe.Name = "label_wr12_anzahl_summe";
            this.label_wr12_anzahl_summe.Size = new System.Drawing.Size(18, 13);
            this.label_wr12_anzahl_summe.TabIndex = 25;
            this.label_wr12_anzahl_summe.Text = "00";
            // 
            // label_wr2_anzahl
            // 
            this.label_wr2_anzahl.AutoSize = true;
            this.label_wr2_anzahl.Location = new System.Drawing.Point(630, 67);
            this.label_wr2_anzahl.Name = "label_wr2_anzahl";
            this.label_wr2_anzahl.Size = new System.Drawing.Size(18, 13);
            this.label_wr2_anzahl.TabIndex = 23;
            this.label_wr2_anzahl.Text = "00";
            // 
            // _groupBoxWr2
            // 
            this._groupBoxWr2.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this._groupBoxWr2.Location = new System.Drawing.Point(280, 42);
            this._groupBoxWr2.Name = "_groupBoxWr2";
            this._groupBoxWr2.Size = new System.Drawing.Size(348, 38);
            this._groupBoxWr2.TabIndex = 15;
            // 
            // pictureBoxSettingsWr2
            // 
            this.pictureBoxSettingsWr2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSettingsWr2.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxSettingsWr2.Location = new System.Drawing.Point(654, 50);
            this.pictureBoxSettingsWr2.Name = "pictureBoxSettingsWr2";
            this.pictureBoxSettingsWr2.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxSettingsWr2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSettingsWr2.TabIndex = 22;
            this.pictureBoxSettingsWr2.TabStop = false;
            this.pictureBoxSettingsWr2.Tag = 2;
            // 
            // pictureBoxSettingsWr1
            // 
            this.pictureBoxSettingsWr1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSettingsWr1.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxSettingsWr1.Location = new System.Drawing.Point(654, 12);
            this.pictureBoxSettingsWr1.Name = "pictureBoxSettingsWr1";
            this.pictureBoxSettingsWr1.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxSettingsWr1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSettingsWr1.TabIndex = 21;
            this.pictureBoxSettingsWr1.TabStop = false;
            this.pictureBoxSettingsWr1.Tag = 1;
            // 
            // label_wr1_anzahl
            // 
            this.label_wr1_anzahl.AutoSize = true;
            this.label_wr1_anzahl.Location = new System.Drawing.Point(630, 28);
            this.label_wr1_anzahl.Name = "label_wr1_anzahl";
            this.label_wr1_anzahl.Size = new System.Drawing.Size(18, 13);
            this.label_wr1_anzahl.TabIndex = 14;
            this.label_wr1_anzahl.Text = "00";
            // 
            // groupBoxPanel1_1
            // 
            this.groupBoxPanel1_1.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxPanel1_1.Location = new System.Drawing.Point(30, 42);
            this.groupBoxPanel1_1.Name = "groupBoxPanel1_1";
            this.groupBoxPanel1_1.Size = new System.Drawing.Size(212, 38);
            this.groupBoxPanel1_1.TabIndex = 12;
            // 
            // _groupBoxWr1
            // 
            this._groupBoxWr1.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this._groupBoxWr1.Location = new System.Drawing.Point(280, 0);
            this._groupBoxWr1.Name = "_groupBoxWr1";
            this._groupBoxWr1.Size = new System.Drawing.Size(348, 38);
            this._groupBoxWr1.TabIndex = 13;
            // 
            // pb_verbinder_oben
            // 
            this.pb_verbinder_oben.BackColor = System.Drawing.Color.Transparent;
            this.pb_verbinder_oben.Image = ((System.Drawing.Image)(resources.GetObject("pb_verbinder_oben.Image")));
            this.pb_verbinder_oben.Location = new System.Drawing.Point(240, 12);
            this.pb_verbinder_oben.Name = "pb_verbinder_oben";
            this.pb_verbinder_oben.Size = new System.Drawing.Size(53, 98);
            this.pb_verbinder_oben.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_verbinder_oben.TabIndex = 26;
            this.pb_verbinder_oben.TabStop = false;
            // 
            // DreierVerschaltungsbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DreierVerschaltungsbox";
            this.Size = new System.Drawing.Size(798, 124);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettingsWr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_verbinder_oben)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

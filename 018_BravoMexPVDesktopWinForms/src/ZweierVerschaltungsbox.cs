/*
 * Builds a two-part wiring box: one inverter group on the left and two stacked wiring groups on
 * the right, with labels for each group's module count and the total. The constructor creates the
 * designer controls, colours the three labels and places the part controls aTeilVS, aTeilWR and
 * aTeilVS1 inside their group boxes. Load fills the label texts from Wr1 and Wr2, hands the module
 * field colour to aTeilVS1 and loads all three parts. Adapt then grows the groups for inverters
 * with more than two MPP trackers and moves the labels, info icons and this control's Height to
 * match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ZweierVerschaltungsbox : AbstractVerschaltungsbox
    {
        #region Instance Variables
        private IContainer components;
        #endregion

        /// <param name="childViewOwnerHandle">Der ViewOwner des <see cref="AbstractVerschaltungsbox"/>. Dieser wird
        /// verwendet, um z.B. bei Draggen die Bildschirmkoordinaten korrekt berechnen zu können.</param>
        public ZweierVerschaltungsbox(IntPtr childViewOwnerHandle) : base(childViewOwnerHandle)
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            // The colours are set after ConfigureControls, so they win over anything it sets on
            // these labels.
            labelAnzahlModuleInSeriellerVerschaltung.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            labelAnzahlModuleInParallelerVerschaltung.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BordersMainMenuFonts;
            labelGesamtanzahlModule.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BordersMainMenuFonts;

            // Gruppierung "Verschaltung 1. WR"
            verschaltungsgruppe1.Controls.Add(aTeilVS);
            aTeilVS.Left = 3;
            aTeilVS.Top = 3;
            // The part is inset 3 px from the left, and 10 px is taken off the group's width so it
            // stays inside the box.
            aTeilVS.Width = verschaltungsgruppe1.Width - 10;

            // Gruppierung "1. Wechselrichter"
            WechselrichtergruppeWR1.Controls.Add(aTeilWR);
            aTeilWR.Top = 3;
            aTeilWR.Left = 3;
            aTeilWR.Width = 200;
            aTeilWR.Height = 32;

            // Gruppierung "Verschaltung 2. WR"
            verschaltungsgruppe1_2.Controls.Add(aTeilVS1);
            aTeilVS1.Left = 3;
            aTeilVS1.Top = 3;
            aTeilVS1.Width = verschaltungsgruppe1_2.Width - 10;
        }

        public override void Load()
        {
            SetClickEvent(this);
            SetDoubleClickEvent(this);

            pictureBoxInfoWR1.MouseClick += Abstract_MouseEnter;
            pictureBoxInfoWR2.MouseClick += Abstract_MouseEnter;
            // The serial label shows Wr1's quantity, the parallel label shows Wr2's, and the total
            // is their sum: 12 and 10 give "22" followed by the module text.
            labelAnzahlModuleInSeriellerVerschaltung.Text = (Wr1.Data.Quantity.ToString() + ControlTexts.MistringgroesseText);
            labelGesamtanzahlModule.Text = (Wr1.Data.Quantity + Wr2.Data.Quantity).ToString() + ControlTexts.ModuleInglText;
            labelAnzahlModuleInParallelerVerschaltung.Text = Wr2.Data.Quantity.ToString() + ControlTexts.MistringgroesseText;

            // Only aTeilVS1 gets the colour here, and it is set before its Load runs.
            aTeilVS1.ModulFeldFarbe = ModulFeldFarbe;

            aTeilVS.Load();
            aTeilWR.Load();
            aTeilVS1.Load();
        }

        /// <summary>
        /// Height anpassen!!
        /// </summary>
        public override void Adapt()
        {
            // VS des ersten WR
            if (aTeilVS.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                // Each tracker beyond two adds 20 px. With 4 trackers the 38 px group becomes 78,
                // the second group moves to top 82, and Height becomes 82 + 38 + 12 = 132.
                verschaltungsgruppe1.Height = verschaltungsgruppe1.Height +
                                              (20 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 2));
                verschaltungsgruppe1_2.Top = verschaltungsgruppe1.Height + 4;
                Height = verschaltungsgruppe1_2.Top + verschaltungsgruppe1_2.Height + 12;

                labelAnzahlModuleInSeriellerVerschaltung.Top = verschaltungsgruppe1.Height - 10;
                labelAnzahlModuleInParallelerVerschaltung.Top = verschaltungsgruppe1_2.Top +
                                                                verschaltungsgruppe1_2.Height - 10;
                pictureBoxInfoWR1.Top = verschaltungsgruppe1.Height / 2 - 10;
                pictureBoxInfoWR2.Top = verschaltungsgruppe1_2.Top +
                                               verschaltungsgruppe1_2.Height / 2 - 10;
                // This pulls the label 3 px left for each tracker beyond three. With 3 trackers it
                // sits at 280 + 348 = 628; with 5 it sits at 622.
                labelAnzahlModuleInSeriellerVerschaltung.Left = verschaltungsgruppe1.Left + verschaltungsgruppe1.Width -
                                                           (3 * (aTeilVS.WrModel.Data.ListOfMppTrackers.Count - 3));
            }

            // VS des zweiten WR
            if (aTeilVS1.WrModel.Data.ListOfMppTrackers.Count > 2)
            {
                // This reuses the second group's Top, which the first block may already have
                // moved, so growth from both groups adds up.
                verschaltungsgruppe1_2.Height = verschaltungsgruppe1_2.Height +
                                                (20 * (aTeilVS1.WrModel.Data.ListOfMppTrackers.Count - 2));
                Height = verschaltungsgruppe1_2.Top + verschaltungsgruppe1_2.Height + 12;

                labelAnzahlModuleInParallelerVerschaltung.Top = verschaltungsgruppe1_2.Top +
                                                                verschaltungsgruppe1_2.Height - 10;
                pictureBoxInfoWR2.Top = verschaltungsgruppe1_2.Top +
                                               verschaltungsgruppe1_2.Height / 2 - 10;
            }

            // The image follows the control's final Height, keeping a 26 px margin.
            pictureBoxPDie.Height = Height - 26;

            // The inverter group is centred vertically in the final Height, and the total label
            // sits 25 px below its top.
            WechselrichtergruppeWR1.Top = Height / 2 - WechselrichtergruppeWR1.Height / 2;
            labelGesamtanzahlModule.Top = WechselrichtergruppeWR1.Top + 25;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit; the base
            // class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Dynamic Code
        /// <summary>
        /// Sets the base layout of 798 x 83 px with 38 px high groups, which Adapt later grows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZweierVerschaltungsbox));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelGesamtanzahlModule = new System.Windows.Forms.Label();
            this.labelAnzahlModuleInParallelerVerschaltung = new System.Windows.Forms.Label();
            this.pictureBoxInfoWR2 = new System.Windows.Forms.PictureBox();
            this.verschaltungsgruppe1_2 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pictureBoxInfoWR1 = new System.Windows.Forms.PictureBox();
            this.labelAnzahlModuleInSeriellerVerschaltung = new System.Windows.Forms.Label();
            this.WechselrichtergruppeWR1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.verschaltungsgruppe1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pictureBoxPDie = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPDie)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelGesamtanzahlModule);
            this.panel1.Controls.Add(this.labelAnzahlModuleInParallelerVerschaltung);
            this.panel1.Controls.Add(this.pictureBoxInfoWR2);
            this.panel1.Controls.Add(this.verschaltungsgruppe1_2);
            this.panel1.Controls.Add(this.pictureBoxInfoWR1);
            this.panel1.Controls.Add(this.labelAnzahlModuleInSeriellerVerschaltung);
            this.panel1.Controls.Add(this.WechselrichtergruppeWR1);
            this.panel1.Controls.Add(this.verschaltungsgruppe1);
            this.panel1.Controls.Add(this.pictureBoxPDie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 83);
            this.panel1.TabIndex = 16;
            // 
            // labelGesamtanzahlModule
            // 
            this.labelGesamtanzahlModule.AutoSize = true;
            this.labelGesamtanzahlModule.BackColor = System.Drawing.Color.Transparent;
            this.labelGesamtanzahlModule.Location = new System.Drawing.Point(240, 46);
            this.labelGesamtanzahlModule.Name = "label3";
            this.labelGesamtanzahlModule.Size = new System.Drawing.Size(18, 13);
            this.labelGesamtanzahlModule.TabIndex = 25;
            this.labelGesamtanzahlModule.Text = "...";
            // 
            // labelAnzahlModuleInParallelerVerschaltung
            // 
            this.labelAnzahlModuleInParallelerVerschaltung.AutoSize = true;
            this.labelAnzahlModuleInParallelerVerschaltung.Location = new System.Drawing.Point(630, 67);
            this.labelAnzahlModuleInParallelerVerschaltung.Name = "label2";
            this.labelAnzahlModuleInParallelerVerschaltung.Size = new System.Drawing.Size(18, 13);
            this.labelAnzahlModuleInParallelerVerschaltung.TabIndex = 23;
            this.labelAnzahlModuleInParallelerVerschaltung.Text = "...";
            // 
            // pictureBoxInfoWR2
            // 
            this.pictureBoxInfoWR2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxInfoWR2.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxInfoWR2.Location = new System.Drawing.Point(654, 50);
            this.pictureBoxInfoWR2.Name = "pictureBoxInfoWR2";
            this.pictureBoxInfoWR2.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxInfoWR2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInfoWR2.TabIndex = 22;
            this.pictureBoxInfoWR2.TabStop = false;
            this.pictureBoxInfoWR2.Tag = 2;
            // 
            // verschaltungsgruppe1_2
            // 
            this.verschaltungsgruppe1_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verschaltungsgruppe1_2.Location = new System.Drawing.Point(280, 42);
            this.verschaltungsgruppe1_2.Name = "verschaltungsgruppe1_2";
            this.verschaltungsgruppe1_2.Size = new System.Drawing.Size(348, 38);
            this.verschaltungsgruppe1_2.TabIndex = 15;
            // 
            // pictureBoxInfoWR1
            // 
            this.pictureBoxInfoWR1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxInfoWR1.Image = global::BravoMex.PV.Desktop.WinForms.Images.meldungen_info;
            this.pictureBoxInfoWR1.Location = new System.Drawing.Point(654, 12);
            this.pictureBoxInfoWR1.Name = "pictureBoxInfoWR1";
            this.pictureBoxInfoWR1.Size = new System.Drawing.Size(26, 18);
            this.pictureBoxInfoWR1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInfoWR1.TabIndex = 21;
            this.pictureBoxInfoWR1.TabStop = false;
            this.pictureBoxInfoWR1.Tag = 1;
            // 
            // labelAnzahlModuleInSeriellerVerschaltung
            // 
            this.labelAnzahlModuleInSeriellerVerschaltung.AutoSize = true;
            this.labelAnzahlModuleInSeriellerVerschaltung.Location = new System.Drawing.Point(630, 28);
            this.labelAnzahlModuleInSeriellerVerschaltung.Name = "AnzahlModuleInSeriellerVerschaltung";
            this.labelAnzahlModuleInSeriellerVerschaltung.Size = new System.Drawing.Size(18, 13);
            this.labelAnzahlModuleInSeriellerVerschaltung.TabIndex = 14;
            this.labelAnzahlModuleInSeriellerVerschaltung.Text = "...";
            // 
            // WechselrichtergruppeWR1
            // 
            this.WechselrichtergruppeWR1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WechselrichtergruppeWR1.Location = new System.Drawing.Point(30, 16);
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
            // pictureBoxPDie
            // 
            this.pictureBoxPDie.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPDie.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPDie.Image")));
            this.pictureBoxPDie.Location = new System.Drawing.Point(240, 12);
            this.pictureBoxPDie.Name = "pictureBoxPDie";
            this.pictureBoxPDie.Size = new System.Drawing.Size(53, 56);
            this.pictureBoxPDie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPDie.TabIndex = 26;
            this.pictureBoxPDie.TabStop = false;
            // 
            // ZweierVerschaltungsbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ZweierVerschaltungsbox";
            this.Size = new System.Drawing.Size(798, 83);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoWR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPDie)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer Variables
        private QuareTix.Common.Forms.AlsavexGroupBox WechselrichtergruppeWR1;
        private System.Windows.Forms.Label labelAnzahlModuleInParallelerVerschaltung;
        private System.Windows.Forms.PictureBox pictureBoxInfoWR1;
        private QuareTix.Common.Forms.AlsavexGroupBox verschaltungsgruppe1;
        private System.Windows.Forms.Label labelAnzahlModuleInSeriellerVerschaltung;
        private System.Windows.Forms.PictureBox pictureBoxInfoWR2;
        private QuareTix.Common.Forms.AlsavexGroupBox verschaltungsgruppe1_2;
        private System.Windows.Forms.Label labelGesamtanzahlModule;
        private System.Windows.Forms.PictureBox pictureBoxPDie;
        private System.Windows.Forms.Panel panel1;
        #endregion
    }
}

/*
 * Shows a wait dialog for a multi-step search and passes a cancel request back to it. The caller
 * works through BeginFirstStep, then BeginSecondStep, then repeated SetLabelMethod calls, then
 * BeginFourthStep. Each call returns _stopSearch, which only btnNo_Click sets. LabelAktiv and
 * LabelInaktiv move the bold, coloured highlight from one step label to the next. The constructor
 * sets _onlyPbInn through SetLabelsPb, and that flag decides whether SetLabelMethod writes
 * progress to the pbInnen bar or to the lbVal text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinProgressBar;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;
    /// <summary>
    /// Wait window that reports progress of the wiring search; each step method returns whether the
    /// user has asked to cancel, so the caller can stop.
    /// </summary>
    public class FormMessage : Form, IVerschaltungsFortschritt
    {
        /// <summary>
        /// Starts false and only becomes true, so once a click sets it, every later step call
        /// returns true.
        /// </summary>
        private bool _stopSearch;
        /// <summary>
        /// Read by SetLabelMethod to choose between the lbVal text and the pbInnen bar; written
        /// once, from the constructor.
        /// </summary>
        private bool _onlyPbInn;
        private IContainer components;
        private Label label3;
        private Button btnNo;
        private Label label10;
        private Label label1;
        private Label label2;
        private UltraProgressBar pbWR;
        private UltraProgressBar pbInnen;
        private Label label4;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolTip toolTip1;
        private Panel panel2;
        private Label lbVal;

        public FormMessage(int anzahlWR, int anzahlAreas)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the controls created there and
            // replaces their designer texts.
            ApplyLocalization();
            GuiConfig.Instance.ConfigureControls(this);
            BackColor = ProgramManagement.Gui.Colors.BackGround;

            _stopSearch = false;
            label2.Visible = true;
            label1.Visible = true;
            label3.Visible = true;
            btnNo.Enabled = true;

            // Only pbWR gets a range here; pbInnen gets its range on each SetLabelMethod call.
            pbWR.Maximum = anzahlWR;
            pbWR.Minimum = 0;
            // Centres the button on the form width, e.g. 470 wide and 75 wide puts it at 197.
            btnNo.Left = Width / 2 - btnNo.Width / 2;

            // With more than one area only the running count in lbVal is shown instead of the
            // inner bar, e.g. 3 areas show "1520" rather than a bar.
            SetLabelsPb(anzahlAreas > 1);
        }

        private void ApplyLocalization()
        {
            Text = Resources.RS_BitteWarten;
            btnNo.Text = Resources.RS_Abbrechen;
            toolTip1.SetToolTip(btnNo, BravoMex.Infrastructure.Resources.Properties.Resources.RS_DasAbbrechenKannEinigeSekundenDauern);

            label4.Text = $"{StringStrich.DoppelPunkt} {Resources.RS_ZusammenstellenDerWechselrichterAusDerDatenbank}";
            label3.Text = $"{StringStrich.DoppelPunkt} {Resources.RS_ErstellenDerVerschaltungsmoeglichkeitenProWechselrichter}";
            label1.Text = $"{StringStrich.DoppelPunkt} {Resources.RS_KombinierenDerVerschaltungen}";
            label2.Text = $"{StringStrich.DoppelPunkt} {Resources.RS_FilternUndBewertenDerVerschaltungen}";
            
            label10.Text = Resources.RS_DieErmittlungAllerVerschaltungenKannEiinigeZeitDauern;
        }

        public bool BeginFirstStep()
        {
            LabelAktiv(label4);
            // The result covers any click made since the form was created, not just clicks during
            // this step.
            return _stopSearch;
        }

        private void LabelAktiv(Label c)
        {
            c.Font = GuiConfig.Instance.BoldFont;
            c.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
        }

        private void LabelInaktiv(Label c)
        {
            c.Font = GuiConfig.Instance.AlsavexFont;
            c.ForeColor = Color.Black;
        }

        public bool BeginSecondStep()
        {
            LabelInaktiv(label4);
            LabelAktiv(label3);
            return _stopSearch;
        }

        /// <summary>
        /// The third step has no method of its own; label1 is made active by SetLabelMethod.
        /// </summary>
        public bool BeginFourthStep()
        {
            // label1 is cleared here because the last SetLabelMethod call with a nonzero max
            // leaves it highlighted.
            LabelInaktiv(label1);
            LabelAktiv(label2);
            return _stopSearch;
        }

        private void SetLabelsPb(bool onlyPbInn)
        {
            pbInnen.Visible = !onlyPbInn;
            lbVal.Visible = onlyPbInn;
            // Starts empty so the designer text of lbVal is never shown.
            lbVal.Text = "";
            _onlyPbInn = onlyPbInn;
        }

        /// <summary>
        /// Zero in wrAnzahl or max means "no update" for that part, so a call can advance one bar
        /// without touching the other.
        /// </summary>
        public bool SetLabelMethod(int wrAnzahl, int wrMax, int Value, int max, int found, string inverterName, string filterText, int stringLengthVariation = -999)
        {
            // When wrAnzahl and max are both nonzero, the second block runs last and wins the
            // highlight. For example, (2, 5, 40, 100, …) sets pbWR to 2 of 5 and pbInnen to 40 of
            // 100, and ends with label1 bold and label3 plain.
            if (wrAnzahl != 0)
            {
                LabelInaktiv(label1);
                LabelAktiv(label3);
                // Maximum is set before Value so the new value is never checked against an older,
                // smaller maximum.
                pbWR.Maximum = wrMax;
                pbWR.Value = wrAnzahl;
            }

            if (max != 0)
            {
                LabelInaktiv(label3);
                LabelAktiv(label1);
                // In count mode max only marks that the combining step is active; its value is not
                // shown.
                if (_onlyPbInn)
                {
                    lbVal.Text = Value.ToString();
                }
                else
                {
                    // As with pbWR, Maximum is set before Value so that Value is checked against
                    // the new range.
                    pbInnen.Maximum = max;
                    pbInnen.Value = Value;
                }
            }

            return _stopSearch;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // Only sets a flag; the search stops at its next progress call, which is why
            // cancelling can take a while.
            _stopSearch = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so this call also releases the tooltip.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer texts are German defaults that ApplyLocalization later replaces. panel2
        /// sits in row 7 and holds both lbVal and pbInnen in the same spot; SetLabelsPb shows only
        /// one of them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            label1 = new Label();
            btnNo = new Button();
            label10 = new Label();
            label2 = new Label();
            label3 = new Label();
            pbWR = new UltraProgressBar();
            pbInnen = new UltraProgressBar();
            label4 = new Label();
            panel1 = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel2 = new Panel();
            lbVal = new Label();
            toolTip1 = new ToolTip(components);
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(13, 120);
            label1.Name = "label1";
            label1.Size = new Size(172, 20);
            label1.TabIndex = 1;
            label1.Text = "Kombinieren der Verschaltungen";
            // 
            // btnNo
            // 
            btnNo.Cursor = Cursors.Hand;
            btnNo.Location = new Point(142, 5);
            btnNo.Name = "btnNo";
            btnNo.Size = new Size(75, 23);
            btnNo.TabIndex = 0;
            btnNo.Text = "Abbrechen";
            toolTip1.SetToolTip(btnNo, "Das Abbrechen kann einige Sekunden dauern");
            btnNo.UseVisualStyleBackColor = true;
            btnNo.Click += btnNo_Click;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(13, 10);
            label10.Name = "label10";
            label10.Size = new Size(289, 13);
            label10.TabIndex = 3;
            label10.Text = "Die Ermittlung aller Verschaltungen kann einige Zeit dauern...";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(13, 170);
            label2.Name = "label2";
            label2.Size = new Size(211, 13);
            label2.TabIndex = 4;
            label2.Text = "Filtern und Bewerten der Verschaltungen";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(13, 70);
            label3.Name = "label3";
            label3.Size = new Size(304, 20);
            label3.TabIndex = 5;
            label3.Text = "Erstellen der Verschaltungsmöglichkeiten pro Wechselrichter";
            // 
            // pbWR
            // 
            pbWR.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            pbWR.FillAppearance = appearance1;
            pbWR.Location = new Point(28, 93);
            pbWR.Margin = new Padding(18, 3, 3, 3);
            pbWR.Name = "pbWR";
            pbWR.Size = new Size(280, 23);
            pbWR.TabIndex = 59;
            pbWR.Text = "0";
            pbWR.UseAppStyling = false;
            pbWR.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pbInnen
            // 
            pbInnen.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            pbInnen.FillAppearance = appearance2;
            pbInnen.Location = new Point(15, 1);
            pbInnen.Margin = new Padding(18, 3, 3, 3);
            pbInnen.Name = "pbInnen";
            pbInnen.Size = new Size(280, 23);
            pbInnen.TabIndex = 60;
            pbInnen.Text = "0";
            pbInnen.UseAppStyling = false;
            pbInnen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label4.AutoSize = true;
            label4.ImeMode = ImeMode.NoControl;
            label4.Location = new Point(13, 50);
            label4.Name = "label4";
            label4.Size = new Size(287, 20);
            label4.TabIndex = 61;
            label4.Text = "Zusammenstellen der Wechselrichter aus der Datenbank";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnNo);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 300);
            panel1.Name = "panel1";
            panel1.Size = new Size(470, 34);
            panel1.TabIndex = 62;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Controls.Add(panel2, 1, 7);
            tableLayoutPanel1.Controls.Add(label10, 1, 1);
            tableLayoutPanel1.Controls.Add(label4, 1, 3);
            tableLayoutPanel1.Controls.Add(label3, 1, 4);
            tableLayoutPanel1.Controls.Add(pbWR, 1, 5);
            tableLayoutPanel1.Controls.Add(label1, 1, 6);
            tableLayoutPanel1.Controls.Add(label2, 1, 8);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 10;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Size = new Size(470, 300);
            tableLayoutPanel1.TabIndex = 63;
            // 
            // panel2
            // 
            panel2.Controls.Add(lbVal);
            panel2.Controls.Add(pbInnen);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(13, 143);
            panel2.Name = "panel2";
            panel2.Size = new Size(444, 24);
            panel2.TabIndex = 1;
            // 
            // lbVal
            // 
            lbVal.AutoSize = true;
            lbVal.Location = new Point(12, 1);
            lbVal.Name = "lbVal";
            lbVal.Size = new Size(35, 13);
            lbVal.TabIndex = 61;
            lbVal.Text = "label5";
            // 
            // FormMessage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(470, 334);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMessage";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bitte Warten...";
            TopMost = true;
            panel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}

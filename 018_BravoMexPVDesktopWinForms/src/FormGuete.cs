/*
 * Shows how an automatic inverter wiring proposal is rated, with one labelled bar per criterion.
 * The constructor builds the controls, fills their texts from resources and applies the shared GUI
 * styling. Init then wraps the points in a PunkteAnlagenWr, asks it for one value per criterion
 * and hands each value to DrawBar, which paints a bitmap into that row's picture box. Normal
 * wiring uses six criterion rows; any other wiring shows three bars in the first three rows and
 * hides the labels of the last three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms
{
	using Properties = BravoMex.Infrastructure.Resources.Properties;
	/// <summary>
	/// Dialog that shows how the automatic inverter wiring proposal is rated, drawing one bar per
	/// weighted criterion.
	/// </summary>
	public class FormGuete : Form
	{
		/// <summary>
		/// The proposal being rated; Init also treats it as a List&lt;WrModel&gt;, whose Count is
		/// the number of wirings.
		/// </summary>
		private readonly AutomaticPvSystem _konfiguration;
		/// <summary>
		/// Rating data; its IsNormalVerschaltung flag chooses between the six-row and three-row
		/// layouts.
		/// </summary>
		private readonly PunkteDTO _punkte;

		private IContainer components;

		private TableLayoutPanel pnlFunktion;

		private Panel pnlUnten;

		private Button btnSchliessen;

		private Panel pnlOben;

		private TableLayoutPanel tableLayoutPanel1;

		private Label lblKriterien;

		private Label lblAnzahlWr;

		private Label lblAnzahlWrModelle;

		private Label lblAnzahlVerschaltungen;

		private Label lblDimFak;

		private Label lblDiffDimFak;

		private Label lblWirkungsgradverlust;

		private PictureBox picAnzahlWr;

		private PictureBox picAnzahlVerschaltungen;

		private PictureBox picDimFak;

		private PictureBox picDiffDimFak;

		private PictureBox picWirkungsgradverlust;

		private PictureBox picAnzahlWrModelle;

		private Label lblGewichtet;

		/// <summary>
		/// Controls are localized and styled before the points and configuration are stored,
		/// because Init reads both of them.
		/// </summary>
		public FormGuete(AutomaticPvSystem aKonfiguration, PunkteDTO punkte)
		{
			InitializeComponent();
			Localize();
			GuiConfig.Instance.ConfigureControls(this);
			_punkte = punkte;
			_konfiguration = aKonfiguration;
			Init();
		}

		/// <summary>
		/// Overwrites the German designer defaults with resource texts; each criterion label gets a
		/// "- " prefix, which Init keeps when it rewrites or copies these texts.
		/// </summary>
		private void Localize()
		{
			Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_GueteDerVerschaltung;
			btnSchliessen.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schliessen;
			lblKriterien.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_FolgendeKriterienBildenDieGüteDerVerschaltung;
			lblGewichtet.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DieKriterienGehenGewichtetInDieGüteEin;
			lblAnzahlWr.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlWechselrichter_moeglichstklein;
			lblAnzahlWrModelle.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlWechselrichtermodelle_moeglichstklein;
			lblAnzahlVerschaltungen.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlVerschaltungen_moeglichstklein;
			lblDimFak.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dimensionierungsfaktoren_moeglichstNahX;
			lblDiffDimFak.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_DifferenzDimensionierungsfaktoren_moeglichstKlein;
			lblWirkungsgradverlust.Text = "- " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_WirkungsgradverlustWechselrichter_moeglichstKlein;
		}

		private void Init()
		{
			// A new helper is built from the points on each call; it turns raw configuration
			// figures into the values drawn as bars.
			PunkteAnlagenWr punkteAnlagenWr = new PunkteAnlagenWr(_punkte);
			// The localized text carries a {0} placeholder for the optimal dimensioning
			// percentage, so Localize must run before Init.
			lblDimFak.Text = string.Format(lblDimFak.Text, (object)punkteAnlagenWr.ProzentOptDimFak);
			// For module inverters the bracketed hint of the inverter-count label is swapped for a
			// PV-module-count hint; everything from the first '(' onward is discarded.
			if (_punkte.IsNormalVerschaltung && punkteAnlagenWr.IsModulWr(_konfiguration))
			{
				string text = "(" + BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlPVModule + ")";
				// If the resource text has no '(', Split returns the whole text, so the hint is
				// appended rather than replacing anything.
				lblAnzahlWr.Text = lblAnzahlWr.Text.Split(new char[1] { '(' })[0] + text;
			}
			// In the other layout the module-inverter flag passed to ProzentAnzahlWr is always
			// false, and the inverter-count label keeps its original hint.
			if (_punkte.IsNormalVerschaltung)
			{
				DrawBar(punkteAnlagenWr.ProzentAnzahlWr(_konfiguration.GesAnzahlAutomatic, punkteAnlagenWr.IsModulWr(_konfiguration)), picAnzahlWr);
				DrawBar(punkteAnlagenWr.ProzentAnzahlWrTyp(_konfiguration.AnzahlWrTypen), picAnzahlWrModelle);
				// The configuration is cast to its list type so that the number of wirings it
				// holds can be counted.
				DrawBar(punkteAnlagenWr.ProzentAnzahlVerschaltungen(((List<WrModel>)_konfiguration).Count), picAnzahlVerschaltungen);
				DrawBar(punkteAnlagenWr.ProzentDimFak(_konfiguration, false), picDimFak);
				DrawBar(punkteAnlagenWr.ProzentTeilDim(_konfiguration.DiffTeilDim), picDiffDimFak);
				DrawBar(punkteAnlagenWr.ProzentWirkungsgradverlust(_konfiguration.Wirkungsgradverlust), picWirkungsgradverlust);
				return;
			}
			// Non-normal wiring: bars move up into the first three rows, and rows five to seven
			// are hidden below.
			DrawBar(punkteAnlagenWr.ProzentAnzahlWr(_konfiguration.GesAnzahlAutomatic, false), picAnzahlWr);
			DrawBar(punkteAnlagenWr.ProzentDimFak(_konfiguration, false), picAnzahlWrModelle);
			DrawBar(punkteAnlagenWr.ProzentWirkungsgradverlust(_konfiguration.Wirkungsgradverlust), picAnzahlVerschaltungen);
			// In the non-normal layout only three criteria are shown, so the second and third rows
			// reuse the dimensioning-factor and efficiency-loss label texts, replacing the digits
			// '4' and '6' with '2' and '3'; this relies on those digits appearing in the localized
			// texts.
			lblAnzahlWrModelle.Text = lblDimFak.Text.Replace('4', '2');
			lblAnzahlVerschaltungen.Text = lblWirkungsgradverlust.Text.Replace('6', '3');
			// Only the labels are hidden; the picture boxes in these rows never receive a bitmap
			// in this branch, so they stay empty.
			lblDimFak.Visible = false;
			lblDiffDimFak.Visible = false;
			lblWirkungsgradverlust.Visible = false;
		}

		/// <summary>
		/// Builds a fresh bitmap the size of the box, draws either a framed bar with its percentage
		/// or the no-calculation text, and makes it the box's image.
		/// </summary>
		private static void DrawBar(double num, PictureBox pic)
		{
			SolidBrush textBrush = new SolidBrush(((IAlsavexColors)ProgramManagement.Gui.Colors).HeadersAndDiagram);
			SolidBrush barBrush = new SolidBrush(((IAlsavexColors)ProgramManagement.Gui.Colors).BorderAndHeaderWiring);
			Pen borderPen = new Pen(new SolidBrush(((IAlsavexColors)ProgramManagement.Gui.Colors).BordersMainMenuFonts));
			Bitmap bitmap = new Bitmap(pic.Width, pic.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				// -1 is the marker for a criterion that could not be computed; a text is drawn
				// instead of a bar.
				if (num.Equals(-1.0))
				{
					// The text starts at x = 35, the same position as the percentage text in the
					// bar case.
					graphics.DrawString("-- " + BravoMex.Infrastructure.Resources.Properties.Resources.RSKeineBerechnungMoeglich + " --", GuiConfig.Instance.SmallFont, textBrush, new PointF(35f, 1f));
				}
				else
				{
					// The frame starts at x = 4, leaving a small left margin; the fill stays one
					// pixel inside it.
					graphics.DrawRectangle(borderPen, 4, 0, pic.Width - 5, pic.Height - 1);
					// num is taken as a fraction from 0 to 1 of the inner width; with a 200 px
					// box, 0.5 fills 97 px starting at x = 5, and is labelled 50 %.
					graphics.FillRectangle(barBrush, 5, 1, (num * (pic.Width - 6)).ToInt(), pic.Height - 2);
					// The percentage is drawn on top of the filled bar, so the bar colour and the
					// text colour have to contrast.
					graphics.DrawString(string.Format("{0} %", (num * 100.0).Round(1)), GuiConfig.Instance.SmallFont, textBrush, new PointF(35f, 2f));
				}
			}
			// The bitmap is sized once to the box; resizing the box later does not redraw it. Each
			// box here is fixed at 200 by 18 pixels.
			pic.Image = bitmap;
		}

		/// <summary>
		/// Wired to Resize in InitializeComponent.
		/// </summary>
		private void FormGueteFunktion_Resize(object obj, EventArgs e)
		{
			// Keeps the close button horizontally centred when the dialog is resized.
			btnSchliessen.Left = Width / 2 - btnSchliessen.Width / 2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Outer table: the criteria panel fills the remaining height, and the close button sits in
		/// a 36-pixel row below it. Criteria table: row 0 is spacing, row 1 holds the heading, rows
		/// 2 to 7 pair a label in column 1 with a bar box in column 2, and row 8 holds the
		/// weighting note. The close button's DialogResult is OK, so clicking it closes a modal
		/// dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlFunktion = new TableLayoutPanel();
			this.pnlUnten = new Panel();
			this.btnSchliessen = new Button();
			this.pnlOben = new Panel();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.picAnzahlVerschaltungen = new PictureBox();
			this.picDimFak = new PictureBox();
			this.picDiffDimFak = new PictureBox();
			this.picWirkungsgradverlust = new PictureBox();
			this.picAnzahlWr = new PictureBox();
			this.picAnzahlWrModelle = new PictureBox();
			this.lblKriterien = new Label();
			this.lblAnzahlWr = new Label();
			this.lblAnzahlWrModelle = new Label();
			this.lblAnzahlVerschaltungen = new Label();
			this.lblDimFak = new Label();
			this.lblDiffDimFak = new Label();
			this.lblWirkungsgradverlust = new Label();
			this.lblGewichtet = new Label();
			this.pnlFunktion.SuspendLayout();
			this.pnlUnten.SuspendLayout();
			this.pnlOben.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.picAnzahlVerschaltungen).BeginInit();
			((ISupportInitialize)this.picDimFak).BeginInit();
			((ISupportInitialize)this.picDiffDimFak).BeginInit();
			((ISupportInitialize)this.picWirkungsgradverlust).BeginInit();
			((ISupportInitialize)this.picAnzahlWr).BeginInit();
			((ISupportInitialize)this.picAnzahlWrModelle).BeginInit();
			this.SuspendLayout();
			this.pnlFunktion.BackColor = Color.Transparent;
			this.pnlFunktion.ColumnCount = 1;
			this.pnlFunktion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.pnlFunktion.Controls.Add(this.pnlUnten, 0, 1);
			this.pnlFunktion.Controls.Add(this.pnlOben, 0, 0);
			this.pnlFunktion.Dock = DockStyle.Fill;
			this.pnlFunktion.Location = new Point(0, 0);
			this.pnlFunktion.Margin = new Padding(2);
			this.pnlFunktion.Name = "PnlFunktion";
			this.pnlFunktion.RowCount = 1;
			this.pnlFunktion.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.pnlFunktion.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
			this.pnlFunktion.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.pnlFunktion.Size = new Size(595, 282);
			this.pnlFunktion.TabIndex = 2;
			this.pnlUnten.Controls.Add(this.btnSchliessen);
			this.pnlUnten.Dock = DockStyle.Fill;
			this.pnlUnten.Location = new Point(3, 249);
			this.pnlUnten.Name = "PnlUnten";
			this.pnlUnten.Size = new Size(589, 30);
			this.pnlUnten.TabIndex = 0;
			this.btnSchliessen.Anchor = AnchorStyles.Right;
			this.btnSchliessen.DialogResult = DialogResult.OK;
			this.btnSchliessen.FlatStyle = FlatStyle.System;
			this.btnSchliessen.Location = new Point(267, 3);
			this.btnSchliessen.Name = "btnSchließen";
			this.btnSchliessen.Size = new Size(80, 25);
			this.btnSchliessen.TabIndex = 0;
			this.btnSchliessen.Text = "&Schließen";
			this.btnSchliessen.UseVisualStyleBackColor = true;
			this.pnlOben.Controls.Add(this.tableLayoutPanel1);
			this.pnlOben.Dock = DockStyle.Fill;
			this.pnlOben.Location = new Point(3, 3);
			this.pnlOben.Name = "PnlOben";
			this.pnlOben.Size = new Size(589, 240);
			this.pnlOben.TabIndex = 6;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 340f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.picAnzahlVerschaltungen, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.picDimFak, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.picDiffDimFak, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.picWirkungsgradverlust, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.picAnzahlWr, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.picAnzahlWrModelle, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblKriterien, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblAnzahlWr, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblAnzahlWrModelle, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblAnzahlVerschaltungen, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblDimFak, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblDiffDimFak, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblWirkungsgradverlust, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblGewichtet, 2, 8);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(589, 240);
			this.tableLayoutPanel1.TabIndex = 0;
			this.picAnzahlVerschaltungen.Anchor = AnchorStyles.Left;
			this.picAnzahlVerschaltungen.Location = new Point(353, 106);
			this.picAnzahlVerschaltungen.Name = "pictureBox5";
			this.picAnzahlVerschaltungen.Size = new Size(200, 18);
			this.picAnzahlVerschaltungen.TabIndex = 11;
			this.picAnzahlVerschaltungen.TabStop = false;
			this.picDimFak.Anchor = AnchorStyles.Left;
			this.picDimFak.Location = new Point(353, 136);
			this.picDimFak.Name = "pictureBox6";
			this.picDimFak.Size = new Size(200, 18);
			this.picDimFak.TabIndex = 10;
			this.picDimFak.TabStop = false;
			this.picDiffDimFak.Anchor = AnchorStyles.Left;
			this.picDiffDimFak.Location = new Point(353, 166);
			this.picDiffDimFak.Name = "pictureBox7";
			this.picDiffDimFak.Size = new Size(200, 18);
			this.picDiffDimFak.TabIndex = 9;
			this.picDiffDimFak.TabStop = false;
			this.picWirkungsgradverlust.Anchor = AnchorStyles.Left;
			this.picWirkungsgradverlust.Location = new Point(353, 196);
			this.picWirkungsgradverlust.Name = "pictureBox8";
			this.picWirkungsgradverlust.Size = new Size(200, 18);
			this.picWirkungsgradverlust.TabIndex = 8;
			this.picWirkungsgradverlust.TabStop = false;
			this.picAnzahlWr.Anchor = AnchorStyles.Left;
			this.picAnzahlWr.Location = new Point(353, 46);
			this.picAnzahlWr.Name = "pictureBox4";
			this.picAnzahlWr.Size = new Size(200, 18);
			this.picAnzahlWr.TabIndex = 4;
			this.picAnzahlWr.TabStop = false;
			this.picAnzahlWrModelle.Anchor = AnchorStyles.Left;
			this.picAnzahlWrModelle.Location = new Point(353, 76);
			this.picAnzahlWrModelle.Name = "pictureBox1";
			this.picAnzahlWrModelle.Size = new Size(200, 18);
			this.picAnzahlWrModelle.TabIndex = 7;
			this.picAnzahlWrModelle.TabStop = false;
			this.lblKriterien.Anchor = AnchorStyles.Left;
			this.lblKriterien.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.lblKriterien, 2);
			this.lblKriterien.Location = new Point(13, 18);
			this.lblKriterien.Name = "label6";
			this.lblKriterien.Size = new Size(256, 13);
			this.lblKriterien.TabIndex = 0;
			this.lblKriterien.Text = "Folgende Kriterien bilden die Güte der Verschaltung:";
			this.lblAnzahlWr.Anchor = AnchorStyles.Left;
			this.lblAnzahlWr.AutoSize = true;
			this.lblAnzahlWr.Location = new Point(13, 48);
			this.lblAnzahlWr.Name = "label3";
			this.lblAnzahlWr.Size = new Size(224, 13);
			this.lblAnzahlWr.TabIndex = 1;
			this.lblAnzahlWr.Text = "- Anzahl Wechselrichter (möglichst klein)";
			this.lblAnzahlWrModelle.Anchor = AnchorStyles.Left;
			this.lblAnzahlWrModelle.AutoSize = true;
			this.lblAnzahlWrModelle.Location = new Point(13, 78);
			this.lblAnzahlWrModelle.Name = "label4";
			this.lblAnzahlWrModelle.Size = new Size(257, 13);
			this.lblAnzahlWrModelle.TabIndex = 2;
			this.lblAnzahlWrModelle.Text = "- Anzahl Wechselrichtermodelle (möglichst klein)";
			this.lblAnzahlVerschaltungen.Anchor = AnchorStyles.Left;
			this.lblAnzahlVerschaltungen.AutoSize = true;
			this.lblAnzahlVerschaltungen.Location = new Point(13, 108);
			this.lblAnzahlVerschaltungen.Name = "label5";
			this.lblAnzahlVerschaltungen.Size = new Size(224, 13);
			this.lblAnzahlVerschaltungen.TabIndex = 3;
			this.lblAnzahlVerschaltungen.Text = "- Anzahl Verschaltungen (möglichst klein)";
			this.lblDimFak.AutoSize = true;
			this.lblDimFak.Dock = DockStyle.Fill;
			this.lblDimFak.Location = new Point(13, 130);
			this.lblDimFak.Name = "label12";
			this.lblDimFak.Size = new Size(334, 30);
			this.lblDimFak.TabIndex = 4;
			this.lblDimFak.Text = "- Dimensionierungsfaktoren (möglichst nahe an den optimalen Dimensionierungsfaktoren, {0} %)";
			this.lblDimFak.TextAlign = ContentAlignment.MiddleLeft;
			this.lblDiffDimFak.Anchor = AnchorStyles.Left;
			this.lblDiffDimFak.AutoSize = true;
			this.lblDiffDimFak.Location = new Point(13, 168);
			this.lblDiffDimFak.Name = "label13";
			this.lblDiffDimFak.Size = new Size(282, 13);
			this.lblDiffDimFak.TabIndex = 5;
			this.lblDiffDimFak.Text = "- Differenz Dimensionierungsfaktoren  (möglichst klein)";
			this.lblWirkungsgradverlust.Anchor = AnchorStyles.Left;
			this.lblWirkungsgradverlust.AutoSize = true;
			this.lblWirkungsgradverlust.Location = new Point(13, 198);
			this.lblWirkungsgradverlust.Name = "label1";
			this.lblWirkungsgradverlust.Size = new Size(286, 13);
			this.lblWirkungsgradverlust.TabIndex = 6;
			this.lblWirkungsgradverlust.Text = "- Wirkungsgradverlust Wechselrichter (möglichst klein)";
			this.lblGewichtet.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.lblGewichtet.AutoSize = true;
			this.lblGewichtet.ForeColor = SystemColors.ControlDarkDark;
			this.lblGewichtet.Location = new Point(362, 227);
			this.lblGewichtet.Name = "label2";
			this.lblGewichtet.Size = new Size(224, 13);
			this.lblGewichtet.TabIndex = 4;
			this.lblGewichtet.Text = "Die Kriterien gehen gewichtet in die Güte ein.";
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(595, 282);
			this.Controls.Add(this.pnlFunktion);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFunktion";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_GueteDerVerschaltung;
			this.Resize += FormGueteFunktion_Resize;
			this.pnlFunktion.ResumeLayout(false);
			this.pnlUnten.ResumeLayout(false);
			this.pnlOben.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.picAnzahlVerschaltungen).EndInit();
			((ISupportInitialize)this.picDimFak).EndInit();
			((ISupportInitialize)this.picDiffDimFak).EndInit();
			((ISupportInitialize)this.picWirkungsgradverlust).EndInit();
			((ISupportInitialize)this.picAnzahlWr).EndInit();
			((ISupportInitialize)this.picAnzahlWrModelle).EndInit();
			this.ResumeLayout(false);
		}
	}
}

/*
 * A Windows Forms control that shows the check of one MPP tracker as four bar charts and a set of
 * text labels. The charts cover MPP voltage, open-circuit voltage, current and power. The
 * constructor builds the layout, then looks at the tracker in the DTO: if its strings are free, it
 * shows only a message and hides the other labels. Otherwise it sizes and colours the per-string
 * rows from the validation object. It then wraps `data` and `val` in four result objects and
 * passes each to a Paint method. Each Paint method draws a `BalkenPainter` image at its picture
 * box's size and fills the labels that belong to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Inverter;
using Resources = BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.GUI
{
    public class PruefungMPP : UserControl 
    {
        /// <summary>
        /// Container that owns the tooltip. `Dispose` releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelVolt;
        private System.Windows.Forms.Label labelDimen1;
        private System.Windows.Forms.PictureBox pictureBoxAmperage;
        private System.Windows.Forms.PictureBox pictureBoxVoltage;
        private System.Windows.Forms.Label labelMinMaxOpVoltages;
        private System.Windows.Forms.Label labelMppVoltage;
        private System.Windows.Forms.PictureBox pictureBoxPower;
        private System.Windows.Forms.Label labelResult2;
        private System.Windows.Forms.PictureBox pictureBoxVoltageLevel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelResult4;
        private System.Windows.Forms.Label labelMinMaxUOperating;
        private System.Windows.Forms.Label labelMinMaxU;
        private System.Windows.Forms.Label labelCurrentsPerString;

        #region Constructor
        /// <summary>
        /// Both arguments are dereferenced without null checks, so `data.MPP.Data.Strings` and
        /// `val.MPP.Data` must exist. The order of steps matters. `InitializeComponent` creates the
        /// controls. `ConfigureControls` styles them. `SetZsLabels` sets default texts, which the
        /// branches below then overwrite.
        /// </summary>
        public PruefungMPP(MppPruefungDTO data, Tools.InverterConfiguration.ValidationMppTracker val)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            SetZsLabels();

            // Only a true value takes the free-tracker path. Any other value shows the full
            // display.
            if (data.MPP.Data.Strings.IsFree == true)
            {
                // no string
                labelMppVoltage.Text = Resources.Properties.Resources.RS_DerMPPTrackerIstNichtBelegt;
                // Only `labelMppVoltage` keeps its text, now the not-occupied message. The picture
                // boxes stay visible but empty.
                labelVolt.Visible = false;
                labelDimen1.Visible = false;
                labelMinMaxOpVoltages.Visible = false;
                labelResult2.Visible = false;
                labelResult4.Visible = false;
                label9.Visible = false;
                labelCurrentsPerString.Visible = false;
                labelMinMaxUOperating.Visible = false;
                labelMinMaxU.Visible = false;

                // Returning here skips all four Paint calls, so no bar image is ever assigned.
                return;
            }
            else
            {
                // set initial panel style
                tableLayoutPanel.RowStyles[1].Height = val.MPP.Data.IsPolyString == true ? 20 : 0;
                tableLayoutPanel.RowStyles[2].Height = val.MPP.Data.IsPolyString == true ? 20 : 0;
                if (val.MPP.Data.IsPolyString == false) labelMinMaxUOperating.Text = ""; //In the case of monostrings, the individual max/min values are not displayed, neither as values nor as text
                if (val.MPP.Data.IsPolyString == false) labelMinMaxU.Text = ""; //In the case of monostrings, the individual max/min values are not displayed, neither as values nor as text
                // `PaintCurrent` refills this label only when substring currents exist, so
                // otherwise it stays empty.
                labelCurrentsPerString.Text = "";
                }

                // The per-string label fonts are set in this branch after `ConfigureControls`, so
                // they are not reset by it.
                labelCurrentsPerString.Font = GuiConfig.Instance.SmallFont;
                labelMinMaxUOperating.Font = GuiConfig.Instance.SmallFont;
                labelMinMaxU.Font = GuiConfig.Instance.SmallFont;
                //The representation of the difference between voltage per string in the case of ungleich is done with labeling in red

                if (val.IsSpannungProStrangGleich(true, true).Item1 == false)
                { labelMinMaxUOperating.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont; labelMinMaxU.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont; }
                // As with the voltage check just above, only `Item1` of the returned tuple is
                // read. False marks the per-string currents red; true keeps the colour set in the
                // designer.
                if (val.IsStromImSubstrangGleich(true, true).Item1 == false)
                { labelCurrentsPerString.ForeColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont; }

                labelMinMaxOpVoltages.Font = GuiConfig.Instance.SmallFont;
                labelResult2.Font = GuiConfig.Instance.SmallFont;
                labelResult4.Font = GuiConfig.Instance.SmallFont;
                // `PaintMppVoltage` rewrites `labelMinMaxUOperating` and `labelMinMaxU`,
                // overriding the texts set earlier in this constructor. `PaintOpenCircuitVoltage`
                // replaces the `labelResult4` default from `SetZsLabels`. Each Paint call reads
                // its picture box's Width and Height at this moment, so the bitmaps match the size
                // the layout has at construction.
                this.PaintMppVoltage(new ValidateMppU(data, val));
                this.PaintOpenCircuitVoltage(new ValidU(data, val));
                this.PaintCurrent(new ValidateMppI(data, val));
                this.PaintPower(new ValidateMppPower(data, val));
        }
        #endregion Constructor

        #region Один раз и, когда контрол создан.
        /// <summary>
        /// Overwrites the designer texts with resource strings. Several of these are only defaults:
        /// the free-tracker branch and the Paint methods replace them afterwards.
        /// </summary>
        private void SetZsLabels()
        {
            labelMinMaxU.Text = Resources.Properties.Resources.RS_Umax_pro_Strang;
            labelMinMaxUOperating.Text = Resources.Properties.Resources.RS__Umin_pro_Strang;
            labelResult4.Text = Resources.Properties.Resources.RS_Schieflast;
            labelMppVoltage.Text = Resources.Properties.Resources.RS_MPPSpannung_V;
            label9.Text = Resources.Properties.Resources.RS_Leerlaufspannung_V;
            labelDimen1.Text = Resources.Properties.Resources.RS_Leistung_kW;
            labelVolt.Text = Resources.Properties.Resources.RS_Strom_A;
        }
        #endregion Один раз и, когда контрол создан.

        #region PaintPower
        /// <summary>
        /// Every scale offset is measured from `result.Minimum`, which is also the bar's start
        /// value, so markers line up with the drawn ranges. The input-power limit becomes a raised
        /// limit line and is shown unrounded. The checked power is rounded to one decimal and shown
        /// as a value marker.
        /// </summary>
        private void PaintPower(ValidateMppPower result)
        {
            QuareTix.PV.Main.Inverter.BalkenPainter bar = new QuareTix.PV.Main.Inverter.BalkenPainter(
                pictureBoxPower.Width,
                pictureBoxPower.Height
            );

            bar.SpanneDerWerte = result.DifferenzPaintMaximumMinimum;
            bar.MinimalerWert = result.Minimum;
            bar.MinimaleZeichengroesse = result.Minimum;
            bar.MaximaleZeichengroesse = result.AbsolutesMaximum;
            bar.SpanneDesAuslegungsbereiches = result.DifferenzRelMaximumMinimum;
            bar.SpanneDesToleranzbereiches = result.DifferenzAbsMaximumMinimum;

            WertMitLinie text = new WertMitLinie();
            text.AbstandAufSkala = result.DifferenzObereGrenzeMinimum;
            text.IstHochgesetzt = true;
            text.ConcatTextAndValue(Resources.Properties.Resources.RS_MaxEingangsleistung, result.ObereGrenzeInKW);
            bar.GrenzWerteListe.Add(text);

            WertMitLinie lbNom = new WertMitLinie();
            lbNom.AbstandAufSkala = result.DifferenzOberePruefungMinimum;
            lbNom.ConcatTextAndValue(Resources.Properties.Resources.RS_Leistung, result.OberePruefunginKW.Round(1));
            bar.WerteListe.Add(lbNom);

            pictureBoxPower.Image = bar.PaintBar();
        }
        #endregion  PaintPower

        #region PaintOpenCircuitVoltage
        /// <summary>
        /// Two limit lines are drawn: the larger maximum in the default position and the smaller
        /// one raised, so their labels do not overlap. The design range ends at the smaller
        /// maximum. The U0 marker's offset is computed here. For example, `Uleer` 612.34 with a
        /// painting minimum of 400 gives offset 212.34 and the label "612.3".
        /// </summary>
        private void PaintOpenCircuitVoltage(ValidU result)
        {
            QuareTix.PV.Main.Inverter.BalkenPainter bar = new QuareTix.PV.Main.Inverter.BalkenPainter(
                pictureBoxVoltageLevel.Width,
                pictureBoxVoltageLevel.Height
            );

            bar.SpanneDerWerte = result.DifferenzPaintingMinimumMaximum;
            bar.MinimalerWert = result.MinimumForThePainting;
            bar.SpanneDesAuslegungsbereiches = result.DifferenzKleineresMaximumMinimum;
            bar.MinimaleZeichengroesse = result.MinimumForThePainting;
            bar.MaximaleZeichengroesse = result.MaximumForThePainting;

            WertMitLinie lbMax = new WertMitLinie();
            lbMax.AbstandAufSkala = result.DifferenzMaximumuMinimum;
            lbMax.ConcatTextAndValue(result.MaximumText, result.Maximum);
            bar.GrenzWerteListe.Add(lbMax);

            WertMitLinie lbMax2 = new WertMitLinie();
            lbMax2.IstHochgesetzt = true;
            lbMax2.AbstandAufSkala = result.DifferenzKleineresMaximumMinimum;
            lbMax2.ConcatTextAndValue(result.TextKleineresMaximum, result.KleinereMaximum);
            bar.GrenzWerteListe.Add(lbMax2);

            WertMitLinie lbEmpty = new WertMitLinie();
            lbEmpty.AbstandAufSkala = result.Uleer - result.MinimumForThePainting;
            lbEmpty.IstHochgesetzt = false;
            lbEmpty.ConcatTextAndValue(Resources.Properties.Resources.RS_U0, result.Uleer.Round(1));
            bar.WerteListe.Add(lbEmpty);
            pictureBoxVoltageLevel.Image = bar.PaintBar();

            // Replaces the default text from `SetZsLabels` with the check positions reported by
            // the result.
            labelResult4.Text = result.Pruefstellen;
        }
        #endregion PaintOpenCircuitVoltage

        #region PaintMppVoltage
        /// <summary>
        /// First fills the two operating-voltage labels and the per-string lists, then draws the
        /// voltage bar.
        /// </summary>
        private void PaintMppVoltage(ValidateMppU result)
        {
            labelMinMaxOpVoltages.Text = string.Format(Resources.Properties.Resources.RS_SpannungBeiGundT, Resources.Properties.Resources.RS_Umin, result.UnterePruefstelle);
            labelResult2.Text = string.Format(Resources.Properties.Resources.RS_SpannungBeiGundT, Resources.Properties.Resources.RS_Umax, result.OberePruefstelle);

            // Fetched once and appended after every formatted value, including the last.
            var ZsSeparator = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100304);

            // A null list clears the label. An empty list inserts an empty string into the format.
            if (result.UntereStrangWerte != null)
            {
                var stringAsText = "";
                for (int i = 0; i < result.UntereStrangWerte.Count; i++)
                {
                    var wert = result.UntereStrangWerte[i];
                    stringAsText += string.Format(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100314), wert) + ZsSeparator;
                    // The joiner goes only between entries. For three values a, b and c this gives
                    // `fmt(a)+sep+join+fmt(b)+sep+join+fmt(c)+sep`.
                    if (i < result.UntereStrangWerte.Count - 1) stringAsText += BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100332);
                }
                labelMinMaxUOperating.Text = string.Format(Resources.Properties.Resources.RS__Umin_pro_Strang, stringAsText);
            }
            else
            {
                labelMinMaxUOperating.Text = "";
            }

            // Same assembly as the lower values, for the upper per-string voltages.
            if (result.ObereStrangWerte != null)
            {
                var stringAsText = "";
                for (int i = 0; i < result.ObereStrangWerte.Count; i++)
                {
                    var wert = result.ObereStrangWerte[i];
                    stringAsText += string.Format(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100314), wert) + ZsSeparator;
                    if (i < result.ObereStrangWerte.Count - 1) stringAsText += BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100332);
                }
                labelMinMaxU.Text = string.Format(Resources.Properties.Resources.RS_Umax_pro_Strang, stringAsText);
            }
            else
            {
                labelMinMaxU.Text = "";
            }

            // Unlike the power and current bars, this one also sets start offsets for the design
            // and tolerance ranges, so both can begin above the scale minimum.
            QuareTix.PV.Main.Inverter.BalkenPainter bar = new QuareTix.PV.Main.Inverter.BalkenPainter(
                pictureBoxVoltage.Width,
                pictureBoxVoltage.Height
            );

            bar.SpanneDerWerte = result.DifferenzPaintingMinimumMaximum;
            bar.MinimalerWert = result.MinimumForThePainting;
            bar.MinimaleZeichengroesse = result.MinimumForThePainting;
            bar.MaximaleZeichengroesse = result.MaximumForThePainting;
            bar.StartwertAuslegung = result.DifferenzRelMinimumMinimum;
            bar.SpanneDesAuslegungsbereiches = result.DifferenzRelMaximumMinimum;
            bar.StartwertToleranz = result.DifferenzAbsMinimuMinimum;
            bar.SpanneDesToleranzbereiches = result.DifferenzAbsoluteMPPSpannungen;

            // Both MPP limits are raised lines. The computed Umin and Umax below are value markers
            // rounded to one decimal.
            WertMitLinie lbMin = new WertMitLinie();
            lbMin.AbstandAufSkala = result.DifferenzUntereGrenzeMinimum;
            lbMin.IstHochgesetzt = true;
            lbMin.ConcatTextAndValue(Resources.Properties.Resources.RS_MinMPPSpannung, result.UntereGrenze);
            bar.GrenzWerteListe.Add(lbMin);

            WertMitLinie lbMax = new WertMitLinie();
            lbMax.AbstandAufSkala = result.DifferenzObereGrenzeMinimum;
            lbMax.IstHochgesetzt = true;
            lbMax.ConcatTextAndValue(Resources.Properties.Resources.RS_MaxMPPSpannung, result.ObereGrenze);
            bar.GrenzWerteListe.Add(lbMax);

            WertMitLinie lbMinU = new WertMitLinie();
            lbMinU.AbstandAufSkala = result.DifferenzUntererWertMinimum;
            lbMinU.ConcatTextAndValue(Resources.Properties.Resources.RS_Umin, result.UntererWert.Round(1));
            bar.WerteListe.Add(lbMinU);

            WertMitLinie lbMaxU = new WertMitLinie();
            lbMaxU.AbstandAufSkala = result.DifferenzObererWertMinimum;
            lbMaxU.ConcatTextAndValue(Resources.Properties.Resources.RS_Umax, result.ObererWert.Round(1));
            bar.WerteListe.Add(lbMaxU);

            pictureBoxVoltage.Image = bar.PaintBar();

        }
        #endregion PaintMppVoltage

        #region PaintCurrent
        /// <summary>
        /// Draws the current bar the same way as the power bar, then lists the current of each
        /// substring under it.
        /// </summary>
        private void PaintCurrent(ValidateMppI result)
        {
            QuareTix.PV.Main.Inverter.BalkenPainter bar = new QuareTix.PV.Main.Inverter.BalkenPainter(
                pictureBoxAmperage.Width,
                pictureBoxAmperage.Height
            );

            bar.SpanneDerWerte = result.DifferenzPaintMaximumMinimum;
            bar.MinimalerWert = result.Minimum;
            bar.MinimaleZeichengroesse = result.Minimum;
            bar.MaximaleZeichengroesse = result.AbsolutesMaximum;
            bar.SpanneDesAuslegungsbereiches = result.DifferenzRelMaximumMinimum;
            bar.SpanneDesToleranzbereiches = result.DifferenzAbsMaximumMinimum;

            WertMitLinie lbMax = new WertMitLinie();
            lbMax.AbstandAufSkala = result.DifferenzObereGrenzeMinimum;
            lbMax.IstHochgesetzt = true;
            lbMax.ConcatTextAndValue(Resources.Properties.Resources.RS_MaxEingangsstrom, result.ObereGrenze);
            bar.GrenzWerteListe.Add(lbMax);

            WertMitLinie lbNom = new WertMitLinie();
            lbNom.AbstandAufSkala = result.DifferenzOberePruefungMinimum;
            lbNom.ConcatTextAndValue(Resources.Properties.Resources.RS_StromBeiSTC, result.OberePruefung.Round(1));
            bar.WerteListe.Add(lbNom);

            pictureBoxAmperage.Image = bar.PaintBar();

            if (result.SubStrangStromWerte != null)
            {
                string StromImStrangAsText = "";
                for (int i = 0; i < result.SubStrangStromWerte.Count; i++)
                {
                    var l = result.SubStrangStromWerte[i];
                    // Rounding happens before the comparison, so values that differ only below one
                    // decimal count as equal.
                    double min = l.Min().Round(1);
                    double max = l.Max().Round(1);
                    // For example, 9.84 and 9.76 both round to 9.8 and use the single-value
                    // format. 9.84 and 9.74 become 9.8 and 9.7 and use the range format.
                    if (max == min)
                        StromImStrangAsText = StromImStrangAsText + string.Format(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100340), min);
                    else
                        StromImStrangAsText = StromImStrangAsText + string.Format(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100362), min, max);
                    if (i < result.SubStrangStromWerte.Count - 1) StromImStrangAsText = StromImStrangAsText + BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100332);
                }
                // Set only when substring currents exist. Otherwise the empty text from the
                // constructor stays.
                labelCurrentsPerString.Text = string.Format(Resources.Properties.Resources.RS_Ströme_im_Strang, StromImStrangAsText);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposing the container also releases the tooltip it owns, before the base control
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3-column, 13-row table. Column 0 is a fixed 10 px margin, captions sit in
        /// column 1 and charts and result texts in column 2. Chart rows 0, 6, 9 and 11 are 70 px
        /// high. Moving rows changes which rows the constructor's `RowStyles[1]` and `RowStyles[2]`
        /// refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxVoltageLevel = new System.Windows.Forms.PictureBox();
            this.pictureBoxPower = new System.Windows.Forms.PictureBox();
            this.labelVolt = new System.Windows.Forms.Label();
            this.pictureBoxAmperage = new System.Windows.Forms.PictureBox();
            this.pictureBoxVoltage = new System.Windows.Forms.PictureBox();
            this.labelMinMaxOpVoltages = new System.Windows.Forms.Label();
            this.labelMppVoltage = new System.Windows.Forms.Label();
            this.labelResult2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelResult4 = new System.Windows.Forms.Label();
            this.labelDimen1 = new System.Windows.Forms.Label();
            this.labelMinMaxUOperating = new System.Windows.Forms.Label();
            this.labelMinMaxU = new System.Windows.Forms.Label();
            this.labelCurrentsPerString = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoltageLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAmperage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutPanel.Controls.Add(this.pictureBoxVoltageLevel, 2, 6);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxPower, 2, 11);
            this.tableLayoutPanel.Controls.Add(this.labelVolt, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxAmperage, 2, 9);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxVoltage, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labelMinMaxOpVoltages, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.labelMppVoltage, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelResult2, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.label9, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.labelResult4, 2, 7);
            this.tableLayoutPanel.Controls.Add(this.labelDimen1, 1, 11);
            this.tableLayoutPanel.Controls.Add(this.labelMinMaxUOperating, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelMinMaxU, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.labelCurrentsPerString, 2, 10);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 13;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(595, 482);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // pictureBoxVoltageLevel
            // 
            this.pictureBoxVoltageLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVoltageLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxVoltageLevel.Location = new System.Drawing.Point(232, 193);
            this.pictureBoxVoltageLevel.Name = "pictureBoxVoltageLevel";
            this.pictureBoxVoltageLevel.Size = new System.Drawing.Size(360, 64);
            this.pictureBoxVoltageLevel.TabIndex = 19;
            this.pictureBoxVoltageLevel.TabStop = false;
            // 
            // pictureBoxPower
            // 
            this.pictureBoxPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxPower.Location = new System.Drawing.Point(232, 403);
            this.pictureBoxPower.Name = "pictureBoxPower";
            this.pictureBoxPower.Size = new System.Drawing.Size(360, 64);
            this.pictureBoxPower.TabIndex = 17;
            this.pictureBoxPower.TabStop = false;
            // 
            // labelVolt
            // 
            this.labelVolt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVolt.AutoSize = true;
            this.labelVolt.Location = new System.Drawing.Point(13, 338);
            this.labelVolt.Name = "labelVolt";
            this.labelVolt.Size = new System.Drawing.Size(50, 13);
            this.labelVolt.TabIndex = 9;
            this.labelVolt.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(52742);
            // 
            // pictureBoxAmperage
            // 
            this.pictureBoxAmperage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxAmperage.Location = new System.Drawing.Point(232, 313);
            this.pictureBoxAmperage.Name = "pictureBoxAmperage";
            this.pictureBoxAmperage.Size = new System.Drawing.Size(360, 64);
            this.pictureBoxAmperage.TabIndex = 11;
            this.pictureBoxAmperage.TabStop = false;
            // 
            // pictureBoxVoltage
            // 
            this.pictureBoxVoltage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVoltage.Location = new System.Drawing.Point(232, 3);
            this.pictureBoxVoltage.Name = "pictureBoxVoltage";
            this.pictureBoxVoltage.Size = new System.Drawing.Size(360, 64);
            this.pictureBoxVoltage.TabIndex = 8;
            this.pictureBoxVoltage.TabStop = false;
            // 
            // labelMinMaxOpVoltages
            // 
            this.labelMinMaxOpVoltages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMinMaxOpVoltages.AutoSize = true;
            this.labelMinMaxOpVoltages.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMinMaxOpVoltages.Location = new System.Drawing.Point(232, 132);
            this.labelMinMaxOpVoltages.Name = "labelMinMaxOpVoltages";
            this.labelMinMaxOpVoltages.Size = new System.Drawing.Size(41, 13);
            this.labelMinMaxOpVoltages.TabIndex = 16;
            this.labelMinMaxOpVoltages.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100572);
            // 
            // labelMppVoltage
            // 
            this.labelMppVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMppVoltage.AutoSize = true;
            this.labelMppVoltage.Location = new System.Drawing.Point(13, 28);
            this.labelMppVoltage.Name = "labelMppVoltage";
            this.labelMppVoltage.Size = new System.Drawing.Size(98, 13);
            this.labelMppVoltage.TabIndex = 0;
            this.labelMppVoltage.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100622);
            // 
            // labelResult2
            // 
            this.labelResult2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResult2.AutoSize = true;
            this.labelResult2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelResult2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelResult2.Location = new System.Drawing.Point(232, 151);
            this.labelResult2.Name = "labelResult2";
            this.labelResult2.Size = new System.Drawing.Size(41, 13);
            this.labelResult2.TabIndex = 18;
            this.labelResult2.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100572);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(13, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100738);
            // 
            // labelResult4
            // 
            this.labelResult4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResult4.AutoSize = true;
            this.labelResult4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelResult4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelResult4.Location = new System.Drawing.Point(232, 268);
            this.labelResult4.Name = "labelResult4";
            this.labelResult4.Size = new System.Drawing.Size(53, 13);
            this.labelResult4.TabIndex = 21;
            this.labelResult4.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(39530);
            // 
            // labelDimen1
            // 
            this.labelDimen1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDimen1.AutoSize = true;
            this.labelDimen1.Location = new System.Drawing.Point(13, 428);
            this.labelDimen1.Name = "labelDimen1";
            this.labelDimen1.Size = new System.Drawing.Size(73, 13);
            this.labelDimen1.TabIndex = 10;
            this.labelDimen1.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100832);
            // 
            // labelMinMaxUOperating
            // 
            this.labelMinMaxUOperating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMinMaxUOperating.AutoSize = true;
            this.labelMinMaxUOperating.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMinMaxUOperating.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMinMaxUOperating.Location = new System.Drawing.Point(232, 82);
            this.labelMinMaxUOperating.Name = "labelMinMaxUOperating";
            this.labelMinMaxUOperating.Size = new System.Drawing.Size(83, 13);
            this.labelMinMaxUOperating.TabIndex = 22;
            this.labelMinMaxUOperating.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100890);
            // 
            // labelMinMaxU
            // 
            this.labelMinMaxU.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinMaxU.AutoSize = true;
            this.labelMinMaxU.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMinMaxU.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMinMaxU.Location = new System.Drawing.Point(232, 101);
            this.labelMinMaxU.Name = "labelMinMaxU";
            this.labelMinMaxU.Size = new System.Drawing.Size(86, 13);
            this.labelMinMaxU.TabIndex = 23;
            this.labelMinMaxU.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100952);
            // 
            // labelCurrentsPerString
            // 
            this.labelCurrentsPerString.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentsPerString.AutoSize = true;
            this.labelCurrentsPerString.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelCurrentsPerString.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurrentsPerString.Location = new System.Drawing.Point(232, 383);
            this.labelCurrentsPerString.Name = "labelCurrentsPerString";
            this.labelCurrentsPerString.Size = new System.Drawing.Size(41, 13);
            this.labelCurrentsPerString.TabIndex = 24;
            this.labelCurrentsPerString.Text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Contents.GetContent(100572);
            // 
            // PruefungMPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PruefungMPP";
            this.Size = new System.Drawing.Size(595, 482);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoltageLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAmperage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoltage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}

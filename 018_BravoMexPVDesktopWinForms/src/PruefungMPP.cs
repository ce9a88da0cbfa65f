/*
 * Shows, for one MPP tracker of an inverter, a panel of bar charts and status icons that compare
 * the tracker's MPP voltages, open-circuit voltage, current and power with the inverter's limits.
 * The constructor picks one of three paths from the tracker data and the validation object. It
 * then builds ValidateMppU, ValidU, ValidateMppI and ValidateMppPower from the same two inputs and
 * hands each to its own comparison method. Each method fills a BalkenPainter with range spans,
 * limit markers and measured values, puts the painted bar into its PictureBox and picks a status
 * image from the validation results. The rows and controls these methods touch are the ones
 * InitializeComponent lays out, so it must run first.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Inverter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using vs = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// All values are written once, during construction; no method of this class recomputes them
    /// later.
    /// </summary>
    public class PruefungMPP : UserControl
    {
        /// <summary>
        /// Owns the tooltip; Dispose releases this container and the tooltip with it.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;
        private TableLayoutPanel tableLayoutPanel;
        private Label labelStrom;
        private Label labelLeistung;
        private PictureBox pictureBoxStrom;
        private PictureBox pictureBoxMppSpannung;
        private Label labelUmin;
        private Label labelMppSpannung;
        private PictureBox pictureBoxLeistung;
        private Label labelUmax;
        private PictureBox pictureBoxLeerlaufspannung;
        private Label labelLeerlaufspannung;
        private Label labelSchieflast;
        private Label labelUminProStrang;
        private Label labelUmaxProStrang;
        private Label labelStromProStrang;
        private PictureBox pictureBoxStatusLeerlaufspannung;
        private PictureBox pictureBoxStatusMppSpannung;
        private Label labelWarnung;
        private PictureBox pictureBoxStatusStrom;
        private PictureBox pictureBoxStatusLeistung;
        private Panel panelLegende;
        private Panel panelVerbotsbereich;
        private Panel panelAbregelungsbereich;
        private Label labelLegende;
        private Label labelVerbotsbereich;
        private Label labelAbregelungsbereich;
        private Panel panelToleranzbereich;
        private Label labelToleranzbereich;
        private Label labelAuslegungsbereich;
        private Panel panelAuslegungsbereich;

        /// <summary>
        /// Builds the check panel for one tracker. The tracker can be unused, handled by the
        /// ZalbeRa path (power bar only) or fully checked (voltage, open-circuit voltage, current
        /// and power). Row indexes used below must match the layout built in InitializeComponent.
        /// </summary>
        public PruefungMPP(MppPruefungDTO data, Tools.InverterConfiguration.ValidationMppTracker val)
        {
            // Every field below stays null until InitializeComponent creates it, so the shared GUI
            // configuration can only be applied after that.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            #region BenennungenAlsText

            // Sets the default captions. The free-tracker branch later overwrites
            // labelMppSpannung, and VergleicheUmppSpannungen overwrites the per-string labels.
            MpptSpannungText();

            #endregion

            #region Warnmeldung

            // Hidden by default; only the ZalbeRa branch shows it.
            labelWarnung.Visible = false;

            #endregion

            #region Behandlung If "MPP-Track" liegt brach
            // A free tracker gets only a notice in the MPP-voltage caption. Every other value
            // label and all status icons are hidden, no bar is painted, so the picture boxes stay
            // empty, and ColorsLogo is not called.
            if (data.MPP.Data.Strings.IsFree)
            {
                labelMppSpannung.Text = Resources.RS_DerMPPTrackerIstNichtBelegt;
                labelStrom.Visible = false;
                labelLeistung.Visible = false;
                labelUmin.Visible = false;
                labelUmax.Visible = false;
                labelSchieflast.Visible = false;
                labelLeerlaufspannung.Visible = false;
                labelStromProStrang.Visible = false;
                labelUminProStrang.Visible = false;
                labelUmaxProStrang.Visible = false;
                pictureBoxStatusMppSpannung.Visible = false;
                pictureBoxStatusLeerlaufspannung.Visible = false;
                pictureBoxStatusStrom.Visible = false;
                pictureBoxStatusLeistung.Visible = false;
            }
            else
            {
                // ZalbeRa inverters use their own validation list. The current tracker is added
                // to it so the warning text covers it too, and only the power bar is drawn.
                if (val.WrModel.IsHerstellerZalbeRa)
                {
                    Tools.InverterConfiguration.ValidationMPPList mppList = Tools.InverterConfiguration.ValidationFactory.GetValidationMPPList(val.WrModel, val.ModuleAreaList);

                    mppList.Add(val);

                    labelWarnung.Visible = true;
                    // The error texts are separated by a blank line (two line breaks), so errors A
                    // and B become "A", an empty line, then "B".
                    labelWarnung.Text = string.Join(Environment.NewLine + Environment.NewLine, mppList.ErrorStrings().Select(x => x.Text));
                    labelWarnung.ForeColor = ProgramManagement.Gui.Colors.RedFont;

                    // labelLeistung sits in row 11, so tableRow is 11 and the loop sets rows 0 to
                    // 9 to height 0. This hides the MPP voltage, open-circuit voltage and current
                    // rows. Row 10 keeps its height, which is why labelStromProStrang is hidden
                    // separately below.
                    var tableRow = tableLayoutPanel.GetRow(labelLeistung);

                    for (int i = 0; i < tableRow - 1; i++)
                    {
                        tableLayoutPanel.RowStyles[i].Height = 0;
                    }

                    labelStromProStrang.Visible = false;

                    // Only the power bar is drawn. The return skips the voltage and current checks
                    // that follow.
                    VergleicheLeistung(new ValidateMppPower(data, val));

                    ColorsLogo();
                    return;
                }

                // Rows 1 and 2 hold the per-string Umin/Umax labels. They are 20 px tall for
                // poly-string trackers and collapsed otherwise, replacing the designer height of
                // 25.
                tableLayoutPanel.RowStyles[1].Height = val.MPP.Data.IsPolyString ? 20 : 0;
                tableLayoutPanel.RowStyles[2].Height = val.MPP.Data.IsPolyString ? 20 : 0;

                // Clears the default captions for single-string trackers. For poly-string trackers
                // VergleicheUmppSpannungen either replaces them or clears them when the string
                // values are null.
                if (val.MPP.Data.IsPolyString == false)
                {
                    labelUminProStrang.Text = "";
                }

                if (val.MPP.Data.IsPolyString == false)
                {
                    labelUmaxProStrang.Text = "";
                }

                // Cleared here and again in VergleicheIMppStrom, which then appends its text.
                labelStromProStrang.Text = "";

                labelStromProStrang.Font = GuiConfig.Instance.SmallFont;
                labelUminProStrang.Font = GuiConfig.Instance.SmallFont;
                labelUmaxProStrang.Font = GuiConfig.Instance.SmallFont;

                // Per-string voltages or sub-string currents that differ beyond the tolerance (10 %)
                // are shown in red. The texts themselves are filled in by the comparison methods.
                if (val.IsSpannungProStrangGleich(true).ok == false)
                {
                    labelUminProStrang.ForeColor = ProgramManagement.Gui.Colors.RedFont;
                    labelUmaxProStrang.ForeColor = ProgramManagement.Gui.Colors.RedFont;
                }
                if (val.IsStromImSubstrangGleich(true).ok == false)
                {
                    labelStromProStrang.ForeColor = ProgramManagement.Gui.Colors.RedFont;
                }

                labelUmax.Font = GuiConfig.Instance.SmallFont;
                labelUmin.Font = GuiConfig.Instance.SmallFont;
                labelSchieflast.Font = GuiConfig.Instance.SmallFont;

                // The four calls write disjoint sets of controls, so their order does not change
                // what is shown.
                VergleicheUmppSpannungen(new ValidateMppU(data, val));
                VergleicheU0Spannung(new ValidU(data, val));
                VergleicheIMppStrom(new ValidateMppI(data, val));
                VergleicheLeistung(new ValidateMppPower(data, val));

                ColorsLogo();
            }
            #endregion
        }

        /// <summary>
        /// The per-string Umin/Umax resources are format strings. Here they are shown unformatted;
        /// VergleicheUmppSpannungen passes them to string.Format with the joined values.
        /// </summary>
        private void MpptSpannungText()
        {
            labelUmaxProStrang.Text = Resources.RS_Umax_pro_Strang;
            labelUminProStrang.Text = Resources.RS__Umin_pro_Strang;
            labelSchieflast.Text = Resources.RS_Schieflast;
            labelMppSpannung.Text = Resources.RS_MPPSpannung_V;
            labelLeerlaufspannung.Text = Resources.RS_Leerlaufspannung_V;
            labelLeistung.Text = Resources.RS_Leistung_kW;
            labelStrom.Text = Resources.RS_Strom_A;
            labelLegende.Text = Resources.RS_Legende;
            labelAuslegungsbereich.Text = Resources.RS_Auslegungsbereich;
            labelToleranzbereich.Text = Resources.RS_Toleranzbereich;
            labelAbregelungsbereich.Text = Resources.RS_Abregelungsbereich;
            labelVerbotsbereich.Text = Resources.RS_Verbotsbereich;
        }

        /// <summary>
        /// Each legend swatch gets the fill colour that matches the label beside it. Both the
        /// ZalbeRa path and the full check call this last.
        /// </summary>
        private void ColorsLogo()
        {
            panelAuslegungsbereich.BackColor = ProgramManagement.Gui.Colors.GreenFillColor;
            panelToleranzbereich.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
            panelAbregelungsbereich.BackColor = ProgramManagement.Gui.Colors.RedFillColor;
            panelVerbotsbereich.BackColor = ProgramManagement.Gui.Colors.DarkRedFillColor;
            panelLegende.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
        }

        /// <summary>
        /// The scale starts at Minimum and spans DifferenzPaintMaximumMinimum. Every
        /// AbstandAufSkala is a distance from Minimum, not an absolute value, and the tolerance
        /// range starts at scale position 0.
        /// </summary>
        private void VergleicheLeistung(ValidateMppPower mppLeistung)
        {
            var painter = new BalkenPainter(pictureBoxLeistung.Width, pictureBoxLeistung.Height)
            {
                SpanneDerWerte = mppLeistung.DifferenzPaintMaximumMinimum,
                MinimalerWert = mppLeistung.Minimum,
                MinimaleZeichengroesse = mppLeistung.Minimum,
                MaximaleZeichengroesse = mppLeistung.MaximumForThePainting,
                SpanneDesAuslegungsbereiches = mppLeistung.DifferenzRelMaximumMinimum,
                SpanneDesToleranzbereiches = mppLeistung.DifferenzAbsMaximumMinimum,
                StartwertToleranz = 0
            };

            var wert = new WertMitLinie
            {
                AbstandAufSkala = mppLeistung.DifferenzObereGrenzeMinimum,
                IstHochgesetzt = true
            };

            wert.ConcatTextAndValue(vs.RS_MaxEingangsleistung, mppLeistung.ObereGrenzeInKW);

            painter.GrenzWerteListe.Add(wert);

            var pruef = new WertMitLinie
            {
                AbstandAufSkala = mppLeistung.DifferenzOberePruefungMinimum
            };

            // The checked power is rounded to one decimal for the text only; its position uses the
            // unrounded difference.
            pruef.ConcatTextAndValue(vs.RS_Leistung, mppLeistung.OberePruefunginKW.Round(1));

            painter.WerteListe.Add(pruef);

            ImageHelper.SetPictureBoxImage(pictureBoxLeistung, painter.PaintBar());

            // Power yields only a green or a yellow tick, never the red cross.
            var gelberHaken = mppLeistung.Val.MaxDcPowerValid()
                            ? Images.GruenerHaken
                            : Images.GelberHaken;

            ImageHelper.SetPictureBoxImage(pictureBoxStatusLeistung, gelberHaken);
        }

        /// <summary>
        /// The design range spans up to the smaller maximum (KleinereMaximum), and the forbidden
        /// zone starts at Maximum.
        /// </summary>
        private void VergleicheU0Spannung(ValidU testUleer)
        {
            var painter = new BalkenPainter(pictureBoxLeerlaufspannung.Width, pictureBoxLeerlaufspannung.Height)
            {
                SpanneDerWerte = testUleer.DifferenzPaintingMinimumMaximum,
                MinimalerWert = testUleer.MinimumForThePainting,
                SpanneDesAuslegungsbereiches = testUleer.DifferenzKleineresMaximumMinimum,
                MinimaleZeichengroesse = testUleer.MinimumForThePainting,
                MaximaleZeichengroesse = testUleer.MaximumForThePainting,
                StartwertVerbotsZone = testUleer.Maximum
            };

            var maximum = new WertMitLinie
            {
                IstHochgesetzt = true,
                AbstandAufSkala = testUleer.DifferenzKleineresMaximumMinimum
            };

            maximum.ConcatTextAndValue(testUleer.TextKleineresMaximum, testUleer.KleinereMaximum);

            painter.GrenzWerteListe.Add(maximum);

            // A second limit line is added only when the two maxima differ. With equal maxima, for
            // example both 1000 V, one marker labelled TextKleineresMaximum is enough.
            if (testUleer.Maximum != testUleer.KleinereMaximum)
            {
                var maximum2 = new WertMitLinie
                {
                    AbstandAufSkala = testUleer.DifferenzMaximumMinimum
                };

                maximum2.ConcatTextAndValue(testUleer.MaximumText, testUleer.Maximum);

                painter.GrenzWerteListe.Add(maximum2);
            }

            // The distance is computed here rather than taken from ValidU. For example, Uleer of
            // 850 V with a painting minimum of 200 V sits 650 units along the scale.
            var wert = new WertMitLinie
            {
                AbstandAufSkala = testUleer.Uleer - testUleer.MinimumForThePainting,
                IstHochgesetzt = false
            };

            wert.ConcatTextAndValue(vs.RS_U0, testUleer.Uleer.Round(1));

            painter.WerteListe.Add(wert);

            ImageHelper.SetPictureBoxImage(pictureBoxLeerlaufspannung, painter.PaintBar());

            // Replaces the caption set in MpptSpannungText with the check-point text from ValidU.
            labelSchieflast.Text = testUleer.Pruefstellen;

            // Open-circuit voltage has no yellow state: failing the absolute maximum check at the
            // checked voltage gives the red cross.
            var gruenerHakenU0P = testUleer.Val.AbsMaxULeerValid(testUleer.Val.GetULeerPruef)
                                ? Images.GruenerHaken
                                : Images.RotesX;

            ImageHelper.SetPictureBoxImage(pictureBoxStatusLeerlaufspannung, gruenerHakenU0P);
        }

        private void VergleicheUmppSpannungen(ValidateMppU mppSpannungen)
        {
            // Both captions use the same format resource, filled with the Umin or Umax label and
            // the lower or upper check point.
            labelUmin.Text = string.Format(vs.RS_SpannungBeiGundT, vs.RS_Umin, mppSpannungen.UnterePruefstelle);
            labelUmax.Text = string.Format(vs.RS_SpannungBeiGundT, vs.RS_Umax, mppSpannungen.OberePruefstelle);

            // leerstring is empty, so appending it leaves the text unchanged. The values are
            // joined by a single space with no trailing space, so two values give the first
            // prefixed value, one space, then the second.
            var leerstring = string.Empty;

            // Null means no per-string values. The label is then cleared, which, together with the
            // collapsed rows 1 and 2, leaves nothing visible.
            if (mppSpannungen.UntereStrangWerte != null)
            {
                string nUmin = "";

                for (int i = 0; i < mppSpannungen.UntereStrangWerte.Count; i++)
                {
                    var stringaben = mppSpannungen.UntereStrangWerte[i];

                    nUmin += string.Format("Ȫ{0}", stringaben) + leerstring;

                    if (i < mppSpannungen.UntereStrangWerte.Count - 1)
                    {
                        nUmin += " ";
                    }
                }

                labelUminProStrang.Text = string.Format(vs.RS__Umin_pro_Strang, nUmin);
            }
            else
            {
                labelUminProStrang.Text = "";
            }

            if (mppSpannungen.ObereStrangWerte != null)
            {
                string nUmax = "";

                for (int i = 0; i < mppSpannungen.ObereStrangWerte.Count; i++)
                {
                    var stringauf = mppSpannungen.ObereStrangWerte[i];

                    nUmax += string.Format("Ȫ{0}", stringauf) + leerstring;

                    if (i < mppSpannungen.ObereStrangWerte.Count - 1)
                    {
                        nUmax += " ";
                    }
                }

                labelUmaxProStrang.Text = string.Format(vs.RS_Umax_pro_Strang, nUmax);
            }
            else
            {
                labelUmaxProStrang.Text = "";
            }

            // Unlike the power and current bars, this bar sets a start for both the design and the
            // tolerance range, matching the lower and the upper limit markers added below. All
            // positions are distances from MinimumForThePainting.
            var painter = new BalkenPainter(pictureBoxMppSpannung.Width, pictureBoxMppSpannung.Height)
            {
                SpanneDerWerte = mppSpannungen.DifferenzPaintingMinimumMaximum,
                MinimalerWert = mppSpannungen.MinimumForThePainting,
                MinimaleZeichengroesse = mppSpannungen.MinimumForThePainting,
                MaximaleZeichengroesse = mppSpannungen.MaximumForThePainting,
                StartwertAuslegung = mppSpannungen.DifferenzRelMinimumMinimum,
                SpanneDesAuslegungsbereiches = mppSpannungen.DifferenzRelMaximumMinimum,
                StartwertToleranz = mppSpannungen.DifferenzAbsMinimuMinimum,
                SpanneDesToleranzbereiches = mppSpannungen.DifferenzAbsoluteMPPSpannungen
            };

            var mppUmin = new WertMitLinie
            {
                AbstandAufSkala = mppSpannungen.DifferenzUntereGrenzeMinimum,
                IstHochgesetzt = true
            };

            mppUmin.ConcatTextAndValue(vs.RS_MinMPPSpannung, mppSpannungen.UntereGrenze);

            painter.GrenzWerteListe.Add(mppUmin);

            var mppUmax = new WertMitLinie
            {
                AbstandAufSkala = mppSpannungen.DifferenzObereGrenzeMinimum,
                IstHochgesetzt = true
            };

            mppUmax.ConcatTextAndValue(vs.RS_MaxMPPSpannung, mppSpannungen.ObereGrenze);

            painter.GrenzWerteListe.Add(mppUmax);

            var umin = new WertMitLinie
            {
                AbstandAufSkala = mppSpannungen.DifferenzUntererWertMinimum
            };

            umin.ConcatTextAndValue(vs.RS_Umin, mppSpannungen.UntererWert.Round(1));

            painter.WerteListe.Add(umin);

            var umax = new WertMitLinie
            {
                AbstandAufSkala = mppSpannungen.DifferenzObererWertMinimum
            };

            umax.ConcatTextAndValue(vs.RS_Umax, mppSpannungen.ObererWert.Round(1));

            painter.WerteListe.Add(umax);

            ImageHelper.SetPictureBoxImage(pictureBoxMppSpannung, painter.PaintBar());

            // Runs absolute and relative checks at the lower (GetUMinPruef) and upper check
            // voltages. AbsMaxUMPPValid is the only one called without an argument.
            var hakenU_MPP = mppSpannungen.Val.AbsMinSpannungValid(mppSpannungen.Val.GetUMinPruef);
            var hakenUmax = mppSpannungen.Val.AbsMaxUMPPValid();
            var hakenU_mpp = mppSpannungen.Val.RelMinSpannungValid(mppSpannungen.Val.GetUMinPruef);
            var hakenUmax_mpp = mppSpannungen.Val.RelMaxUMPPValid(mppSpannungen.Val.GetUMPPMaxPruef);

            // The icon is green when both relative checks pass, yellow when both absolute checks
            // pass, and the warning icon otherwise. For example, a failed relative minimum with
            // both absolute checks passing gives yellow. There is no red cross for MPP voltage.
            var hakenProSpannung = hakenU_mpp && hakenUmax_mpp ? Images.GruenerHaken :
                                    hakenUmax && hakenU_MPP ? Images.GelberHaken : Images.meldungen_warnung;

            ImageHelper.SetPictureBoxImage(pictureBoxStatusMppSpannung, hakenProSpannung);
        }

        private void VergleicheIMppStrom(ValidateMppI mppStrom)
        {
            // Cleared first because the text is built by appending: the k1 line first, if any,
            // then the sub-string line.
            labelStromProStrang.Text = "";

            #region VergleicheIMPP-Gesamt

            // StartwertVerbotsZone is ObereGrenzeIsc when that exceeds ObereGrenze, and 0
            // otherwise.
            var painter = new BalkenPainter(pictureBoxStrom.Width, pictureBoxStrom.Height)
            {
                SpanneDerWerte = mppStrom.DifferenzPaintMaximumMinimum,
                MinimalerWert = mppStrom.Minimum,
                MinimaleZeichengroesse = mppStrom.Minimum,
                MaximaleZeichengroesse = mppStrom.MaximumForThePainting,
                SpanneDesAuslegungsbereiches = mppStrom.DifferenzRelMaximumMinimum,
                SpanneDesToleranzbereiches = mppStrom.DifferenzAbsMaximumMinimum,
                StartwertVerbotsZone = mppStrom.ObereGrenzeIsc > mppStrom.ObereGrenze ? mppStrom.ObereGrenzeIsc : 0
            };

            var mppImax = new WertMitLinie
            {
                AbstandAufSkala = mppStrom.DifferenzObereGrenzeMinimum,
                IstHochgesetzt = true
            };

            mppImax.ConcatTextAndValue(vs.RS_MaxEingangsstrom, mppStrom.ObereGrenze.Round(1));

            painter.GrenzWerteListe.Add(mppImax);

            var isc = new WertMitLinie
            {
                AbstandAufSkala = mppStrom.DifferenzOberePruefungMinimum
            };

            isc.ConcatTextAndValue(vs.RS_StromImMPP, mppStrom.OberePruefung.Round(2));

            painter.WerteListe.Add(isc);

            // The short-circuit limit and value markers are drawn only in the same case that sets
            // the forbidden zone, so the zone and its markers appear together.
            if (mppStrom.ObereGrenzeIsc > mppStrom.ObereGrenze)
            {
                var mppIsc = new WertMitLinie
                {
                    AbstandAufSkala = mppStrom.DifferenzObereGrenzeIscMinimum,
                    IstHochgesetzt = true
                };

                mppIsc.ConcatTextAndValue(vs.RS_MaxKurzschlussstrom, mppStrom.ObereGrenzeIsc);

                painter.GrenzWerteListe.Add(mppIsc);

                // A project-wide setting. When it is set, the marker is labelled "Iscnenn" instead
                // of the resource text, and the k1 line below is written.
                var iec60364_K1 = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen.IstIEC60364_K1;

                var iscNenn = new WertMitLinie
                {
                    AbstandAufSkala = mppStrom.DifferenzOberePruefungIscMinimum
                };

                iscNenn.ConcatTextAndValue(iec60364_K1 ? "Iscnenn" : vs.RS_Kurzschlussstrom, mppStrom.OberePruefungIsc.Round(2));

                painter.WerteListe.Add(iscNenn);

                if (iec60364_K1)
                {
                    double n = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen.IEC60364_K1.Value;
                    // nenn is the checked short-circuit current divided by the factor n. For
                    // example, 12.5 A with n = 1.25 gives 10, shown as "x k1= 10 = 12.5 A".
                    double nenn = mppStrom.OberePruefungIsc / n;

                    labelStromProStrang.Text = "Iscmax: " + QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen.IEC60364_K1.Value.Round(2).ToString() + " | Iscnenn x k1= " + nenn.Round(2).ToString() + " = " + mppStrom.OberePruefungIsc.Round(2).ToString() + " A";
                }
            }

            ImageHelper.SetPictureBoxImage(pictureBoxStrom, painter.PaintBar());

            #endregion

            #region VergleicheIMPP/Strang

            // For each sub-string, the minimum and maximum currents are rounded to two decimals.
            // They are shown as one value when equal and as "min ... max" otherwise, so {9.81,
            // 9.81} gives one value and {9.5, 9.8} a range. The separator is inserted only between
            // sub-strings.
            if (mppStrom.SubStrangStromWerte != null)
            {
                var stringImp = "";

                for (int i = 0; i < mppStrom.SubStrangStromWerte.Count; i++)
                {
                    var substring = mppStrom.SubStrangStromWerte[i];

                    var substringmin = substring.Min().Round(2);
                    var substringmax = substring.Max().Round(2);

                    if (substringmax == substringmin)
                    {
                        stringImp += string.Format("Ȫ{0}", substringmin);
                    }
                    else
                    {
                        stringImp += string.Format("Ȫ{0} ... Ȫ{1}", substringmin, substringmax);
                    }

                    if (i < mppStrom.SubStrangStromWerte.Count - 1)
                    {
                        stringImp += "Ȫ" + " " + "Ȫ"; 
                    }
                }

                // Puts the sub-string text on its own line below the k1 line, when that line was
                // written.
                if (labelStromProStrang.Text != string.Empty)
                {
                    labelStromProStrang.Text += Environment.NewLine;
                }

                labelStromProStrang.Text += string.Format(vs.RS_Ströme_im_Strang, stringImp);
            }

            // Green needs both the relative STC-current check and the short-circuit check.
            // Otherwise the absolute check decides yellow; failing that, a passing short-circuit
            // check gives the warning icon, and the red cross is shown last. For example, relative
            // and absolute checks passing with the short-circuit check failing gives yellow.
            var gruenerHakenP = mppStrom.Val.RelMaxStromValid(mppStrom.Val.GetSTCStrom) && mppStrom.Val.MaxShortCircuitCurrentValid()
                              ? Images.GruenerHaken
                              : mppStrom.Val.AbsMaxStromValid(mppStrom.Val.GetSTCStrom) ? Images.GelberHaken
                              : mppStrom.Val.MaxShortCircuitCurrentValid() ? Images.meldungen_warnung
                              : Images.RotesX;

            ImageHelper.SetPictureBoxImage(pictureBoxStatusStrom, gruenerHakenP);

            #endregion
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal, not from a finalizer;
        /// the base class handles the child controls.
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
        /// Builds a 4-column, 15-row table. The columns are a 10 px margin, 30 px status icons,
        /// then captions and bars at 37.5 and 62.5 percent. The bars sit in the 70 px rows 0, 6, 9
        /// and 11, per-string labels in rows 1, 2 and 10, check-point labels in rows 3, 4 and 7,
        /// and the warning and legend in row 13. The constructor's row indexes rely on these
        /// positions, and layout stays suspended until all controls are placed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            tableLayoutPanel = new TableLayoutPanel();
            pictureBoxLeerlaufspannung = new PictureBox();
            pictureBoxLeistung = new PictureBox();
            labelStrom = new Label();
            pictureBoxStrom = new PictureBox();
            pictureBoxMppSpannung = new PictureBox();
            labelUmin = new Label();
            labelMppSpannung = new Label();
            labelUmax = new Label();
            labelLeerlaufspannung = new Label();
            labelSchieflast = new Label();
            labelLeistung = new Label();
            labelUminProStrang = new Label();
            labelUmaxProStrang = new Label();
            labelStromProStrang = new Label();
            pictureBoxStatusLeerlaufspannung = new PictureBox();
            pictureBoxStatusMppSpannung = new PictureBox();
            pictureBoxStatusStrom = new PictureBox();
            pictureBoxStatusLeistung = new PictureBox();
            labelWarnung = new Label();
            panelLegende = new Panel();
            panelVerbotsbereich = new Panel();
            panelAbregelungsbereich = new Panel();
            labelLegende = new Label();
            labelVerbotsbereich = new Label();
            labelAbregelungsbereich = new Label();
            panelToleranzbereich = new Panel();
            labelToleranzbereich = new Label();
            labelAuslegungsbereich = new Label();
            panelAuslegungsbereich = new Panel();
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)pictureBoxLeerlaufspannung).BeginInit();
            ((ISupportInitialize)pictureBoxLeistung).BeginInit();
            ((ISupportInitialize)pictureBoxStrom).BeginInit();
            ((ISupportInitialize)pictureBoxMppSpannung).BeginInit();
            ((ISupportInitialize)pictureBoxStatusLeerlaufspannung).BeginInit();
            ((ISupportInitialize)pictureBoxStatusMppSpannung).BeginInit();
            ((ISupportInitialize)pictureBoxStatusStrom).BeginInit();
            ((ISupportInitialize)pictureBoxStatusLeistung).BeginInit();
            panelLegende.SuspendLayout();
            SuspendLayout();

            // toolTip
            toolTip.AutomaticDelay = 300;
            toolTip.AutoPopDelay = 20000;
            toolTip.InitialDelay = 300;
            toolTip.ReshowDelay = 0;

            // tableLayoutPanel
            tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.5f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.5f));
            tableLayoutPanel.Controls.Add(pictureBoxLeerlaufspannung, 3, 6);
            tableLayoutPanel.Controls.Add(pictureBoxLeistung, 3, 11);
            tableLayoutPanel.Controls.Add(labelStrom, 2, 9);
            tableLayoutPanel.Controls.Add(pictureBoxStrom, 3, 9);
            tableLayoutPanel.Controls.Add(pictureBoxMppSpannung, 3, 0);
            tableLayoutPanel.Controls.Add(labelUmin, 3, 3);
            tableLayoutPanel.Controls.Add(labelMppSpannung, 2, 0);
            tableLayoutPanel.Controls.Add(labelUmax, 3, 4);
            tableLayoutPanel.Controls.Add(labelLeerlaufspannung, 2, 6);
            tableLayoutPanel.Controls.Add(labelSchieflast, 3, 7);
            tableLayoutPanel.Controls.Add(labelLeistung, 2, 11);
            tableLayoutPanel.Controls.Add(labelUminProStrang, 3, 1);
            tableLayoutPanel.Controls.Add(labelUmaxProStrang, 3, 2);
            tableLayoutPanel.Controls.Add(labelStromProStrang, 3, 10);
            tableLayoutPanel.Controls.Add(pictureBoxStatusLeerlaufspannung, 1, 6);
            tableLayoutPanel.Controls.Add(pictureBoxStatusMppSpannung, 1, 0);
            tableLayoutPanel.Controls.Add(pictureBoxStatusStrom, 1, 9);
            tableLayoutPanel.Controls.Add(pictureBoxStatusLeistung, 1, 11);
            tableLayoutPanel.Controls.Add(labelWarnung, 2, 13);
            tableLayoutPanel.Controls.Add(panelLegende, 3, 13);
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 15;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Size = new Size(672, 571);
            tableLayoutPanel.TabIndex = 2;

            // pictureBoxLeerlaufspannung
            pictureBoxLeerlaufspannung.Dock = DockStyle.Fill;
            pictureBoxLeerlaufspannung.ImeMode = ImeMode.NoControl;
            pictureBoxLeerlaufspannung.Location = new Point(280, 193);
            pictureBoxLeerlaufspannung.Name = "pictureBoxLeerlaufspannung";
            pictureBoxLeerlaufspannung.Size = new Size(389, 64);
            pictureBoxLeerlaufspannung.TabIndex = 19;
            pictureBoxLeerlaufspannung.TabStop = false;

            // pictureBoxLeistung
            pictureBoxLeistung.Dock = DockStyle.Fill;
            pictureBoxLeistung.ImeMode = ImeMode.NoControl;
            pictureBoxLeistung.Location = new Point(280, 413);
            pictureBoxLeistung.Name = "pictureBoxLeistung";
            pictureBoxLeistung.Size = new Size(389, 64);
            pictureBoxLeistung.TabIndex = 17;
            pictureBoxLeistung.TabStop = false;

            // labelStrom
            labelStrom.Anchor = AnchorStyles.Left;
            labelStrom.AutoSize = true;
            labelStrom.Location = new Point(43, 338);
            labelStrom.Name = "labelStrom";
            labelStrom.Size = new Size(50, 13);
            labelStrom.TabIndex = 9;

            // pictureBoxStrom
            pictureBoxStrom.Dock = DockStyle.Fill;
            pictureBoxStrom.Location = new Point(280, 313);
            pictureBoxStrom.Name = "pictureBoxStrom";
            pictureBoxStrom.Size = new Size(389, 64);
            pictureBoxStrom.TabIndex = 11;
            pictureBoxStrom.TabStop = false;

            // pictureBoxMppSpannung
            pictureBoxMppSpannung.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxMppSpannung.Dock = DockStyle.Fill;
            pictureBoxMppSpannung.Location = new Point(280, 3);
            pictureBoxMppSpannung.Name = "pictureBoxMppSpannung";
            pictureBoxMppSpannung.Size = new Size(389, 64);
            pictureBoxMppSpannung.TabIndex = 8;
            pictureBoxMppSpannung.TabStop = false;

            // labelUmin
            labelUmin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUmin.AutoSize = true;
            labelUmin.ForeColor = SystemColors.ControlDarkDark;
            labelUmin.Location = new Point(280, 132);
            labelUmin.Name = "labelUmin";
            labelUmin.Size = new Size(41, 13);
            labelUmin.TabIndex = 16;

            // labelMppSpannung
            labelMppSpannung.Anchor = AnchorStyles.Left;
            labelMppSpannung.AutoSize = true;
            labelMppSpannung.Location = new Point(43, 28);
            labelMppSpannung.Name = "labelMppSpannung";
            labelMppSpannung.Size = new Size(98, 13);
            labelMppSpannung.TabIndex = 0;

            // labelUmax
            labelUmax.Anchor = AnchorStyles.Left;
            labelUmax.AutoSize = true;
            labelUmax.ForeColor = SystemColors.ControlDarkDark;
            labelUmax.ImeMode = ImeMode.NoControl;
            labelUmax.Location = new Point(280, 151);
            labelUmax.Name = "labelUmax";
            labelUmax.Size = new Size(41, 13);
            labelUmax.TabIndex = 18;

            // labelLeerlaufspannung
            labelLeerlaufspannung.Anchor = AnchorStyles.Left;
            labelLeerlaufspannung.AutoSize = true;
            labelLeerlaufspannung.ImeMode = ImeMode.NoControl;
            labelLeerlaufspannung.Location = new Point(43, 218);
            labelLeerlaufspannung.Name = "labelLeerlaufspannung";
            labelLeerlaufspannung.Size = new Size(108, 13);
            labelLeerlaufspannung.TabIndex = 20;

            // labelSchieflast
            labelSchieflast.Anchor = AnchorStyles.Left;
            labelSchieflast.AutoSize = true;
            labelSchieflast.ForeColor = SystemColors.ControlDarkDark;
            labelSchieflast.ImeMode = ImeMode.NoControl;
            labelSchieflast.Location = new Point(280, 268);
            labelSchieflast.Name = "labelSchieflast";
            labelSchieflast.Size = new Size(53, 13);
            labelSchieflast.TabIndex = 21;

            // labelLeistung
            labelLeistung.Anchor = AnchorStyles.Left;
            labelLeistung.AutoSize = true;
            labelLeistung.Location = new Point(43, 438);
            labelLeistung.Name = "labelLeistung";
            labelLeistung.Size = new Size(73, 13);
            labelLeistung.TabIndex = 10;

            // labelUminProStrang
            labelUminProStrang.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUminProStrang.AutoSize = true;
            labelUminProStrang.ForeColor = SystemColors.ControlDarkDark;
            labelUminProStrang.ImeMode = ImeMode.NoControl;
            labelUminProStrang.Location = new Point(280, 82);
            labelUminProStrang.Name = "labelUminProStrang";
            labelUminProStrang.Size = new Size(83, 13);
            labelUminProStrang.TabIndex = 22;

            // labelUmaxProStrang
            labelUmaxProStrang.Anchor = AnchorStyles.Left;
            labelUmaxProStrang.AutoSize = true;
            labelUmaxProStrang.ForeColor = SystemColors.ControlDarkDark;
            labelUmaxProStrang.ImeMode = ImeMode.NoControl;
            labelUmaxProStrang.Location = new Point(280, 101);
            labelUmaxProStrang.Name = "labelUmaxProStrang";
            labelUmaxProStrang.Size = new Size(86, 13);
            labelUmaxProStrang.TabIndex = 23;

            // labelStromProStrang
            labelStromProStrang.Anchor = AnchorStyles.Left;
            labelStromProStrang.AutoSize = true;
            labelStromProStrang.ForeColor = SystemColors.ControlDarkDark;
            labelStromProStrang.ImeMode = ImeMode.NoControl;
            labelStromProStrang.Location = new Point(280, 388);
            labelStromProStrang.Name = "labelStromProStrang";
            labelStromProStrang.Size = new Size(95, 13);
            labelStromProStrang.TabIndex = 24;

            // pictureBoxStatusLeerlaufspannung
            pictureBoxStatusLeerlaufspannung.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxStatusLeerlaufspannung.Location = new Point(13, 215);
            pictureBoxStatusLeerlaufspannung.Name = "pictureBoxStatusLeerlaufspannung";
            pictureBoxStatusLeerlaufspannung.Size = new Size(24, 20);
            pictureBoxStatusLeerlaufspannung.TabIndex = 25;
            pictureBoxStatusLeerlaufspannung.TabStop = false;

            // pictureBoxStatusMppSpannung
            pictureBoxStatusMppSpannung.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxStatusMppSpannung.Location = new Point(13, 25);
            pictureBoxStatusMppSpannung.Name = "pictureBoxStatusMppSpannung";
            pictureBoxStatusMppSpannung.Size = new Size(24, 20);
            pictureBoxStatusMppSpannung.TabIndex = 25;
            pictureBoxStatusMppSpannung.TabStop = false;

            // pictureBoxStatusStrom
            pictureBoxStatusStrom.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxStatusStrom.Location = new Point(13, 335);
            pictureBoxStatusStrom.Name = "pictureBoxStatusStrom";
            pictureBoxStatusStrom.Size = new Size(24, 20);
            pictureBoxStatusStrom.TabIndex = 25;
            pictureBoxStatusStrom.TabStop = false;

            // pictureBoxStatusLeistung
            pictureBoxStatusLeistung.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxStatusLeistung.Location = new Point(13, 435);
            pictureBoxStatusLeistung.Name = "pictureBoxStatusLeistung";
            pictureBoxStatusLeistung.Size = new Size(24, 20);
            pictureBoxStatusLeistung.TabIndex = 25;
            pictureBoxStatusLeistung.TabStop = false;

            // labelWarnung
            labelWarnung.Anchor = AnchorStyles.Left;
            labelWarnung.AutoSize = true;
            labelWarnung.ForeColor = SystemColors.ControlDarkDark;
            labelWarnung.ImeMode = ImeMode.NoControl;
            labelWarnung.Location = new Point(43, 528);
            labelWarnung.Name = "labelWarnung";
            labelWarnung.Size = new Size(41, 13);
            labelWarnung.TabIndex = 24;

            // panelLegende
            panelLegende.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panelLegende.BackColor = Color.Transparent;
            panelLegende.Controls.Add(panelVerbotsbereich);
            panelLegende.Controls.Add(panelAbregelungsbereich);
            panelLegende.Controls.Add(labelLegende);
            panelLegende.Controls.Add(labelVerbotsbereich);
            panelLegende.Controls.Add(labelAbregelungsbereich);
            panelLegende.Controls.Add(panelToleranzbereich);
            panelLegende.Controls.Add(labelToleranzbereich);
            panelLegende.Controls.Add(labelAuslegungsbereich);
            panelLegende.Controls.Add(panelAuslegungsbereich);
            panelLegende.Location = new Point(480, 503);
            panelLegende.Name = "panelLegende";
            panelLegende.Size = new Size(189, 55);
            panelLegende.TabIndex = 38;

            // panelVerbotsbereich
            panelVerbotsbereich.Location = new Point(57, 41);
            panelVerbotsbereich.Name = "panelVerbotsbereich";
            panelVerbotsbereich.Size = new Size(12, 13);
            panelVerbotsbereich.TabIndex = 4;

            // panelAbregelungsbereich
            panelAbregelungsbereich.Location = new Point(57, 28);
            panelAbregelungsbereich.Name = "panelAbregelungsbereich";
            panelAbregelungsbereich.Size = new Size(12, 13);
            panelAbregelungsbereich.TabIndex = 4;

            // labelLegende
            labelLegende.AutoSize = true;
            labelLegende.ForeColor = SystemColors.ControlDarkDark;
            labelLegende.Location = new Point(3, 2);
            labelLegende.Name = "labelLegende";
            labelLegende.Size = new Size(52, 13);
            labelLegende.TabIndex = 6;

            // labelVerbotsbereich
            labelVerbotsbereich.AutoSize = true;
            labelVerbotsbereich.ForeColor = SystemColors.ControlDarkDark;
            labelVerbotsbereich.Location = new Point(75, 41);
            labelVerbotsbereich.Name = "labelVerbotsbereich";
            labelVerbotsbereich.Size = new Size(78, 13);
            labelVerbotsbereich.TabIndex = 5;

            // labelAbregelungsbereich
            labelAbregelungsbereich.AutoSize = true;
            labelAbregelungsbereich.ForeColor = SystemColors.ControlDarkDark;
            labelAbregelungsbereich.Location = new Point(75, 28);
            labelAbregelungsbereich.Name = "labelAbregelungsbereich";
            labelAbregelungsbereich.Size = new Size(67, 13);
            labelAbregelungsbereich.TabIndex = 5;

            // panelToleranzbereich
            panelToleranzbereich.Location = new Point(57, 15);
            panelToleranzbereich.Name = "panelToleranzbereich";
            panelToleranzbereich.Size = new Size(12, 13);
            panelToleranzbereich.TabIndex = 2;

            // labelToleranzbereich
            labelToleranzbereich.AutoSize = true;
            labelToleranzbereich.ForeColor = SystemColors.ControlDarkDark;
            labelToleranzbereich.Location = new Point(75, 15);
            labelToleranzbereich.Name = "labelToleranzbereich";
            labelToleranzbereich.Size = new Size(83, 13);
            labelToleranzbereich.TabIndex = 3;

            // labelAuslegungsbereich
            labelAuslegungsbereich.AutoSize = true;
            labelAuslegungsbereich.ForeColor = SystemColors.ControlDarkDark;
            labelAuslegungsbereich.Location = new Point(75, 2);
            labelAuslegungsbereich.Name = "labelAuslegungsbereich";
            labelAuslegungsbereich.Size = new Size(97, 13);
            labelAuslegungsbereich.TabIndex = 1;

            // panelAuslegungsbereich
            panelAuslegungsbereich.Location = new Point(57, 2);
            panelAuslegungsbereich.Name = "panelAuslegungsbereich";
            panelAuslegungsbereich.Size = new Size(12, 13);
            panelAuslegungsbereich.TabIndex = 0;

            // PruefungMPP
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoScrollMinSize = new Size(650, 570);
            Controls.Add(tableLayoutPanel);
            Name = "PruefungMPP";
            Size = new Size(672, 599);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)pictureBoxLeerlaufspannung).EndInit();
            ((ISupportInitialize)pictureBoxLeistung).EndInit();
            ((ISupportInitialize)pictureBoxStrom).EndInit();
            ((ISupportInitialize)pictureBoxMppSpannung).EndInit();
            ((ISupportInitialize)pictureBoxStatusLeerlaufspannung).EndInit();
            ((ISupportInitialize)pictureBoxStatusMppSpannung).EndInit();
            ((ISupportInitialize)pictureBoxStatusStrom).EndInit();
            ((ISupportInitialize)pictureBoxStatusLeistung).EndInit();
            panelLegende.ResumeLayout(false);
            panelLegende.PerformLayout();
            ResumeLayout(false);
        }
    }
}

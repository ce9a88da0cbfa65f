/*
 * Edits and previews a time-of-day switching schedule held in a SocSwitchModel: two time editors
 * give a start and stop minute of the day, four percentage editors are data-bound to the SOC1–SOC4
 * values, and an optional panel holds a load-controlled mode with a start and stop threshold. The
 * constructor loads the model and suppresses change handlers through the InInit flag. After that,
 * every edit passes through normalisation: times are aligned to 15-minute steps and kept at least
 * 15 minutes apart, and each percentage pair is kept 5 points apart. Then chart() rebuilds the
 * preview. Times are copied back into the model only after a chart has been drawn successfully.
 */
using BravoMex.Infrastructure.Resources.Properties;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using QuareTix.Common;
using QuareTix.Common.BinFiles;
using BravoMex.PV.Models;


namespace BravoMex.PV.GUI
{
  public class ucPrioritaet : UserControl
  {
    /// <summary>
    /// Shared model; its Data properties are bound to the editors, so edits reach it through the
    /// bindings as well as through direct writes.
    /// </summary>
    private readonly SocSwitchModel socSwitchModel;
    /// <summary>
    /// Start time as minutes since midnight, refreshed from maskedEdit1 by CheckDateTimeValues; for
    /// example 07:30 gives 450.
    /// </summary>
    private int startTime;
    /// <summary>
    /// Stop time in minutes since midnight, refreshed from maskedEdit2; chart() draws only when it
    /// is greater than startTime.
    /// </summary>
    private int stopTime;
    /// <summary>
    /// Set while the constructor fills the controls, so value-change handlers fired by designer
    /// defaults and bindings do not normalise or redraw.
    /// </summary>
    private bool inInit;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelChart;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorStart;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorStart2;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorEnde;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorEnde2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label1_2;
    private System.Windows.Forms.Label labelStartWert;
    private System.Windows.Forms.Label labelStoppWert;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEdit1;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEdit2;
    private System.Windows.Forms.Label labelEinheitVerbraucherlast;
    private System.Windows.Forms.Label labelStoppEinheitBatterie;
    private System.Windows.Forms.Label labelStartEinheitBatterie;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEinschalten;
    private System.Windows.Forms.Label labelEinheitStoppVerbraucherlast;
    private System.Windows.Forms.Label labelEinheitStartVerbraucherlast;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorStopVerbraucherlast;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorStartVerbraucherlast;
    private System.Windows.Forms.Label labelStoppSchwelleBatterie;
    private System.Windows.Forms.Label labelStartSchwelleBatterie;
    private System.Windows.Forms.Label labelEinheitStopp2;
    private System.Windows.Forms.Label labelEinheitStart2;
    private System.Windows.Forms.Label labelEinheitStopp1;
    private System.Windows.Forms.Label labelEinheitStart1;
    private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxEinheitVerbraucherlast;
    private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxEinheitBatterie;
    private System.Windows.Forms.Label labelStartZeitVerbraucherlast;
    private System.Windows.Forms.Label labelStartZeitBatterie;
    private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxVerbraucherlast;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelZeit1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVerbraucherlast;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelZeit2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEinstellungen;
    private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBoxEinstellungen;


    /// <summary>
    /// The order matters: InInit is raised before InitializeComponent because the designer assigns
    /// default values (45, 20, 50, 75) that fire ValueChanged handlers.
    /// </summary>
    public ucPrioritaet(SocSwitchModel socSwitchModel, string titel, bool showLoadPanel)
    {
      InInit = true;

      #region Initialize

      InitializeComponent();
      //Wird benötigt wegen der Infragistics-Controls
      QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

      alsavexGroupBoxEinstellungen.Text = titel;
      this.socSwitchModel = socSwitchModel;

      InitTexte();
      BindData();

      #endregion
      SocSwitchModelData data = socSwitchModel.Data;

      // Time values are parsed as DateTime and reduced to minutes of the day, so the date part is
      // ignored; 18:15 becomes 1095.
      DateTime start = Convert.ToDateTime(data.Time1.Value);
      DateTime ende = Convert.ToDateTime(data.Time2.Value);
      startTime = start.Hour * 60 + start.Minute;
      stopTime = ende.Hour * 60 + ende.Minute;
      checkBoxEinschalten.Checked = data.LastStart.Value;
      // Applies the stored flag to the enabled state of the threshold editors; the checkbox
      // handler does the same on later changes.
      LastEinstellen(checkBoxEinschalten.Checked);

      // Without the load panel its controls are disabled and hidden, the mode is switched off in
      // the model, and the settings group is widened from 3 to all 5 main columns to fill the
      // freed space.
      if (!showLoadPanel)
      {
        foreach (Control c in alsavexGroupBoxVerbraucherlast.Controls)
        {
          c.Enabled = false;
          c.Visible = false;
        }
        alsavexGroupBoxVerbraucherlast.Visible = false;
        data.LastStart.Value = false;
        tableLayoutPanelMain.SetColumnSpan(alsavexGroupBoxEinstellungen, 5);
      }
      InInit = false;
    }


    /// <summary>
    /// Fills captions from resource strings; the designer leaves every text empty, so nothing shows
    /// until this runs.
    /// </summary>
    private void InitTexte()
    {
      alsavexGroupBoxEinheitBatterie.Text = Resources.RS_Zeit + Properties.Resources.RS_BatteriekapazitaetProzent;
      alsavexGroupBoxEinheitVerbraucherlast.Text = Resources.RS_Zeit + Properties.Resources.RS_LeistungWatt;

      labelStartZeitBatterie.Text      = Resources.RS_Beginn;
      labelStartZeitVerbraucherlast.Text = Resources.RS_Beginn;

      labelStartSchwelleBatterie.Text = Resources.RS_Startschwelle;
      labelStoppSchwelleBatterie.Text = Resources.RS_Stoppschwelle;

      label1.Text = Resources.RS_Startschwelle;
      label1_2.Text = Resources.RS_Startschwelle;
      
      labelStartEinheitBatterie.Text = Resources.RS_Zeit + Properties.Resources.RS_BatteriekapazitaetProzent;
      labelStoppEinheitBatterie.Text = Resources.RS_Zeit + Properties.Resources.RS_LeistungWatt;
      labelEinheitVerbraucherlast.Text = Resources.RS_Zeit + Properties.Resources.RS_LeistungWatt;
      checkBoxEinschalten.Text = Resources.RS_RegelungNachVerbraucherlast;

      labelStartWert.Text = Resources.RS_Stoppschwelle;
      labelStoppWert.Text = Resources.RS_Stoppschwelle;
    }


    /// <summary>
    /// Read by minvalid and both masked-edit Leave handlers, which return at once while it is true.
    /// </summary>
    private bool InInit
    {
      get { return inInit; }
      set { inInit = value; }
    }


    /// <summary>
    /// Writes the flag to the model and enables or disables the threshold editors and their labels
    /// together with it.
    /// </summary>
    private void LastEinstellen(bool c)
    {
      socSwitchModel.Data.LastStart.Value = c;

      numericEditorStartVerbraucherlast.Enabled = c;
      numericEditorStopVerbraucherlast.Enabled = c;
      labelEinheitStartVerbraucherlast.Enabled = c;
      labelEinheitStoppVerbraucherlast.Enabled = c;
      labelStartSchwelleBatterie.Enabled = c;
      labelStoppSchwelleBatterie.Enabled = c;
    }

    #region Eventhandler
    /// <summary>
    /// Shared by both time editors: an input that fails the mask is reverted to the previous value
    /// instead of being kept.
    /// </summary>
    private void maskedEdit1_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
    {
      e.Revert = true;
    }


    /// <summary>
    /// The time editors receive one-off copies that setTimes writes back later. The percentage
    /// editors are two-way bound with a cross mapping: Ende to SOC1, Start to SOC2, Ende2 to SOC3
    /// and Start2 to SOC4.
    /// </summary>
    private void BindData()
    {
      //Binding Control direkt
      maskedEdit1.Value = socSwitchModel.Data.Time1.Value;
      maskedEdit2.Value = socSwitchModel.Data.Time2.Value;

      //Binding Control im Dataset
      numericEditorEnde.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.SOC1, "Value"));
      numericEditorStart.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.SOC2, "Value"));
      numericEditorEnde2.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.SOC3, "Value"));
      numericEditorStart2.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.SOC4, "Value"));

      numericEditorStartVerbraucherlast.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.StartLastschwelle, "Value"));
      numericEditorStopVerbraucherlast.DataBindings.Add(new Binding("Value", this.socSwitchModel.Data.StoppLastschwelle, "Value"));
      checkBoxEinschalten.DataBindings.Add(new Binding("Checked", this.socSwitchModel.Data.LastStart, "Value"));
    }


    /// <summary>
    /// Keeps start above stop. If stop is 500 and start 400, start becomes 500.1. Validation has
    /// already finished, so WriteValue pushes the corrected value into the bound model property
    /// directly.
    /// </summary>
    private void numericEditorStartVerbraucherlast_Validated(object c, EventArgs e)
    {
      //Start muss > Stopp sein
      if (Convert.ToDouble(numericEditorStopVerbraucherlast.Value) >= Convert.ToDouble(numericEditorStartVerbraucherlast.Value)) 
      {
        numericEditorStartVerbraucherlast.Value = Convert.ToDouble(numericEditorStopVerbraucherlast.Value) + 0.1;
        UltraNumericEditor e2 = c as UltraNumericEditor;
        if (e2.DataBindings.Count > 0) e2.DataBindings[0].WriteValue();
      }
    }

    /// <summary>
    /// Mirror rule: with start 500 and stop 600, stop becomes 499.9 and is written through its
    /// binding.
    /// </summary>
    private void numericEditorStopVerbraucherlast_Validated(object c, EventArgs e)
    {
      //Stopp muss < Start sein
      if (Convert.ToDouble(numericEditorStopVerbraucherlast.Value) >= Convert.ToDouble(numericEditorStartVerbraucherlast.Value))
      {
        numericEditorStopVerbraucherlast.Value = Convert.ToDouble(numericEditorStartVerbraucherlast.Value) - 0.1;
        UltraNumericEditor e2 = c as UltraNumericEditor;
        if (e2.DataBindings.Count > 0) e2.DataBindings[0].WriteValue();
      }
    }


    /// <summary>
    /// Copies both editor times into the model; chart() calls it only after a successful draw.
    /// </summary>
    private void setTimes() 
    {
      socSwitchModel.Data.Time1.Value = maskedEdit1.Value.ToInvariantTime();
      socSwitchModel.Data.Time2.Value = maskedEdit2.Value.ToInvariantTime();
    }


    /// <summary>
    /// Refreshes the minute fields from the editors first, so the chart uses current times even if
    /// an editor was cleared.
    /// </summary>
    private void paintChart()
    {
      CheckDateTimeValues();
      chart();

    }


    /// <summary>
    /// Compares the start/end pairs in each group and the time window. On any violation it returns
    /// and leaves the previous chart in place.
    /// </summary>
    private void chart()
    {
      int Batteriestart = QuareTix.Common.AlsavexExtensionMethods.ToInt(numericEditorStart.Value);
      int Batterieende =  QuareTix.Common.AlsavexExtensionMethods.ToInt(numericEditorStart2.Value);
      int Lastensart = QuareTix.Common.AlsavexExtensionMethods.ToInt(numericEditorEnde.Value);
      int Lastenende =  QuareTix.Common.AlsavexExtensionMethods.ToInt(numericEditorEnde2.Value);
      if (Batteriestart > Lastensart ||
          Batterieende > Lastenende ||
          stopTime <= startTime)
      {
        //stopTime <= startTime ==> Stopp muss > Start sein
        return;
      }
      // Disposing removes a control from the panel, so the loop runs backwards and leaves the
      // earlier indices valid.
      for (int i = panelChart.Controls.Count - 1; i >= 0; i--) panelChart.Controls[i].Dispose();
      panelChart.Controls.Clear();
         
      // The chart is sized from the panel's current dimensions, which is why Resize rebuilds it.
      ucChart uc = new ucChart(startTime, stopTime, Batteriestart, Batterieende, Lastensart, Lastenende, panelChart.Width, panelChart.Height);
      uc.Dock = DockStyle.Fill;
      panelChart.Controls.Add(uc);
      uc.AutoSize = true;
      setTimes();
    }

    private void checkBoxEinschalten_CheckedChanged(object c, EventArgs e)
    {
      LastEinstellen(checkBoxEinschalten.Checked);
    }

    /// <summary>
    /// Rounds the start up to the next quarter hour, then pulls it back so that it lies at least 15
    /// minutes before the stop. For example, start 07:05 (425) becomes 435; with stop 07:40 (460),
    /// 460 ≤ 450 is false, so 07:15 is kept.
    /// </summary>
    private void maskedEdit1_Leave(object c, EventArgs e)
    {
      if (InInit) return;
      CheckDateTimeValues();
      bool changed = false;
      while (startTime % 15 != 0)
      {
        startTime++;
        changed = true;
      }
      if (stopTime <= startTime + 15)
      {
        startTime = stopTime - 15;
        changed = true;
      }
      if (changed)
      {
        int h = startTime / 60;
        int m = startTime % 60;
        maskedEdit1.Value = h.ToString() + ":" + m.ToString();
      }
      chart();
    }

    /// <summary>
    /// Rounds the stop up to a quarter hour, but only up to 23:45 (1425), so that a late value such
    /// as 23:50 does not roll to 24:00. It then pushes the stop to the start plus 15 minutes when
    /// too close: start 10:00 (600) and stop 09:00 (540) gives 615, that is 10:15.
    /// </summary>
    private void maskedEdit2_Leave(object c, EventArgs e)
    {
      if (InInit) return;
      CheckDateTimeValues();
      
      bool changed = false;
      if (stopTime <= 60 * 24 - 15)
        while (stopTime % 15 != 0)
        {
          stopTime++;
          changed = true;
        }
      if (stopTime <= startTime + 15)
      {
        stopTime = startTime + 15;
        changed = true;
      }
      if (changed)
      {
        int h = stopTime / 60;
        int m = stopTime % 60;
        maskedEdit2.Value = h.ToString() + ":" + m.ToString();
      }

      chart();
    }

    /// <summary>
    /// An emptied editor holds DBNull. It is refilled from the last known minute value before both
    /// editors are parsed back into startTime and stopTime.
    /// </summary>
    private void CheckDateTimeValues()
    {
      if (maskedEdit1.Value == System.DBNull.Value)
      {
        int h = startTime / 60;
        int m = startTime % 60;
        maskedEdit1.Value = h.ToString() + ":" + m.ToString();
      }
      if (maskedEdit2.Value == System.DBNull.Value)
      {
        int h = stopTime / 60;
        int m = stopTime % 60;
        maskedEdit2.Value = h.ToString() + ":" + m.ToString();
      }

      DateTime start = Convert.ToDateTime(maskedEdit1.Value);
      DateTime ende = Convert.ToDateTime(maskedEdit2.Value);
      startTime = start.Hour * 60 + start.Minute;
      stopTime = ende.Hour * 60 + ende.Minute;
    }



    /// <summary>
    /// Draws the first chart once the control loads, after the constructor has cleared InInit.
    /// </summary>
    private void ucPrioritaet_Load(object c, EventArgs e)
    {
      paintChart();
    }

    /// <summary>
    /// Routes every value change, spin steps included, through the same alignment as leaving the
    /// editor.
    /// </summary>
    private void maskedEdit2_ValueChanged(object c, EventArgs e)
    {
      maskedEdit2_Leave(c, e);
    }

    private void maskedEdit1_ValueChanged(object c, EventArgs e)
    {
      maskedEdit1_Leave(c, e);
    }

    /// <summary>
    /// Keeps the first editor at least 5 below the second. If ifc is false, the first editor is
    /// lowered; otherwise the second is raised. With values 45 and 48: editing the first gives 43,
    /// editing the second gives 50. The chart is then redrawn.
    /// </summary>
    private void minvalid(Infragistics.Win.UltraWinEditors.UltraNumericEditor c, Infragistics.Win.UltraWinEditors.UltraNumericEditor e, bool ifc)
    {
      if (InInit) return;
      int t = Convert.ToInt32(c.Value);
      int t1 = Convert.ToInt32(e.Value);

      if (t > t1 - 5)
      {        
        if (!ifc) c.Value = QuareTix.Common.AlsavexExtensionMethods.ToInt(e.Value) - 5;
        else e.Value = QuareTix.Common.AlsavexExtensionMethods.ToInt(c.Value) + 5;
      }
      paintChart();
    }
    #endregion //Eventhandler

    /// <summary>
    /// Validating and ValueChanged for each editor both call minvalid. The flag names the side that
    /// was edited, so the other side stays fixed.
    /// </summary>
    private void numericEditorStart_Validating(object c, CancelEventArgs e)
    {
      minvalid(numericEditorStart, numericEditorEnde, false);
    }

    private void numericEditorEnde_Validating(object c, CancelEventArgs e)
    {
      minvalid(numericEditorStart, numericEditorEnde, true);
    }

    private void numericEditorStart2_Validating(object c, CancelEventArgs e)
    {
      minvalid(numericEditorStart2, numericEditorEnde2, false);
    }

    private void numericEditorEnde2_Validating(object c, CancelEventArgs e)
    {
      minvalid(numericEditorStart2, numericEditorEnde2, true);
    }


    private void numericEditorStart_ValueChanged(object sender, EventArgs e)
    {
      minvalid(numericEditorStart, numericEditorEnde, false);
    }

    private void numericEditorEnde_ValueChanged(object sender, EventArgs e)
    {
      minvalid(numericEditorStart, numericEditorEnde, true);
    }

    private void numericEditorStart2_ValueChanged(object sender, EventArgs e)
    {
      minvalid(numericEditorStart2, numericEditorEnde2, false);
    }

    private void numericEditorEnde2_ValueChanged(object sender, EventArgs e)
    {
      minvalid(numericEditorStart2, numericEditorEnde2, true);
    }

    /// <summary>
    /// Rebuilds the chart so that it matches the panel's new size; an invalid schedule still leaves
    /// the old chart.
    /// </summary>
    private void ucPrioritaet_Resize(object sender, EventArgs e)
    {
      chart();
    }


    /// <summary>
    /// Releases the designer container along with the base control.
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
    /// Builds the layout and wires the handlers. The time editors spin in 15-minute steps, and the
    /// four percentage editors are limited to 0–100 with designer defaults that are set while
    /// InInit is still true.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
      this.panelChart = new System.Windows.Forms.Panel();
      this.labelEinheitVerbraucherlast = new System.Windows.Forms.Label();
      this.labelStoppEinheitBatterie = new System.Windows.Forms.Label();
      this.labelStartEinheitBatterie = new System.Windows.Forms.Label();
      this.label1_2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.labelStartWert = new System.Windows.Forms.Label();
      this.labelStoppWert = new System.Windows.Forms.Label();
      this.numericEditorStart = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.numericEditorStart2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.numericEditorEnde2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.numericEditorEnde = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.alsavexGroupBoxEinstellungen = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.tableLayoutPanelEinstellungen = new System.Windows.Forms.TableLayoutPanel();
      this.alsavexGroupBoxEinheitVerbraucherlast = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.tableLayoutPanelZeit2 = new System.Windows.Forms.TableLayoutPanel();
      this.labelEinheitStopp2 = new System.Windows.Forms.Label();
      this.maskedEdit2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.labelEinheitStart2 = new System.Windows.Forms.Label();
      this.labelStartZeitVerbraucherlast = new System.Windows.Forms.Label();
      this.alsavexGroupBoxEinheitBatterie = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.tableLayoutPanelZeit1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelStartZeitBatterie = new System.Windows.Forms.Label();
      this.maskedEdit1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.labelEinheitStart1 = new System.Windows.Forms.Label();
      this.labelEinheitStopp1 = new System.Windows.Forms.Label();
      this.alsavexGroupBoxVerbraucherlast = new QuareTix.Common.Forms.AlsavexGroupBox();
      this.checkBoxEinschalten = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.tableLayoutPanelVerbraucherlast = new System.Windows.Forms.TableLayoutPanel();
      this.labelStartSchwelleBatterie = new System.Windows.Forms.Label();
      this.labelEinheitStoppVerbraucherlast = new System.Windows.Forms.Label();
      this.labelStoppSchwelleBatterie = new System.Windows.Forms.Label();
      this.labelEinheitStartVerbraucherlast = new System.Windows.Forms.Label();
      this.numericEditorStartVerbraucherlast = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.numericEditorStopVerbraucherlast = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStart2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorEnde2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorEnde)).BeginInit();
      this.tableLayoutPanelMain.SuspendLayout();
      this.alsavexGroupBoxEinstellungen.SuspendLayout();
      this.tableLayoutPanelEinstellungen.SuspendLayout();
      this.alsavexGroupBoxEinheitVerbraucherlast.SuspendLayout();
      this.tableLayoutPanelZeit2.SuspendLayout();
      this.alsavexGroupBoxEinheitBatterie.SuspendLayout();
      this.tableLayoutPanelZeit1.SuspendLayout();
      this.alsavexGroupBoxVerbraucherlast.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxEinschalten)).BeginInit();
      this.tableLayoutPanelVerbraucherlast.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStartVerbraucherlast)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStopVerbraucherlast)).BeginInit();
      this.SuspendLayout();
      // 
      // panelChart
      // 
      this.panelChart.AutoSize = true;
      this.tableLayoutPanelEinstellungen.SetColumnSpan(this.panelChart, 3);
      this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelChart.Location = new System.Drawing.Point(13, 13);
      this.panelChart.Name = "panelChart";
      this.panelChart.Size = new System.Drawing.Size(450, 127);
      this.panelChart.TabIndex = 6;
      // 
      // labelEinheitVerbraucherlast
      // 
      this.labelEinheitVerbraucherlast.AutoSize = true;
      this.labelEinheitVerbraucherlast.BackColor = System.Drawing.Color.Transparent;
      this.labelEinheitVerbraucherlast.Location = new System.Drawing.Point(26, 56);
      this.labelEinheitVerbraucherlast.Name = "labelEinheitVerbraucherlast";
      this.labelEinheitVerbraucherlast.Size = new System.Drawing.Size(46, 13);
      this.labelEinheitVerbraucherlast.TabIndex = 2;
      this.labelEinheitVerbraucherlast.Text = "";
      // 
      // labelStoppEinheitBatterie
      // 
      this.labelStoppEinheitBatterie.AutoSize = true;
      this.labelStoppEinheitBatterie.BackColor = System.Drawing.Color.Transparent;
      this.labelStoppEinheitBatterie.Location = new System.Drawing.Point(436, 56);
      this.labelStoppEinheitBatterie.Name = "labelStoppEinheitBatterie";
      this.labelStoppEinheitBatterie.Size = new System.Drawing.Size(46, 13);
      this.labelStoppEinheitBatterie.TabIndex = 1;
      this.labelStoppEinheitBatterie.Text = "";
      // 
      // labelStartEinheitBatterie
      // 
      this.labelStartEinheitBatterie.AutoSize = true;
      this.labelStartEinheitBatterie.BackColor = System.Drawing.Color.Transparent;
      this.labelStartEinheitBatterie.Location = new System.Drawing.Point(225, 33);
      this.labelStartEinheitBatterie.Name = "labelStartEinheitBatterie";
      this.labelStartEinheitBatterie.Size = new System.Drawing.Size(46, 13);
      this.labelStartEinheitBatterie.TabIndex = 0;
      this.labelStartEinheitBatterie.Text = "";
      // 
      // label1_2
      // 
      this.label1_2.AutoSize = true;
      this.label1_2.BackColor = System.Drawing.Color.White;
      this.label1_2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1_2.Location = new System.Drawing.Point(13, 43);
      this.label1_2.Margin = new System.Windows.Forms.Padding(3);
      this.label1_2.Name = "label1_2";
      this.label1_2.Size = new System.Drawing.Size(88, 24);
      this.label1_2.TabIndex = 9;
      this.label1_2.Text = "";
      this.label1_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Location = new System.Drawing.Point(13, 43);
      this.label1.Margin = new System.Windows.Forms.Padding(3);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(88, 24);
      this.label1.TabIndex = 8;
      this.label1.Text = "";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelStartWert
      // 
      this.labelStartWert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelStartWert.AutoSize = true;
      this.labelStartWert.BackColor = System.Drawing.Color.White;
      this.labelStartWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelStartWert.Location = new System.Drawing.Point(13, 73);
      this.labelStartWert.Margin = new System.Windows.Forms.Padding(3);
      this.labelStartWert.Name = "labelStartWert";
      this.labelStartWert.Size = new System.Drawing.Size(88, 24);
      this.labelStartWert.TabIndex = 10;
      this.labelStartWert.Text = "";
      this.labelStartWert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelStoppWert
      // 
      this.labelStoppWert.AutoSize = true;
      this.labelStoppWert.BackColor = System.Drawing.Color.White;
      this.labelStoppWert.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelStoppWert.Location = new System.Drawing.Point(13, 73);
      this.labelStoppWert.Margin = new System.Windows.Forms.Padding(3);
      this.labelStoppWert.Name = "labelStoppWert";
      this.labelStoppWert.Size = new System.Drawing.Size(88, 24);
      this.labelStoppWert.TabIndex = 11;
      this.labelStoppWert.Text = "";
      this.labelStoppWert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numericEditorStart
      // 
      this.numericEditorStart.AlwaysInEditMode = true;
      this.numericEditorStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorStart.Location = new System.Drawing.Point(107, 44);
      this.numericEditorStart.MaxValue = 100;
      this.numericEditorStart.MinValue = 0;
      this.numericEditorStart.Name = "numericEditorStart";
      this.numericEditorStart.PromptChar = ' ';
      this.numericEditorStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.numericEditorStart.Size = new System.Drawing.Size(41, 21);
      this.numericEditorStart.TabIndex = 2;
      this.numericEditorStart.Value = 45;
      this.numericEditorStart.ValueChanged += new System.EventHandler(this.numericEditorStart_ValueChanged);
      this.numericEditorStart.Validating += new System.ComponentModel.CancelEventHandler(this.numericEditorStart_Validating);
      // 
      // numericEditorStart2
      // 
      this.numericEditorStart2.AlwaysInEditMode = true;
      this.numericEditorStart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorStart2.Location = new System.Drawing.Point(107, 44);
      this.numericEditorStart2.MaxValue = 100;
      this.numericEditorStart2.MinValue = 0;
      this.numericEditorStart2.Name = "numericEditorStart2";
      this.numericEditorStart2.PromptChar = ' ';
      this.numericEditorStart2.Size = new System.Drawing.Size(41, 21);
      this.numericEditorStart2.TabIndex = 5;
      this.numericEditorStart2.Value = 20;
      this.numericEditorStart2.ValueChanged += new System.EventHandler(this.numericEditorStart2_ValueChanged);
      this.numericEditorStart2.Validating += new System.ComponentModel.CancelEventHandler(this.numericEditorStart2_Validating);
      // 
      // numericEditorEnde2
      // 
      this.numericEditorEnde2.AlwaysInEditMode = true;
      this.numericEditorEnde2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorEnde2.Location = new System.Drawing.Point(107, 74);
      this.numericEditorEnde2.MaxValue = 100;
      this.numericEditorEnde2.MinValue = 0;
      this.numericEditorEnde2.Name = "numericEditorEnde2";
      this.numericEditorEnde2.PromptChar = ' ';
      this.numericEditorEnde2.Size = new System.Drawing.Size(41, 21);
      this.numericEditorEnde2.TabIndex = 6;
      this.numericEditorEnde2.Value = 50;
      this.numericEditorEnde2.ValueChanged += new System.EventHandler(this.numericEditorEnde2_ValueChanged);
      this.numericEditorEnde2.Validating += new System.ComponentModel.CancelEventHandler(this.numericEditorEnde2_Validating);
      // 
      // numericEditorEnde
      // 
      this.numericEditorEnde.AlwaysInEditMode = true;
      this.numericEditorEnde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorEnde.Location = new System.Drawing.Point(107, 74);
      this.numericEditorEnde.MaxValue = 100;
      this.numericEditorEnde.MinValue = 0;
      this.numericEditorEnde.Name = "numericEditorEnde";
      this.numericEditorEnde.PromptChar = ' ';
      this.numericEditorEnde.Size = new System.Drawing.Size(41, 21);
      this.numericEditorEnde.TabIndex = 3;
      this.numericEditorEnde.Value = 75;
      this.numericEditorEnde.ValueChanged += new System.EventHandler(this.numericEditorEnde_ValueChanged);
      this.numericEditorEnde.Validating += new System.ComponentModel.CancelEventHandler(this.numericEditorEnde_Validating);
      // 
      // tableLayoutPanelMain
      // 
      this.tableLayoutPanelMain.AllowDrop = true;
      this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanelMain.ColumnCount = 5;
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tableLayoutPanelMain.Controls.Add(this.alsavexGroupBoxEinstellungen, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.alsavexGroupBoxVerbraucherlast, 4, 0);
      this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.RowCount = 1;
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.Size = new System.Drawing.Size(739, 321);
      this.tableLayoutPanelMain.TabIndex = 1;
      // 
      // alsavexGroupBoxEinstellungen
      // 
      this.tableLayoutPanelMain.SetColumnSpan(this.alsavexGroupBoxEinstellungen, 3);
      this.alsavexGroupBoxEinstellungen.Controls.Add(this.tableLayoutPanelEinstellungen);
      this.alsavexGroupBoxEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.alsavexGroupBoxEinstellungen.Location = new System.Drawing.Point(3, 3);
      this.alsavexGroupBoxEinstellungen.Name = "alsavexGroupBoxEinstellungen";
      this.alsavexGroupBoxEinstellungen.Size = new System.Drawing.Size(482, 315);
      this.alsavexGroupBoxEinstellungen.TabIndex = 11;
      this.alsavexGroupBoxEinstellungen.TabStop = false;
      this.alsavexGroupBoxEinstellungen.Text = "";
      // 
      // tableLayoutPanelEinstellungen
      // 
      this.tableLayoutPanelEinstellungen.AutoScroll = true;
      this.tableLayoutPanelEinstellungen.AutoScrollMinSize = new System.Drawing.Size(400, 280);
      this.tableLayoutPanelEinstellungen.ColumnCount = 5;
      this.tableLayoutPanelEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.Controls.Add(this.panelChart, 1, 1);
      this.tableLayoutPanelEinstellungen.Controls.Add(this.alsavexGroupBoxEinheitVerbraucherlast, 3, 3);
      this.tableLayoutPanelEinstellungen.Controls.Add(this.alsavexGroupBoxEinheitBatterie, 1, 3);
      this.tableLayoutPanelEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelEinstellungen.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanelEinstellungen.Name = "tableLayoutPanelEinstellungen";
      this.tableLayoutPanelEinstellungen.RowCount = 5;
      this.tableLayoutPanelEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEinstellungen.Size = new System.Drawing.Size(476, 296);
      this.tableLayoutPanelEinstellungen.TabIndex = 0;
      // 
      // alsavexGroupBoxEinheitVerbraucherlast
      // 
      this.alsavexGroupBoxEinheitVerbraucherlast.Controls.Add(this.tableLayoutPanelZeit2);
      this.alsavexGroupBoxEinheitVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.alsavexGroupBoxEinheitVerbraucherlast.Location = new System.Drawing.Point(246, 156);
      this.alsavexGroupBoxEinheitVerbraucherlast.Name = "alsavexGroupBoxEinheitVerbraucherlast";
      this.alsavexGroupBoxEinheitVerbraucherlast.Size = new System.Drawing.Size(217, 127);
      this.alsavexGroupBoxEinheitVerbraucherlast.TabIndex = 5;
      this.alsavexGroupBoxEinheitVerbraucherlast.TabStop = false;
      this.alsavexGroupBoxEinheitVerbraucherlast.Text = "";
      // 
      // tableLayoutPanelZeit2
      // 
      this.tableLayoutPanelZeit2.ColumnCount = 5;
      this.tableLayoutPanelZeit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelZeit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelZeit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelZeit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelZeit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
      this.tableLayoutPanelZeit2.Controls.Add(this.labelEinheitStopp2, 3, 3);
      this.tableLayoutPanelZeit2.Controls.Add(this.maskedEdit2, 2, 1);
      this.tableLayoutPanelZeit2.Controls.Add(this.labelEinheitStart2, 3, 2);
      this.tableLayoutPanelZeit2.Controls.Add(this.labelStartZeitVerbraucherlast, 1, 1);
      this.tableLayoutPanelZeit2.Controls.Add(this.numericEditorEnde2, 2, 3);
      this.tableLayoutPanelZeit2.Controls.Add(this.label1_2, 1, 2);
      this.tableLayoutPanelZeit2.Controls.Add(this.numericEditorStart2, 2, 2);
      this.tableLayoutPanelZeit2.Controls.Add(this.labelStoppWert, 1, 3);
      this.tableLayoutPanelZeit2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelZeit2.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanelZeit2.Name = "tableLayoutPanelZeit2";
      this.tableLayoutPanelZeit2.RowCount = 5;
      this.tableLayoutPanelZeit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelZeit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelZeit2.Size = new System.Drawing.Size(211, 108);
      this.tableLayoutPanelZeit2.TabIndex = 16;
      // 
      // labelEinheitStopp2
      // 
      this.labelEinheitStopp2.AutoSize = true;
      this.labelEinheitStopp2.BackColor = System.Drawing.Color.White;
      this.labelEinheitStopp2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStopp2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStopp2.Location = new System.Drawing.Point(154, 73);
      this.labelEinheitStopp2.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStopp2.Name = "labelEinheitStopp2";
      this.labelEinheitStopp2.Size = new System.Drawing.Size(41, 24);
      this.labelEinheitStopp2.TabIndex = 31;
      this.labelEinheitStopp2.Text = "";
      this.labelEinheitStopp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // maskedEdit2
      // 
      this.maskedEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanelZeit2.SetColumnSpan(this.maskedEdit2, 2);
      this.maskedEdit2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
      this.maskedEdit2.InputMask = "";
      this.maskedEdit2.Location = new System.Drawing.Point(107, 15);
      this.maskedEdit2.Name = "maskedEdit2";
      this.maskedEdit2.PromptChar = ' ';
      this.maskedEdit2.Size = new System.Drawing.Size(88, 20);
      this.maskedEdit2.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
      this.maskedEdit2.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
      dateTimeIncrement1.Minutes = 15;
      this.maskedEdit2.SpinIncrement = dateTimeIncrement1;
      this.maskedEdit2.TabIndex = 4;
      this.maskedEdit2.Text = ":";
      this.maskedEdit2.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.maskedEdit1_MaskValidationError);
      this.maskedEdit2.ValueChanged += new System.EventHandler(this.maskedEdit2_ValueChanged);
      this.maskedEdit2.Leave += new System.EventHandler(this.maskedEdit2_Leave);
      // 
      // labelEinheitStart2
      // 
      this.labelEinheitStart2.AutoSize = true;
      this.labelEinheitStart2.BackColor = System.Drawing.Color.White;
      this.labelEinheitStart2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStart2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStart2.Location = new System.Drawing.Point(154, 43);
      this.labelEinheitStart2.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStart2.Name = "labelEinheitStart2";
      this.labelEinheitStart2.Size = new System.Drawing.Size(41, 24);
      this.labelEinheitStart2.TabIndex = 14;
      this.labelEinheitStart2.Text = "";
      this.labelEinheitStart2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelStartZeitVerbraucherlast
      // 
      this.labelStartZeitVerbraucherlast.AutoSize = true;
      this.labelStartZeitVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelStartZeitVerbraucherlast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelStartZeitVerbraucherlast.Location = new System.Drawing.Point(13, 13);
      this.labelStartZeitVerbraucherlast.Margin = new System.Windows.Forms.Padding(3);
      this.labelStartZeitVerbraucherlast.Name = "labelStartZeitVerbraucherlast";
      this.labelStartZeitVerbraucherlast.Size = new System.Drawing.Size(88, 24);
      this.labelStartZeitVerbraucherlast.TabIndex = 32;
      this.labelStartZeitVerbraucherlast.Text = "";
      this.labelStartZeitVerbraucherlast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // alsavexGroupBoxEinheitBatterie
      // 
      this.alsavexGroupBoxEinheitBatterie.Controls.Add(this.tableLayoutPanelZeit1);
      this.alsavexGroupBoxEinheitBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
      this.alsavexGroupBoxEinheitBatterie.Location = new System.Drawing.Point(13, 156);
      this.alsavexGroupBoxEinheitBatterie.Name = "alsavexGroupBoxEinheitBatterie";
      this.alsavexGroupBoxEinheitBatterie.Size = new System.Drawing.Size(217, 127);
      this.alsavexGroupBoxEinheitBatterie.TabIndex = 4;
      this.alsavexGroupBoxEinheitBatterie.TabStop = false;
      this.alsavexGroupBoxEinheitBatterie.Text = "";
      // 
      // tableLayoutPanelZeit1
      // 
      this.tableLayoutPanelZeit1.ColumnCount = 5;
      this.tableLayoutPanelZeit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelZeit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelZeit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelZeit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelZeit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
      this.tableLayoutPanelZeit1.Controls.Add(this.labelStartZeitBatterie, 1, 1);
      this.tableLayoutPanelZeit1.Controls.Add(this.maskedEdit1, 2, 1);
      this.tableLayoutPanelZeit1.Controls.Add(this.numericEditorEnde, 2, 3);
      this.tableLayoutPanelZeit1.Controls.Add(this.numericEditorStart, 2, 2);
      this.tableLayoutPanelZeit1.Controls.Add(this.label1, 1, 2);
      this.tableLayoutPanelZeit1.Controls.Add(this.labelStartWert, 1, 3);
      this.tableLayoutPanelZeit1.Controls.Add(this.labelEinheitStart1, 3, 2);
      this.tableLayoutPanelZeit1.Controls.Add(this.labelEinheitStopp1, 3, 3);
      this.tableLayoutPanelZeit1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelZeit1.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanelZeit1.Name = "tableLayoutPanelZeit1";
      this.tableLayoutPanelZeit1.RowCount = 5;
      this.tableLayoutPanelZeit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelZeit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelZeit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelZeit1.Size = new System.Drawing.Size(211, 108);
      this.tableLayoutPanelZeit1.TabIndex = 15;
      // 
      // labelStartZeitBatterie
      // 
      this.labelStartZeitBatterie.AutoSize = true;
      this.labelStartZeitBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelStartZeitBatterie.Location = new System.Drawing.Point(13, 13);
      this.labelStartZeitBatterie.Margin = new System.Windows.Forms.Padding(3);
      this.labelStartZeitBatterie.Name = "labelStartZeitBatterie";
      this.labelStartZeitBatterie.Size = new System.Drawing.Size(88, 24);
      this.labelStartZeitBatterie.TabIndex = 14;
      this.labelStartZeitBatterie.Text = "";
      this.labelStartZeitBatterie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // maskedEdit1
      // 
      this.maskedEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanelZeit1.SetColumnSpan(this.maskedEdit1, 2);
      this.maskedEdit1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
      this.maskedEdit1.InputMask = "";
      this.maskedEdit1.Location = new System.Drawing.Point(107, 15);
      this.maskedEdit1.Name = "maskedEdit1";
      this.maskedEdit1.PromptChar = ' ';
      this.maskedEdit1.Size = new System.Drawing.Size(88, 20);
      this.maskedEdit1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
      this.maskedEdit1.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
      dateTimeIncrement2.Minutes = 15;
      this.maskedEdit1.SpinIncrement = dateTimeIncrement2;
      this.maskedEdit1.TabIndex = 1;
      this.maskedEdit1.Text = ":";
      this.maskedEdit1.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.maskedEdit1_MaskValidationError);
      this.maskedEdit1.ValueChanged += new System.EventHandler(this.maskedEdit1_ValueChanged);
      this.maskedEdit1.Leave += new System.EventHandler(this.maskedEdit1_Leave);
      // 
      // labelEinheitStart1
      // 
      this.labelEinheitStart1.AutoSize = true;
      this.labelEinheitStart1.BackColor = System.Drawing.Color.White;
      this.labelEinheitStart1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStart1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStart1.Location = new System.Drawing.Point(154, 43);
      this.labelEinheitStart1.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStart1.Name = "labelEinheitStart1";
      this.labelEinheitStart1.Size = new System.Drawing.Size(41, 24);
      this.labelEinheitStart1.TabIndex = 12;
      this.labelEinheitStart1.Text = "";
      this.labelEinheitStart1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelEinheitStopp1
      // 
      this.labelEinheitStopp1.AutoSize = true;
      this.labelEinheitStopp1.BackColor = System.Drawing.Color.White;
      this.labelEinheitStopp1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStopp1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStopp1.Location = new System.Drawing.Point(154, 73);
      this.labelEinheitStopp1.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStopp1.Name = "labelEinheitStopp1";
      this.labelEinheitStopp1.Size = new System.Drawing.Size(41, 24);
      this.labelEinheitStopp1.TabIndex = 13;
      this.labelEinheitStopp1.Text = "";
      this.labelEinheitStopp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // alsavexGroupBoxVerbraucherlast
      // 
      this.alsavexGroupBoxVerbraucherlast.Controls.Add(this.checkBoxEinschalten);
      this.alsavexGroupBoxVerbraucherlast.Controls.Add(this.tableLayoutPanelVerbraucherlast);
      this.alsavexGroupBoxVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.alsavexGroupBoxVerbraucherlast.Location = new System.Drawing.Point(501, 3);
      this.alsavexGroupBoxVerbraucherlast.Name = "alsavexGroupBoxVerbraucherlast";
      this.alsavexGroupBoxVerbraucherlast.Size = new System.Drawing.Size(235, 315);
      this.alsavexGroupBoxVerbraucherlast.TabIndex = 0;
      this.alsavexGroupBoxVerbraucherlast.TabStop = false;
      this.alsavexGroupBoxVerbraucherlast.Text = "";
      // 
      // checkBoxEinschalten
      // 
      this.checkBoxEinschalten.AutoSize = true;
      this.checkBoxEinschalten.Location = new System.Drawing.Point(10, 0);
      this.checkBoxEinschalten.Name = "checkBoxEinschalten";
      this.checkBoxEinschalten.Size = new System.Drawing.Size(180, 17);
      this.checkBoxEinschalten.TabIndex = 7;
      this.checkBoxEinschalten.Text = "";
      this.checkBoxEinschalten.CheckedChanged += new System.EventHandler(this.checkBoxEinschalten_CheckedChanged);
      // 
      // tableLayoutPanelVerbraucherlast
      // 
      this.tableLayoutPanelVerbraucherlast.ColumnCount = 5;
      this.tableLayoutPanelVerbraucherlast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelVerbraucherlast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelVerbraucherlast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelVerbraucherlast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanelVerbraucherlast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.labelStartSchwelleBatterie, 1, 1);
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.labelEinheitStoppVerbraucherlast, 3, 2);
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.labelStoppSchwelleBatterie, 1, 2);
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.labelEinheitStartVerbraucherlast, 3, 1);
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.numericEditorStartVerbraucherlast, 2, 1);
      this.tableLayoutPanelVerbraucherlast.Controls.Add(this.numericEditorStopVerbraucherlast, 2, 2);
      this.tableLayoutPanelVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelVerbraucherlast.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanelVerbraucherlast.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
      this.tableLayoutPanelVerbraucherlast.Name = "tableLayoutPanelVerbraucherlast";
      this.tableLayoutPanelVerbraucherlast.RowCount = 5;
      this.tableLayoutPanelVerbraucherlast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelVerbraucherlast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelVerbraucherlast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelVerbraucherlast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelVerbraucherlast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelVerbraucherlast.Size = new System.Drawing.Size(229, 296);
      this.tableLayoutPanelVerbraucherlast.TabIndex = 17;
      // 
      // labelStartSchwelleBatterie
      // 
      this.labelStartSchwelleBatterie.AutoSize = true;
      this.labelStartSchwelleBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelStartSchwelleBatterie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelStartSchwelleBatterie.Location = new System.Drawing.Point(13, 13);
      this.labelStartSchwelleBatterie.Margin = new System.Windows.Forms.Padding(3);
      this.labelStartSchwelleBatterie.Name = "labelStartSchwelleBatterie";
      this.labelStartSchwelleBatterie.Size = new System.Drawing.Size(98, 24);
      this.labelStartSchwelleBatterie.TabIndex = 26;
      this.labelStartSchwelleBatterie.Text = "";
      this.labelStartSchwelleBatterie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelEinheitStoppVerbraucherlast
      // 
      this.labelEinheitStoppVerbraucherlast.AutoSize = true;
      this.labelEinheitStoppVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStoppVerbraucherlast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStoppVerbraucherlast.Location = new System.Drawing.Point(169, 43);
      this.labelEinheitStoppVerbraucherlast.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStoppVerbraucherlast.Name = "labelEinheitStoppVerbraucherlast";
      this.labelEinheitStoppVerbraucherlast.Size = new System.Drawing.Size(46, 24);
      this.labelEinheitStoppVerbraucherlast.TabIndex = 29;
      this.labelEinheitStoppVerbraucherlast.Text = "";
      this.labelEinheitStoppVerbraucherlast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelStoppSchwelleBatterie
      // 
      this.labelStoppSchwelleBatterie.AutoSize = true;
      this.labelStoppSchwelleBatterie.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelStoppSchwelleBatterie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelStoppSchwelleBatterie.Location = new System.Drawing.Point(13, 43);
      this.labelStoppSchwelleBatterie.Margin = new System.Windows.Forms.Padding(3);
      this.labelStoppSchwelleBatterie.Name = "labelStoppSchwelleBatterie";
      this.labelStoppSchwelleBatterie.Size = new System.Drawing.Size(98, 24);
      this.labelStoppSchwelleBatterie.TabIndex = 27;
      this.labelStoppSchwelleBatterie.Text = "";
      this.labelStoppSchwelleBatterie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelEinheitStartVerbraucherlast
      // 
      this.labelEinheitStartVerbraucherlast.AutoSize = true;
      this.labelEinheitStartVerbraucherlast.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelEinheitStartVerbraucherlast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelEinheitStartVerbraucherlast.Location = new System.Drawing.Point(169, 13);
      this.labelEinheitStartVerbraucherlast.Margin = new System.Windows.Forms.Padding(3);
      this.labelEinheitStartVerbraucherlast.Name = "labelEinheitStartVerbraucherlast";
      this.labelEinheitStartVerbraucherlast.Size = new System.Drawing.Size(46, 24);
      this.labelEinheitStartVerbraucherlast.TabIndex = 28;
      this.labelEinheitStartVerbraucherlast.Text = "";
      this.labelEinheitStartVerbraucherlast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numericEditorStartVerbraucherlast
      // 
      this.numericEditorStartVerbraucherlast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorStartVerbraucherlast.Location = new System.Drawing.Point(117, 14);
      this.numericEditorStartVerbraucherlast.MaskInput = "";
      this.numericEditorStartVerbraucherlast.Name = "numericEditorStartVerbraucherlast";
      this.numericEditorStartVerbraucherlast.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.numericEditorStartVerbraucherlast.PromptChar = ' ';
      this.numericEditorStartVerbraucherlast.Size = new System.Drawing.Size(46, 21);
      this.numericEditorStartVerbraucherlast.TabIndex = 8;
      this.numericEditorStartVerbraucherlast.Validated += new System.EventHandler(this.numericEditorStartVerbraucherlast_Validated);
      // 
      // numericEditorStopVerbraucherlast
      // 
      this.numericEditorStopVerbraucherlast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.numericEditorStopVerbraucherlast.Location = new System.Drawing.Point(117, 44);
      this.numericEditorStopVerbraucherlast.MaskInput = "";
      this.numericEditorStopVerbraucherlast.Name = "numericEditorStopVerbraucherlast";
      this.numericEditorStopVerbraucherlast.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.numericEditorStopVerbraucherlast.PromptChar = ' ';
      this.numericEditorStopVerbraucherlast.Size = new System.Drawing.Size(46, 21);
      this.numericEditorStopVerbraucherlast.TabIndex = 9;
      this.numericEditorStopVerbraucherlast.Validated += new System.EventHandler(this.numericEditorStopVerbraucherlast_Validated);
      // 
      // ucPrioritaet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.Name = "ucPrioritaet";
      this.Size = new System.Drawing.Size(739, 321);
      this.Load += new System.EventHandler(this.ucPrioritaet_Load);
      this.Resize += new System.EventHandler(this.ucPrioritaet_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStart2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorEnde2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorEnde)).EndInit();
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.alsavexGroupBoxEinstellungen.ResumeLayout(false);
      this.tableLayoutPanelEinstellungen.ResumeLayout(false);
      this.tableLayoutPanelEinstellungen.PerformLayout();
      this.alsavexGroupBoxEinheitVerbraucherlast.ResumeLayout(false);
      this.tableLayoutPanelZeit2.ResumeLayout(false);
      this.tableLayoutPanelZeit2.PerformLayout();
      this.alsavexGroupBoxEinheitBatterie.ResumeLayout(false);
      this.tableLayoutPanelZeit1.ResumeLayout(false);
      this.tableLayoutPanelZeit1.PerformLayout();
      this.alsavexGroupBoxVerbraucherlast.ResumeLayout(false);
      this.alsavexGroupBoxVerbraucherlast.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxEinschalten)).EndInit();
      this.tableLayoutPanelVerbraucherlast.ResumeLayout(false);
      this.tableLayoutPanelVerbraucherlast.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStartVerbraucherlast)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditorStopVerbraucherlast)).EndInit();
      this.ResumeLayout(false);
    }

  }
}

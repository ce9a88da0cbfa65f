/*
 * Shows a fixed dialog for the battery protection settings of one cluster: three SOC stage values,
 * plus start and stop times for stages 1 and 2. The constructor binds the SOC editors to the
 * cluster's off-grid battery model. LoadData then fills every editor and caches the four times as
 * minutes since midnight in the m…Zeit fields. When a time editor loses focus,
 * UpdateTextBoxenAnzeigen refreshes that cache and RundeZeitAufSchrittWeite moves the edited time
 * onto a quarter hour, at least 15 minutes away from its partner time. OK writes the editors back
 * through UnloadData, while the two default buttons copy values between the editors and the ini
 * defaults.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.ProjectController;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public class FormBatterieschonbetrieb : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index into Clusters. The constructor and BtnOk_Click both use it, so loading and saving
        /// address the same cluster position.
        /// </summary>
        private readonly int mSelectedCluster;
        /// <summary>
        /// Zeit-Startwert Stufe1 in Minuten
        /// </summary>
        private int mStufe1ZeitStart;
        /// <summary>
        /// Zeit-Startwert Stufe2 in Minuten
        /// </summary>
        private int mStufe2ZeitStart;
        /// <summary>
        /// Zeit-Ende Stufe1 in Minuten
        /// </summary>
        private int mStufe1ZeitEnde;
        /// <summary>
        /// Zeit-Ende Stufe2 in Minuten
        /// </summary>
        private int mStufe2ZeitEnde;

        #region " Windows Form Designer generated code "

        public FormBatterieschonbetrieb(ClusterConfigurationModel clusterConfigurationModel, int SelectedCluster)
        {
            //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
            Init();

            GuiConfig.Instance.ConfigureControls(this);

            //Farbanpassung
            this.tlpBattery.BackColor = ProgramManagement.Gui.Colors.BackGround;
            this.tableLayoutPanel1.BackColor = ProgramManagement.Gui.Colors.BackGround;

            // This must be set before the next two lines, because both of them index Clusters with
            // it.
            this.mSelectedCluster = SelectedCluster;
            // Binds the SOC editors before LoadData runs, so LoadData's direct assignments to the
            // same editors come last.
            BindingStackpanelRenderTechnology(clusterConfigurationModel.Data.Clusters[this.mSelectedCluster]);
            LoadData(clusterConfigurationModel.Data.Clusters[this.mSelectedCluster].Data.BatteryInverterOffGridModel);
        }
        #endregion

        /// <summary>
        /// Sets every visible caption from the resource strings. Stage labels get the shared stage
        /// text plus a digit, for example "Stufe 1".
        /// </summary>
        private void Init()
        {
            this.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batterieschonbetrieb;
            this.AcceptButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            this.SaveStandardValuesButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AlsStandardSpeichern;
            this.RestoreButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AufStandardZuruecksetzen;
            this.CancelButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
            this.lblSOC.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SOC;
            this.lblBeginnzeit.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Startzeit;
            this.lblEndzeit.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stoppzeit;
            this.lblStufe1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + " 1";
            this.lblStufe2.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + " 2";
            this.lblStufe3.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + " 3";
        }

        /// <summary>
        /// Hooked to the MaskValidationError event of all four time editors. It asks the editor to
        /// revert an invalid entry instead of keeping it.
        /// </summary>
        private void DateRangeValidation(object c, MaskValidationErrorEventArgs e)
        {
            e.Revert = true;
        }

        /// <summary>
        /// F1 handler for the whole form; it opens the off-grid general help topic.
        /// </summary>
        private void FormBatterieschonbetrieb_HelpRequested(object sender, HelpEventArgs e)
        {
            var controller = new HelpController();
            controller.ShowHelp(HelpIDs.BatterySystemOffGrid_General);
        }

        /// <summary>
        /// Fills the three SOC editors and four time editors from the model. It then reads the
        /// times back out of the editors to seed the minute cache that the focus handlers depend
        /// on.
        /// </summary>
        private void LoadData(BatteryInverterOffGridModel data)
        {
            var modelData = data.Data;

            NumericUpDownStufe1.Value = (decimal)modelData.SocStufe1.Value;
            NumericUpDownStufe2.Value = (decimal)modelData.SocStufe2.Value;
            NumericUpDownStufe3.Value = (decimal)modelData.SocStufe3.Value;
            txtb_ZeitStufe1Start.Value = modelData.Time1Stufe1.Value;
            txtb_ZeitStufe1Ende.Value = modelData.Time2Stufe1.Value;
            txtb_ZeitStufe2Start.Value = modelData.Time1Stufe2.Value;
            txtb_ZeitStufe2Ende.Value = modelData.Time2Stufe2.Value;

            DateTime time1stufe1 = Convert.ToDateTime(txtb_ZeitStufe1Start.Value);
            DateTime time2stufe1 = Convert.ToDateTime(txtb_ZeitStufe1Ende.Value);
            DateTime time1stufe2 = Convert.ToDateTime(txtb_ZeitStufe2Start.Value);
            DateTime time2stufe2 = Convert.ToDateTime(txtb_ZeitStufe2Ende.Value);

            // For example, 22:30 gives 22 * 60 + 30 = 1350.
            mStufe1ZeitStart = time1stufe1.Hour * 60 + time1stufe1.Minute; //Uhrzeit in Minuten umgerechnet
            mStufe1ZeitEnde = time2stufe1.Hour * 60 + time2stufe1.Minute;
            mStufe2ZeitStart = time1stufe2.Hour * 60 + time1stufe2.Minute;
            mStufe2ZeitEnde = time2stufe2.Hour * 60 + time2stufe2.Minute;
        }

        /// <summary>
        /// Reverse of LoadData: times pass through ToInvariantTime and SOC values through ToInt
        /// before being stored. It writes only to the model passed in, so callers choose whether
        /// the target is the project or a scratch object.
        /// </summary>
        private void UnloadData(BatteryInverterOffGridModel model)
        {
            var modelData = model.Data;
            modelData.Time1Stufe1.Value = txtb_ZeitStufe1Start.Value.ToInvariantTime();
            modelData.Time2Stufe1.Value = txtb_ZeitStufe1Ende.Value.ToInvariantTime();
            modelData.Time1Stufe2.Value = txtb_ZeitStufe2Start.Value.ToInvariantTime();
            modelData.Time2Stufe2.Value = txtb_ZeitStufe2Ende.Value.ToInvariantTime();
            modelData.SocStufe1.Value = NumericUpDownStufe1.Value.ToInt();
            modelData.SocStufe2.Value = NumericUpDownStufe2.Value.ToInt();
            modelData.SocStufe3.Value = NumericUpDownStufe3.Value.ToInt();
        }

        /// <summary>
        /// Rounds Zeit up to the next quarter hour, then pulls it out of the 15-minute window
        /// around AlteZeit. With ceiling true (start times) it is placed 15 minutes before the
        /// partner; otherwise (end times) it is placed 15 minutes after. Returns "H:M" text.
        /// </summary>
        private string RundeZeitAufSchrittWeite(int Zeit, int AlteZeit, bool ceiling)
        {
            // Values from 1426 to 1439 skip rounding, because the next multiple of 15 would be
            // 1440, which is outside one day. Example: 607 climbs to 615, while 1430 stays 1430.
            if (Zeit <= 1425)  //Wenn Zeit<=23:45
            {
                while (Zeit % 15 != 0)     //Prüft, ob Zeit auf einer Viertelstunde liegt
                    Zeit++;                    //Erhöht auf nächsten aufgerundeten Wert
            }

            if (ceiling)
            {
                // The window is open at both ends, so a gap of exactly 15 minutes is accepted.
                // Example: start 600 with end 600 becomes 585 (9:45). Start 0 with end 0 becomes
                // (−15 + 1440) % 1440 = 1425 (23:45).
                if (Zeit > AlteZeit - 15 && Zeit < AlteZeit + 15)		//Wenn Zeit im Bereich 'alteZeit +-15min' liegt
                {
                    Zeit = (AlteZeit - 15 + 1440) % 1440;							//Dann wird sie in den näheren Bereich gehoben
                }
            }
            else if (AlteZeit > Zeit - 15 && AlteZeit < Zeit + 15)		//Wenn Zeit im Bereich 'alteZeit +-15min' liegt
            {
                // If the start is late in the day, this value wraps past midnight to the start of
                // the day.
                Zeit = (AlteZeit + 15) % 1440;							//Dann wird sie in den näheren Bereich gehoben
            }

            int stunden = Zeit / 60;
            int minuten = Zeit % 60;

            // Neither part is zero-padded, so 600 becomes "10:0" and 585 becomes "9:45".
            return stunden.ToString() + ":" + minuten.ToString();  //in string umgewandelt
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Writes into the cluster held by ProjectModel at the stored index, not into the model
            // object passed to the constructor. The button's DialogResult is OK.
            UnloadData(ProjectModel.ClusterConfigurationModel.Data.Clusters[this.mSelectedCluster].Data.BatteryInverterOffGridModel);
            this.Close();
        }

        private void SaveAsDefault_Click(object sender, EventArgs e)
        {
            // A fresh model serves as a carrier, so saving defaults leaves the project's cluster
            // data untouched.
            BatteryInverterOffGridModel tmpMem = new BatteryInverterOffGridModel();
            UnloadData(tmpMem);
            ProgramManagement.Ini.Batterieschonbetrieb.AssignFrom(tmpMem);
            ProgramManagement.Ini.Save();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Raises the form before opening help; the topic here is the on-grid general ID.
        /// </summary>
        private void Ico_Infosymbol_Click(object sender, System.EventArgs e)
        {
            this.BringToFront();
            var controller = new HelpController();
            controller.ShowHelp(HelpIDs.BatterySystemOnGrid_General);
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            // Loads the ini defaults into the editors only. The project model changes only when OK
            // is pressed afterwards.
            var tempMem = new BatteryInverterOffGridModel();
            ProgramManagement.Ini.Batterieschonbetrieb.CopyTo(tempMem);
            LoadData(tempMem);
        }

        /// <summary>
        /// Binds each SOC editor's Value to the matching SocStufe object's Value. Edits can
        /// therefore flow into that model through WinForms binding, separately from UnloadData.
        /// </summary>
        private void BindingStackpanelRenderTechnology(ClusterModel models)
        {
            NumericUpDownStufe1.DataBindings.Add("Value", models.Data.BatteryInverterOffGridModel.Data.SocStufe1, "Value");
            NumericUpDownStufe2.DataBindings.Add("Value", models.Data.BatteryInverterOffGridModel.Data.SocStufe2, "Value");
            NumericUpDownStufe3.DataBindings.Add("Value", models.Data.BatteryInverterOffGridModel.Data.SocStufe3, "Value");
        }

        /// <summary>
        /// Wired to Leave. The cache is refreshed first so that the rounding compares the freshly
        /// typed value against the current partner time.
        /// </summary>
        private void StufeStartZeit1_LostFocus(object sender, EventArgs e)
        {
            UpdateTextBoxenAnzeigen();
            txtb_ZeitStufe1Start.Value = RundeZeitAufSchrittWeite(mStufe1ZeitStart, mStufe1ZeitEnde, true);
        }

        private void StufeStartZeit2_LostFocus(object sender, EventArgs e)
        {
            UpdateTextBoxenAnzeigen();

            txtb_ZeitStufe2Start.Value = RundeZeitAufSchrittWeite(mStufe2ZeitStart, mStufe2ZeitEnde, true);
        }

        private void EndZeitStufe1_LostFocus(object sender, EventArgs e)
        {
            UpdateTextBoxenAnzeigen();

            // End times use ceiling false, so an end time too close to the start is pushed 15
            // minutes past the start.
            txtb_ZeitStufe1Ende.Value = RundeZeitAufSchrittWeite(mStufe1ZeitEnde, mStufe1ZeitStart, false);
        }

        private void EndZeitStufe2_LostFocus(object sender, EventArgs e)
        {
            UpdateTextBoxenAnzeigen();

            txtb_ZeitStufe2Ende.Value = RundeZeitAufSchrittWeite(mStufe2ZeitEnde, mStufe2ZeitStart, false);
        }

        /// <summary>
        /// Rebuilds the four-value minute cache from the editors. It first refills any empty editor
        /// from its last cached minutes, so the DateTime conversion below always receives a time.
        /// Example: a cleared start box with cached 450 is refilled with "7:30".
        /// </summary>
        private void UpdateTextBoxenAnzeigen()
        {
            if (txtb_ZeitStufe1Start.Value == DBNull.Value)  //Wenn letzte Eingabefelder leer waren & jetzt etwas eingeben wird
            {                                       //Gewährleisten, dass die .Value-Werte in den anderen Textboxen gleich dem Anzeigewert sind
                int hours = mStufe1ZeitStart / 60;
                int minutes = mStufe1ZeitStart % 60;
                txtb_ZeitStufe1Start.Value = hours.ToString() + ":" + minutes.ToString();                //Zeit als String aktualisieren
            }

            if (txtb_ZeitStufe1Ende.Value == DBNull.Value)  //Wenn letzte Eingabefelder leer waren & jetzt etwas eingeben wird
            {                                       //Gewährleisten, dass die .Value-Werte in den anderen Textboxen gleich dem Anzeigewert sind
                int hours = mStufe1ZeitEnde / 60;
                int minutes = mStufe1ZeitEnde % 60;
                txtb_ZeitStufe1Ende.Value = hours.ToString() + ":" + minutes.ToString();                //Zeit als String aktualisieren
            }

            if (txtb_ZeitStufe2Start.Value == DBNull.Value)  //Wenn letzte Eingabefelder leer waren & jetzt etwas eingeben wird
            {                                       //Gewährleisten, dass die .Value-Werte in den anderen Textboxen gleich dem Anzeigewert sind
                int hours = mStufe2ZeitStart / 60;
                int minutes = mStufe2ZeitStart % 60;
                txtb_ZeitStufe2Start.Value = hours.ToString() + ":" + minutes.ToString();                 //Zeit als String aktualisieren
            }

            if (txtb_ZeitStufe2Ende.Value == DBNull.Value)  //Wenn letzte Eingabefelder leer waren & jetzt etwas eingeben wird
            {                                       //Gewährleisten, dass die .Value-Werte in den anderen Textboxen gleich dem Anzeigewert sind
                int hours = mStufe2ZeitEnde / 60;
                int minutes = mStufe2ZeitEnde % 60;
                txtb_ZeitStufe2Ende.Value = hours.ToString() + ":" + minutes.ToString();                   //Zeit als String aktualisieren
            }

            // All four editors are reread, not only the one that lost focus, so the cache reflects
            // every current entry.
            DateTime time1stufe1 = Convert.ToDateTime(txtb_ZeitStufe1Start.Value);
            DateTime time2stufe1 = Convert.ToDateTime(txtb_ZeitStufe1Ende.Value);
            DateTime time1stufe2 = Convert.ToDateTime(txtb_ZeitStufe2Start.Value);
            DateTime time2stufe2 = Convert.ToDateTime(txtb_ZeitStufe2Ende.Value);

            mStufe1ZeitStart = time1stufe1.Hour * 60 + time1stufe1.Minute;
            mStufe1ZeitEnde = time2stufe1.Hour * 60 + time2stufe1.Minute;
            mStufe2ZeitStart = time1stufe2.Hour * 60 + time1stufe2.Minute;
            mStufe2ZeitEnde = time2stufe2.Hour * 60 + time2stufe2.Minute;
        }

        /// <summary>
        /// Hidden picker pair for stage 1; a start change keeps the end picker's minimum 15 minutes
        /// after the start.
        /// </summary>
        private void dateTimePickerStufe1Start_ValueChanged(object sender, EventArgs e)
        {
            dateTimePickerStufe1Ende.MinDate = dateTimePickerStufe1Start.Value.AddMinutes(15);
        }

        private void dateTimePickerStufe1Ende_ValueChanged(object sender, EventArgs e)
        {
            // Sets the start picker's maximum to 15 minutes below the start picker's own current
            // value. The stage 2 pickers have no such handlers.
            dateTimePickerStufe1Start.MaxDate = dateTimePickerStufe1Start.Value.AddMinutes(-15);
        }

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// Designer layout. The time editors use a time mask with a 15-minute interval and spin
        /// step, and their Leave events call the LostFocus handlers. Some Name strings differ from
        /// the field names, for example the stage 1 end editor is named "NumericUpDownStufe1".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BottonPanel = new System.Windows.Forms.Panel();
            this.Ico_Infosymbol = new System.Windows.Forms.Button();
            this.SaveStandardValuesButton = new System.Windows.Forms.Button();
            this.RestoreButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.AcceptButton = new System.Windows.Forms.Button();
            this.tlpBattery = new System.Windows.Forms.TableLayoutPanel();
            this.lblSOC = new System.Windows.Forms.Label();
            this.lblStufe3 = new System.Windows.Forms.Label();
            this.NumericUpDownStufe3 = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblStufe2 = new System.Windows.Forms.Label();
            this.lblStufe1 = new System.Windows.Forms.Label();
            this.NumericUpDownStufe2 = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.NumericUpDownStufe1 = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblEndzeit = new System.Windows.Forms.Label();
            this.txtb_ZeitStufe1Ende = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtb_ZeitStufe2Ende = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblBeginnzeit = new System.Windows.Forms.Label();
            this.txtb_ZeitStufe1Start = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtb_ZeitStufe2Start = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblVon = new System.Windows.Forms.Label();
            this.lblBis = new System.Windows.Forms.Label();
            this.lbl1Bis = new System.Windows.Forms.Label();
            this.dateTimePickerStufe1Start = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStufe2Start = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStufe1Ende = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStufe2Ende = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1.SuspendLayout();
            this.BottonPanel.SuspendLayout();
            this.tlpBattery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.BottonPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlpBattery, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(587, 245);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // BottonPanel
            // 
            this.BottonPanel.Controls.Add(this.Ico_Infosymbol);
            this.BottonPanel.Controls.Add(this.SaveStandardValuesButton);
            this.BottonPanel.Controls.Add(this.RestoreButton);
            this.BottonPanel.Controls.Add(this.CancelButton);
            this.BottonPanel.Controls.Add(this.AcceptButton);
            this.BottonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottonPanel.Location = new System.Drawing.Point(3, 212);
            this.BottonPanel.Name = "BottonPanel";
            this.BottonPanel.Size = new System.Drawing.Size(581, 30);
            this.BottonPanel.TabIndex = 2;
            // 
            // Ico_Infosymbol
            // 
            this.Ico_Infosymbol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Ico_Infosymbol.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Ico_Infosymbol.Image = Images.help;
            this.Ico_Infosymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ico_Infosymbol.Location = new System.Drawing.Point(376, 3);
            this.Ico_Infosymbol.Margin = new System.Windows.Forms.Padding(4);
            this.Ico_Infosymbol.Name = "Ico_Infosymbol";
            this.Ico_Infosymbol.Size = new System.Drawing.Size(30, 25);
            this.Ico_Infosymbol.TabIndex = 12;
            this.Ico_Infosymbol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ico_Infosymbol.UseVisualStyleBackColor = true;
            this.Ico_Infosymbol.Click += new System.EventHandler(this.Ico_Infosymbol_Click);
            // 
            // SaveStandardValuesButton
            // 
            this.SaveStandardValuesButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SaveStandardValuesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SaveStandardValuesButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SaveStandardValuesButton.Location = new System.Drawing.Point(160, 3);
            this.SaveStandardValuesButton.Name = "SaveStandardValuesButton";
            this.SaveStandardValuesButton.Size = new System.Drawing.Size(150, 25);
            this.SaveStandardValuesButton.TabIndex = 2;
            this.SaveStandardValuesButton.Text = "Als Standard speichern";
            this.SaveStandardValuesButton.UseVisualStyleBackColor = true;
            this.SaveStandardValuesButton.Click += new System.EventHandler(this.SaveAsDefault_Click);
            // 
            // RestoreButton
            // 
            this.RestoreButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RestoreButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RestoreButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RestoreButton.Location = new System.Drawing.Point(4, 3);
            this.RestoreButton.Name = "RestoreButton";
            this.RestoreButton.Size = new System.Drawing.Size(150, 25);
            this.RestoreButton.TabIndex = 1;
            this.RestoreButton.Text = "Aufstandardzurücksetzen";
            this.RestoreButton.UseVisualStyleBackColor = true;
            this.RestoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CancelButton.Location = new System.Drawing.Point(498, 4);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(80, 25);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Abbrechen";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // AcceptButton
            // 
            this.AcceptButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.AcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AcceptButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.AcceptButton.Location = new System.Drawing.Point(413, 4);
            this.AcceptButton.Name = "AcceptButton";
            this.AcceptButton.Size = new System.Drawing.Size(80, 25);
            this.AcceptButton.TabIndex = 3;
            this.AcceptButton.Text = "OK";
            this.AcceptButton.UseVisualStyleBackColor = true;
            this.AcceptButton.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // tlpBattery
            // 
            this.tlpBattery.ColumnCount = 8;
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpBattery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tlpBattery.Controls.Add(this.lblSOC, 2, 1);
            this.tlpBattery.Controls.Add(this.lblStufe3, 1, 4);
            this.tlpBattery.Controls.Add(this.NumericUpDownStufe3, 2, 4);
            this.tlpBattery.Controls.Add(this.lblStufe2, 1, 3);
            this.tlpBattery.Controls.Add(this.lblStufe1, 1, 2);
            this.tlpBattery.Controls.Add(this.NumericUpDownStufe2, 2, 3);
            this.tlpBattery.Controls.Add(this.NumericUpDownStufe1, 2, 2);
            this.tlpBattery.Controls.Add(this.lblEndzeit, 6, 1);
            this.tlpBattery.Controls.Add(this.txtb_ZeitStufe1Ende, 6, 2);
            this.tlpBattery.Controls.Add(this.txtb_ZeitStufe2Ende, 6, 3);
            this.tlpBattery.Controls.Add(this.lblBeginnzeit, 4, 1);
            this.tlpBattery.Controls.Add(this.txtb_ZeitStufe1Start, 4, 2);
            this.tlpBattery.Controls.Add(this.txtb_ZeitStufe2Start, 4, 3);
            this.tlpBattery.Controls.Add(this.lblVon, 3, 2);
            this.tlpBattery.Controls.Add(this.lblBis, 3, 3);
            this.tlpBattery.Controls.Add(this.lbl1Bis, 3, 4);
            this.tlpBattery.Controls.Add(this.dateTimePickerStufe1Start, 5, 2);
            this.tlpBattery.Controls.Add(this.dateTimePickerStufe2Start, 5, 3);
            this.tlpBattery.Controls.Add(this.dateTimePickerStufe1Ende, 7, 2);
            this.tlpBattery.Controls.Add(this.dateTimePickerStufe2Ende, 7, 3);
            this.tlpBattery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBattery.Location = new System.Drawing.Point(3, 3);
            this.tlpBattery.Name = "tlpBattery";
            this.tlpBattery.RowCount = 6;
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBattery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpBattery.Size = new System.Drawing.Size(581, 203);
            this.tlpBattery.TabIndex = 1;
            // 
            // lblSOC
            // 
            this.lblSOC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSOC.AutoSize = true;
            this.lblSOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSOC.Location = new System.Drawing.Point(139, 26);
            this.lblSOC.Name = "lblSOC";
            this.lblSOC.Size = new System.Drawing.Size(29, 13);
            this.lblSOC.TabIndex = 7;
            this.lblSOC.Text = "SOC";
            // 
            // lblStufe3
            // 
            this.lblStufe3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStufe3.AutoSize = true;
            this.lblStufe3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStufe3.Location = new System.Drawing.Point(13, 161);
            this.lblStufe3.Name = "lblStufe3";
            this.lblStufe3.Size = new System.Drawing.Size(41, 13);
            this.lblStufe3.TabIndex = 2;
            this.lblStufe3.Text = "Stufe 3";
            // 
            // NumericUpDownStufe3
            // 
            this.NumericUpDownStufe3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownStufe3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NumericUpDownStufe3.Location = new System.Drawing.Point(132, 159);
            this.NumericUpDownStufe3.Name = "nudZeitStufe3";
            this.NumericUpDownStufe3.Size = new System.Drawing.Size(49, 16);
            this.NumericUpDownStufe3.TabIndex = 7;
            // 
            // lblStufe2
            // 
            this.lblStufe2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStufe2.AutoSize = true;
            this.lblStufe2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStufe2.Location = new System.Drawing.Point(13, 116);
            this.lblStufe2.Name = "lblStufe2";
            this.lblStufe2.Size = new System.Drawing.Size(41, 13);
            this.lblStufe2.TabIndex = 1;
            this.lblStufe2.Text = "Stufe 2";
            // 
            // lblStufe1
            // 
            this.lblStufe1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStufe1.AutoSize = true;
            this.lblStufe1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStufe1.Location = new System.Drawing.Point(13, 71);
            this.lblStufe1.Name = "lblStufe1";
            this.lblStufe1.Size = new System.Drawing.Size(41, 13);
            this.lblStufe1.TabIndex = 0;
            this.lblStufe1.Text = "Stufe 1";
            // 
            // NumericUpDownStufe2
            // 
            this.NumericUpDownStufe2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownStufe2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NumericUpDownStufe2.Location = new System.Drawing.Point(132, 114);
            this.NumericUpDownStufe2.Name = "nudZeitStufe2";
            this.NumericUpDownStufe2.Size = new System.Drawing.Size(49, 16);
            this.NumericUpDownStufe2.TabIndex = 4;
            // 
            // NumericUpDownStufe1
            // 
            this.NumericUpDownStufe1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NumericUpDownStufe1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NumericUpDownStufe1.Location = new System.Drawing.Point(132, 69);
            this.NumericUpDownStufe1.Name = "nudZeitStufe1";
            this.NumericUpDownStufe1.Size = new System.Drawing.Size(49, 16);
            this.NumericUpDownStufe1.TabIndex = 1;
            // 
            // lblEndzeit
            // 
            this.lblEndzeit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEndzeit.AutoSize = true;
            this.lblEndzeit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndzeit.Location = new System.Drawing.Point(398, 26);
            this.lblEndzeit.Name = "lblEndzeit";
            this.lblEndzeit.Size = new System.Drawing.Size(51, 13);
            this.lblEndzeit.TabIndex = 11;
            this.lblEndzeit.Text = "Stoppzeit";
            // 
            // txtb_ZeitStufe1Ende
            // 
            this.txtb_ZeitStufe1Ende.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtb_ZeitStufe1Ende.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.txtb_ZeitStufe1Ende.InputMask = "MaskType=Time,Interval=15";
            this.txtb_ZeitStufe1Ende.Location = new System.Drawing.Point(397, 67);
            this.txtb_ZeitStufe1Ende.Name = "NumericUpDownStufe1";
            this.txtb_ZeitStufe1Ende.PromptChar = ' ';
            this.txtb_ZeitStufe1Ende.Size = new System.Drawing.Size(53, 20);
            this.txtb_ZeitStufe1Ende.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.txtb_ZeitStufe1Ende.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            dateTimeIncrement1.Minutes = 15;
            this.txtb_ZeitStufe1Ende.SpinIncrement = dateTimeIncrement1;
            this.txtb_ZeitStufe1Ende.TabIndex = 3;
            this.txtb_ZeitStufe1Ende.Text = ":";
            this.txtb_ZeitStufe1Ende.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.DateRangeValidation);
            this.txtb_ZeitStufe1Ende.Leave += new System.EventHandler(this.EndZeitStufe1_LostFocus);
            // 
            // txtb_ZeitStufe2Ende
            // 
            this.txtb_ZeitStufe2Ende.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtb_ZeitStufe2Ende.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.txtb_ZeitStufe2Ende.InputMask = "MaskType=Time,Interval=15";
            this.txtb_ZeitStufe2Ende.Location = new System.Drawing.Point(397, 112);
            this.txtb_ZeitStufe2Ende.Name = "NumericUpDownStufe2";
            this.txtb_ZeitStufe2Ende.PromptChar = ' ';
            this.txtb_ZeitStufe2Ende.Size = new System.Drawing.Size(53, 20);
            this.txtb_ZeitStufe2Ende.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.txtb_ZeitStufe2Ende.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            dateTimeIncrement2.Minutes = 15;
            this.txtb_ZeitStufe2Ende.SpinIncrement = dateTimeIncrement2;
            this.txtb_ZeitStufe2Ende.TabIndex = 6;
            this.txtb_ZeitStufe2Ende.Text = ":";
            this.txtb_ZeitStufe2Ende.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.DateRangeValidation);
            this.txtb_ZeitStufe2Ende.Leave += new System.EventHandler(this.EndZeitStufe2_LostFocus);
            // 
            // lblBeginnzeit
            // 
            this.lblBeginnzeit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblBeginnzeit.AutoSize = true;
            this.lblBeginnzeit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBeginnzeit.Location = new System.Drawing.Point(261, 26);
            this.lblBeginnzeit.Name = "lblBeginnzeit";
            this.lblBeginnzeit.Size = new System.Drawing.Size(45, 13);
            this.lblBeginnzeit.TabIndex = 10;
            this.lblBeginnzeit.Text = "Startzeit";
            // 
            // txtb_ZeitStufe1Start
            // 
            this.txtb_ZeitStufe1Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtb_ZeitStufe1Start.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.txtb_ZeitStufe1Start.InputMask = "MaskType=Time,Interval=15";
            this.txtb_ZeitStufe1Start.Location = new System.Drawing.Point(257, 67);
            this.txtb_ZeitStufe1Start.Name = "txtb_ZeitStufe1Start";
            this.txtb_ZeitStufe1Start.PromptChar = ' ';
            this.txtb_ZeitStufe1Start.Size = new System.Drawing.Size(53, 20);
            this.txtb_ZeitStufe1Start.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.txtb_ZeitStufe1Start.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            dateTimeIncrement3.Minutes = 15;
            this.txtb_ZeitStufe1Start.SpinIncrement = dateTimeIncrement3;
            this.txtb_ZeitStufe1Start.TabIndex = 2;
            this.txtb_ZeitStufe1Start.Text = ":";
            this.txtb_ZeitStufe1Start.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.DateRangeValidation);
            this.txtb_ZeitStufe1Start.Leave += new System.EventHandler(this.StufeStartZeit1_LostFocus);
            // 
            // txtb_ZeitStufe2Start
            // 
            this.txtb_ZeitStufe2Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtb_ZeitStufe2Start.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.txtb_ZeitStufe2Start.InputMask = "MaskType=Time,Interval=15";
            this.txtb_ZeitStufe2Start.Location = new System.Drawing.Point(257, 112);
            this.txtb_ZeitStufe2Start.Name = "txtb_ZeitStufe2Start";
            this.txtb_ZeitStufe2Start.PromptChar = ' ';
            this.txtb_ZeitStufe2Start.Size = new System.Drawing.Size(53, 20);
            this.txtb_ZeitStufe2Start.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.txtb_ZeitStufe2Start.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            dateTimeIncrement4.Minutes = 15;
            this.txtb_ZeitStufe2Start.SpinIncrement = dateTimeIncrement4;
            this.txtb_ZeitStufe2Start.TabIndex = 5;
            this.txtb_ZeitStufe2Start.Text = ":";
            this.txtb_ZeitStufe2Start.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.DateRangeValidation);
            this.txtb_ZeitStufe2Start.Leave += new System.EventHandler(this.StufeStartZeit2_LostFocus);
            // 
            // lblVon
            // 
            this.lblVon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVon.AutoSize = true;
            this.lblVon.Location = new System.Drawing.Point(187, 71);
            this.lblVon.Name = "lblVon";
            this.lblVon.Size = new System.Drawing.Size(15, 13);
            this.lblVon.TabIndex = 23;
            this.lblVon.Text = "bis";
            // 
            // lblBis
            // 
            this.lblBis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBis.AutoSize = true;
            this.lblBis.Location = new System.Drawing.Point(187, 116);
            this.lblBis.Name = "lblBis";
            this.lblBis.Size = new System.Drawing.Size(15, 13);
            this.lblBis.TabIndex = 24;
            this.lblBis.Text = "bis";
            // 
            // lbl1Bis
            // 
            this.lbl1Bis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl1Bis.AutoSize = true;
            this.lbl1Bis.Location = new System.Drawing.Point(187, 161);
            this.lbl1Bis.Name = "lbl1Bis";
            this.lbl1Bis.Size = new System.Drawing.Size(15, 13);
            this.lbl1Bis.TabIndex = 25;
            this.lbl1Bis.Text = "bis";
            // 
            // dateTimePickerStufe1Start
            // 
            this.dateTimePickerStufe1Start.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerStufe1Start.CustomFormat = "HH:mm";
            this.dateTimePickerStufe1Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStufe1Start.Location = new System.Drawing.Point(327, 67);
            this.dateTimePickerStufe1Start.Name = "dateTimePickerStufe1Start";
            this.dateTimePickerStufe1Start.ShowUpDown = true;
            this.dateTimePickerStufe1Start.Size = new System.Drawing.Size(54, 20);
            this.dateTimePickerStufe1Start.TabIndex = 26;
            this.dateTimePickerStufe1Start.Visible = false;
            this.dateTimePickerStufe1Start.ValueChanged += new System.EventHandler(this.dateTimePickerStufe1Start_ValueChanged);
            // 
            // dateTimePickerStufe2Start
            // 
            this.dateTimePickerStufe2Start.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerStufe2Start.CustomFormat = "HH:mm";
            this.dateTimePickerStufe2Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStufe2Start.Location = new System.Drawing.Point(327, 112);
            this.dateTimePickerStufe2Start.Name = "dateTimePickerStufe2Start";
            this.dateTimePickerStufe2Start.ShowUpDown = true;
            this.dateTimePickerStufe2Start.Size = new System.Drawing.Size(54, 20);
            this.dateTimePickerStufe2Start.TabIndex = 26;
            this.dateTimePickerStufe2Start.Visible = false;
            // 
            // dateTimePickerStufe1Ende
            // 
            this.dateTimePickerStufe1Ende.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerStufe1Ende.CustomFormat = "HH:mm";
            this.dateTimePickerStufe1Ende.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStufe1Ende.Location = new System.Drawing.Point(467, 67);
            this.dateTimePickerStufe1Ende.Name = "dateTimePickerStufe1Ende";
            this.dateTimePickerStufe1Ende.ShowUpDown = true;
            this.dateTimePickerStufe1Ende.Size = new System.Drawing.Size(54, 20);
            this.dateTimePickerStufe1Ende.TabIndex = 26;
            this.dateTimePickerStufe1Ende.Visible = false;
            this.dateTimePickerStufe1Ende.ValueChanged += new System.EventHandler(this.dateTimePickerStufe1Ende_ValueChanged);
            // 
            // dateTimePickerStufe2Ende
            // 
            this.dateTimePickerStufe2Ende.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerStufe2Ende.CustomFormat = "HH:mm";
            this.dateTimePickerStufe2Ende.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStufe2Ende.Location = new System.Drawing.Point(467, 112);
            this.dateTimePickerStufe2Ende.Name = "dateTimePickerStufe2Ende";
            this.dateTimePickerStufe2Ende.ShowUpDown = true;
            this.dateTimePickerStufe2Ende.Size = new System.Drawing.Size(54, 20);
            this.dateTimePickerStufe2Ende.TabIndex = 26;
            this.dateTimePickerStufe2Ende.Visible = false;
            // 
            // FormBatterieschonbetrieb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(587, 245);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatterieschonbetrieb";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batterieschonbetrieb";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormBatterieschonbetrieb_HelpRequested);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.BottonPanel.ResumeLayout(false);
            this.tlpBattery.ResumeLayout(false);
            this.tlpBattery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownStufe1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel BottonPanel;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button AcceptButton;
        private System.Windows.Forms.TableLayoutPanel tlpBattery;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtb_ZeitStufe2Ende;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtb_ZeitStufe1Ende;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtb_ZeitStufe2Start;
        private System.Windows.Forms.Label lblEndzeit;
        private System.Windows.Forms.Label lblSOC;
        private System.Windows.Forms.Label lblStufe3;
        private AlsavexNumericEditor NumericUpDownStufe3;
        private System.Windows.Forms.Label lblStufe2;
        private System.Windows.Forms.Label lblBeginnzeit;
        private System.Windows.Forms.Label lblStufe1;
        private AlsavexNumericEditor NumericUpDownStufe2;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtb_ZeitStufe1Start;
        private AlsavexNumericEditor NumericUpDownStufe1;
        private System.Windows.Forms.Button SaveStandardValuesButton;
        private System.Windows.Forms.Button RestoreButton;
        private System.Windows.Forms.Label lblVon;
        private System.Windows.Forms.Label lblBis;
        private System.Windows.Forms.Label lbl1Bis;
        private System.Windows.Forms.Button Ico_Infosymbol;
        /// <summary>
        /// These four pickers are created with Visible set to false. Only the stage 1 pair has
        /// ValueChanged handlers.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerStufe1Start;
        private System.Windows.Forms.DateTimePicker dateTimePickerStufe2Start;
        private System.Windows.Forms.DateTimePicker dateTimePickerStufe1Ende;
        private System.Windows.Forms.DateTimePicker dateTimePickerStufe2Ende;
    }
}

/*
 * Shows a dialog for editing a SocSwitchModel on a private working copy, so the caller's object
 * stays unchanged until OK. LoadModel copies nine data fields into a fresh model and hosts a
 * ucPrioritaet editor bound to that copy. OK writes the copy back into the caller's instance
 * through CopyModelTo. Save-as-default writes the copy to ProgramManagement.Ini.Prio and saves it,
 * and Reset reloads the editor from there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.PV.Main.ProgramConfiguration;
using Button = System.Windows.Forms.Button;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormLastabwurf : Form
    {
        /// <summary>
        /// Working copy that the hosted editor changes; LoadModel replaces it with a new instance
        /// each time.
        /// </summary>
        private SocSwitchModel model;

        /// <summary>
        /// The caller's instance, written only by btnOK_Click.
        /// </summary>
        private SocSwitchModel modelBak;

        private IContainer components;


        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel2;

        private Button button1;


        private Button button2;

        private Panel panel4;

        private TableLayoutPanel tableLayoutPanel2;


        private Button btnReset;

        private Button btnSaveAsDefault;

        private Button btnHelp;

        public FormLastabwurf(SocSwitchModel socSwitchModelModel)
        {
            InitializeComponent();
            LocalizeTexts();
            // This runs before LoadModel creates the editor, so LoadModel configures that control
            // itself.
            GuiConfig.Instance.ConfigureControls(this);
            modelBak = socSwitchModelModel;
            LoadModel(socSwitchModelModel);
            // Assigned after ConfigureControls, so these colors take effect whatever that call
            // set.
            panel4.BackColor = ProgramManagement.Gui.Colors.BackGround;
            tableLayoutPanel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
        }

        private void LocalizeTexts()
        {
            button2.Text = Resources.RS_OK;
            btnSaveAsDefault.Text = Resources.RS_AlsStandardSpeichern;
            button1.Text = Resources.RS_Abbrechen;
            btnReset.Text = Resources.RS_AufStandardZuruecksetzen;
        }

        private void FormLastabwurf_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new HelpController().ShowHelp(HelpIDs.ConsumptionLoadShedding);
        }

        private void LoadModel(SocSwitchModel source)
        {
            // Removes the previous editor so that a reset replaces it instead of adding a second
            // one.
            panel4.Controls.Clear();
            model = new SocSwitchModel();
            model.Data.Time1.Value = source.Data.Time1.Value;
            model.Data.Time2.Value = source.Data.Time2.Value;
            model.Data.SOC1.Value = source.Data.SOC1.Value;
            model.Data.SOC2.Value = source.Data.SOC2.Value;
            model.Data.SOC3.Value = source.Data.SOC3.Value;
            model.Data.SOC4.Value = source.Data.SOC4.Value;
            model.Data.LastStart.Value = source.Data.LastStart.Value;
            model.Data.StartLastschwelle.Value = source.Data.StartLastschwelle.Value;
            model.Data.StoppLastschwelle.Value = source.Data.StoppLastschwelle.Value;
            // The editor is bound to the fresh copy, so a reset also leaves edits made before it
            // on the old, discarded model.
            ucPrioritaet value = new ucPrioritaet(model, Resources.RS_LadezustandsabhaengigerLastabwurf, false)
            {
                Dock = DockStyle.Fill
            };
            panel4.Controls.Add(value);
            GuiConfig.Instance.ConfigureControls(value);
        }

        /// <summary>
        /// Copies the same nine fields as LoadModel; a field added to one of them must also be
        /// added to the other.
        /// </summary>
        private void CopyModelTo(SocSwitchModel target)
        {
            SocSwitchModelData data = target.Data;
            data.Time1.Value = model.Data.Time1.Value;
            data.Time2.Value = model.Data.Time2.Value;
            data.SOC1.Value = model.Data.SOC1.Value;
            data.SOC2.Value = model.Data.SOC2.Value;
            data.SOC3.Value = model.Data.SOC3.Value;
            data.SOC4.Value = model.Data.SOC4.Value;
            data.LastStart.Value = model.Data.LastStart.Value;
            data.StartLastschwelle.Value = model.Data.StartLastschwelle.Value;
            data.StoppLastschwelle.Value = model.Data.StoppLastschwelle.Value;
        }

        /// <summary>
        /// Stores the current edits as defaults without closing the dialog or touching modelBak.
        /// </summary>
        private void btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            SocSwitchModel socSwitchModel = new SocSwitchModel();
            CopyModelTo(socSwitchModel);
            ProgramManagement.Ini.Prio.AssignFrom(socSwitchModel);
            ProgramManagement.Ini.Save();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            BringToFront();
            new HelpController().ShowHelp(HelpIDs.ConsumptionLoadShedding);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Replaces the working copy with the stored defaults; the caller sees them only if OK
            // follows.
            SocSwitchModel socSwitchModel = new SocSwitchModel();
            ProgramManagement.Ini.Prio.CopyTo(socSwitchModel);
            LoadModel(socSwitchModel);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves modelBak untouched, so all edits, including a reset, are discarded.
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Writes into the caller's existing object, so every reference the caller holds sees
            // the new values.
            CopyModelTo(modelBak);
            Close();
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
        /// An outer table stacks the editor area above a 36-pixel button row. An inner 3×3 table
        /// puts a 10-pixel margin around panel4, which hosts the editor. button2 returns
        /// DialogResult.OK and button1 returns DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            btnHelp = new System.Windows.Forms.Button();
            btnSaveAsDefault = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel4 = new System.Windows.Forms.Panel();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36f));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new System.Drawing.Size(579, 429);
            tableLayoutPanel1.TabIndex = 1;
            panel2.Controls.Add(btnHelp);
            panel2.Controls.Add(btnSaveAsDefault);
            panel2.Controls.Add(btnReset);
            panel2.Controls.Add(button1);
            panel2.Controls.Add(button2);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 396);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(573, 30);
            panel2.TabIndex = 1;
            btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnHelp.Image = Images.help;
            btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnHelp.Location = new System.Drawing.Point(368, 2);
            btnHelp.Margin = new System.Windows.Forms.Padding(4);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(30, 25);
            btnHelp.TabIndex = 2;
            btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new System.EventHandler(btnHelp_Click);
            btnSaveAsDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnSaveAsDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnSaveAsDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSaveAsDefault.Location = new System.Drawing.Point(159, 2);
            btnSaveAsDefault.Name = "btnLoadBackup";
            btnSaveAsDefault.Size = new System.Drawing.Size(150, 25);
            btnSaveAsDefault.TabIndex = 1;
            btnSaveAsDefault.Text = "Als Standard speichern";
            btnSaveAsDefault.UseVisualStyleBackColor = true;
            btnSaveAsDefault.Click += new System.EventHandler(btnSaveAsDefault_Click);
            btnReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnReset.Location = new System.Drawing.Point(3, 2);
            btnReset.Name = "btnZurücksetzen";
            btnReset.Size = new System.Drawing.Size(150, 25);
            btnReset.TabIndex = 0;
            btnReset.Text = "Auf Standard zurücksetzen";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            button1.Location = new System.Drawing.Point(490, 2);
            button1.Name = "reset";
            button1.Size = new System.Drawing.Size(80, 25);
            button1.TabIndex = 4;
            button1.Text = "Abbrechen";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(btnCancel_Click);
            button2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            button2.Location = new System.Drawing.Point(404, 2);
            button2.Name = "btnOK";
            button2.Size = new System.Drawing.Size(80, 25);
            button2.TabIndex = 3;
            button2.Text = "OK";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(btnOK_Click);
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
            tableLayoutPanel2.Controls.Add(panel4, 1, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
            tableLayoutPanel2.Size = new System.Drawing.Size(573, 387);
            tableLayoutPanel2.TabIndex = 0;
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(13, 13);
            panel4.Name = "panelMain";
            panel4.Size = new System.Drawing.Size(547, 361);
            panel4.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(579, 429);
            base.Controls.Add(tableLayoutPanel1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormLastabwurf";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            base.Text = "Ladezustandsabhängiger Lastabwurf";
            base.HelpRequested += new System.Windows.Forms.HelpEventHandler(FormLastabwurf_HelpRequested);
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

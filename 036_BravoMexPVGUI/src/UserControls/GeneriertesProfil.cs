/*
 * Edits a generated consumption profile: its name, three option flags and one profile curve per
 * tab. LoadProfil copies a ConsumptionGeneratedViewModelItem into the controls and rebuilds the
 * tabs from its flags. The check box handlers write each change straight back into that same
 * object and call LoadProfil again. While a load is running, _isLoadingProfile stops the Checked
 * assignments inside it from starting a nested reload. The name editor also turns on the OK button
 * handed in through SetOkButton, so that button must be set before any name change is raised.
 */
namespace BravoMex.PV.GUI.UserControls
{
    using QuareTix.Common.Forms;
    using QuareTix.PV.Main.Consumption;
    using BravoMex.Infrastructure.Resources.Properties;

    using BravoMex.PV.GUI.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GeneriertesProfil : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Belongs to the host, not to this control; uteName_ValueChanged enables it only while the
        /// profile name is non-empty.
        /// </summary>
        private Button btnOk;
        /// <summary>
        /// Read by AddTab for each new tab, so tabs already shown keep their old state until the
        /// next LoadProfil.
        /// </summary>
        public bool IsDisabled;
        /// <summary>
        /// True only inside LoadProfil; the CheckedChanged handlers check it so that setting
        /// Checked during a load does not call LoadProfil again.
        /// </summary>
        private bool _isLoadingProfile;
        /// <summary>
        /// Edited in place by every handler; the handlers dereference it, so LoadProfil must run
        /// before the user can change a control.
        /// </summary>
        private ConsumptionGeneratedViewModelItem _currentProfile;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox chkUrlaub;
        private System.Windows.Forms.TabControl ucTabView;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Button btnHolidaydates;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GeneriertesProfil()
        {
            // Runs first because every later step uses the controls created here.
            this.InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);
            this.BackColor = GuiConfig.Instance.BackGround;

            this.SetLanguageDependentItems();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetLanguageDependentItems()
        {
            this.label6.Text = BravoMex.Infrastructure.Resources.Properties.Resources.rs_Bezeichnung;
            this.checkBox3.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_TagesverlaufUnterschiedlich;
            this.checkBox4.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_UrlaubszeitenDefinieren;
            this.chkUrlaub.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_JahresverlaufUnterschiedlich;
            // checkBox4 is AutoSize, so its width follows the translated text; this keeps the
            // calendar button 5 pixels to its right inside pnl.
            this.btnHolidaydates.Left = this.checkBox4.Right + 5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddTab(string sTabname, List<double> dataValues, bool loadData = false)
        {
            // Each tab holds one Profilverlauf as its only child, which ucTabView_Selected depends
            // on when it reads Controls[0].
            var uc = new Profilverlauf();
            var tabPage = new System.Windows.Forms.TabPage(sTabname);
            ucTabView.Controls.Add(tabPage);

            tabPage.Controls.Add(uc);

            uc.Dock = System.Windows.Forms.DockStyle.Fill;
            uc.SetDisabled(this.IsDisabled);
            // Werte is always stored; when loadData is false the values are drawn later, once the
            // tab is selected.
            uc.Werte = dataValues;
            if (loadData)
            {
                uc.LoadValues(dataValues);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetOkButton(Button btn)
        {
            btnOk = btn;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDisabled(bool isDisabled)
        {
            this.uteName.Enabled = !isDisabled;
            this.checkBox3.Enabled = !isDisabled;
            this.checkBox4.Enabled = !isDisabled;
            this.chkUrlaub.Enabled = !isDisabled;
            this.btnHolidaydates.Enabled = !isDisabled;
            // Set last, and not pushed into existing Profilverlauf tabs; only tabs built after
            // this call pick it up.
            this.IsDisabled = isDisabled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadProfil(ConsumptionGeneratedViewModelItem Data)
        {
            // Setting the check boxes below raises their CheckedChanged handlers; with this flag
            // set, those handlers only write the same values back.
            _isLoadingProfile = true;
            _currentProfile = Data;

            uteName.Text = Data.Name;
            chkUrlaub.Checked = Data.HasDifferentJahresverlauf;
            checkBox3.Checked = Data.HasDifferentTagesverlauf;
            checkBox4.Checked = Data.HasUrlaubszeiten;

            // The holiday-dates button needs both the holiday flag and an enabled control.
            btnHolidaydates.Enabled = _currentProfile.HasUrlaubszeiten && !IsDisabled;
            // Removes the designer tabs and any tabs from the previous load before the new set is
            // built.
            ucTabView.Controls.Clear();

            //Jahresverläufe unterschiedlich aber Tagesverläufe gleich:
            if (_currentProfile.HasDifferentJahresverlauf && !(_currentProfile.HasDifferentTagesverlauf))
            {
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Wintertag, Data.Wintertagverlauf, true);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Uebergangstag, Data.Uebergangstagverlauf, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Sommertag, Data.Sommertagverlauf, false);
            }

            //Tagesverläufe unterschiedlich aber Jahresverläufe gleich:
            if (_currentProfile.HasDifferentTagesverlauf && !(_currentProfile.HasDifferentJahresverlauf))
            {
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Werktag, Data.Werktagsverlauf, true);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Samstag, Data.Samstagsverlauf, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Sonntag, Data.Sonntagsverlauf, false);
            }

            //Jahres- und Tagesverläufe unterschiedlich:
            if (_currentProfile.HasDifferentTagesverlauf && _currentProfile.HasDifferentJahresverlauf)
            {
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_WinterWerktag, Data.WinterWerktag, true);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_WinterSamstag, Data.WinterSamstag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_WinterSonntag, Data.WinterSonntag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_UebergangWerktag, Data.UebergangWerktag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_UebergangSamstag, Data.UebergangSamstag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_UebergangSonntag, Data.UebergangSonntag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SommerWerktag, Data.SommerWerktag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SommerSamstag, Data.SommerSamstag, false);
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SommerSonntag, Data.SommerSonntag, false);
            }

            //Gleiche Tages- und Jahresverläufe:
            if (!_currentProfile.HasDifferentJahresverlauf && !_currentProfile.HasDifferentTagesverlauf)
            {
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Tagesverlauf, Data.Tagesverlauf, true);
            }

            // Optional holiday tab. For example, both flags set plus holidays gives 9 + 1 + 1 = 11
            // tabs once the year tab is added.
            if (_currentProfile.HasUrlaubszeiten)
            {
                this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Urlaubstag, Data.Urlaubstag, false);
            }

            // Always added last, with loadData left at false.
            this.AddTab(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahresverlauf, Data.Jahresverlauf);

            _isLoadingProfile = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkUrlaub_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox4 is the control wired to this handler, so the holiday flag comes from
            // checkBox4 and not from chkUrlaub.
            _currentProfile.HasUrlaubszeiten = checkBox4.Checked;
            btnHolidaydates.Enabled = _currentProfile.HasUrlaubszeiten && !IsDisabled;

            // Outside a load, the tab set is rebuilt so holiday tab and button match the new flag.
            if (!_isLoadingProfile)
            {
                LoadProfil(_currentProfile);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkBox4jResverlaufeVarian_CheckedChanged(object sender, EventArgs e)
        {
            // chkUrlaub is wired to this handler, so it drives the year flag, which switches
            // between the seasonal and single-day tab sets.
            _currentProfile.HasDifferentJahresverlauf = chkUrlaub.Checked;
            if (!_isLoadingProfile)
            {
                LoadProfil(_currentProfile);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkBox3TagesverlaufeVaria_CheckedChanged(object sender, EventArgs e)
        {
            // A change here switches between the single-day and weekday tab sets on the next
            // LoadProfil.
            _currentProfile.HasDifferentTagesverlauf = checkBox3.Checked;
            if (!_isLoadingProfile)
            {
                LoadProfil(_currentProfile);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uteName_ValueChanged(object sender, EventArgs e)
        {
            // A null value is stored as an empty name, which keeps the OK button disabled.
            if (uteName.Value == null)
            {
                _currentProfile.Name = string.Empty;
                btnOk.Enabled = _currentProfile.Name != string.Empty;
                return;
            }
            _currentProfile.Name = uteName.Value.ToString();
            btnOk.Enabled = _currentProfile.Name != string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHolidaydates_Click(object sender, EventArgs e)
        {
            // Hands over the live profile object modally; whatever the dialog changes in it is not
            // reflected in the tabs until the next LoadProfil.
            FormUrlaub url = new FormUrlaub();
            url.LoadValues(_currentProfile);
            url.ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ucTabView_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            var control = sender as TabControl;
            var c = control.SelectedTab;
            if (c == null)
                return;

            // Tabs that were not loaded in AddTab are drawn here from their stored Werte the first
            // time they are shown; selecting a tab again redraws it from the same list.
            Profilverlauf prof = c.Controls[0] as Profilverlauf;
            prof.LoadValues(prof.Werte);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the child controls are released by the
            // base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 4-column grid: name label and editor in row 0, the two curve-option check
        /// boxes and the holiday panel in row 1, and the tab control across all columns in rows 2
        /// and 3. Note the wiring: checkBox4 raises chkUrlaub_CheckedChanged, and chkUrlaub raises
        /// checkBox4jResverlaufeVarian_CheckedChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.btnHolidaydates = new System.Windows.Forms.Button();
            this.ucTabView = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkUrlaub = new System.Windows.Forms.CheckBox();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnl.SuspendLayout();
            this.ucTabView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.14608F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.14608F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.14843F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.55941F));
            this.tableLayoutPanel1.Controls.Add(this.pnl, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucTabView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUrlaub, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uteName, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 361);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.checkBox4);
            this.pnl.Controls.Add(this.btnHolidaydates);
            this.pnl.Location = new System.Drawing.Point(411, 33);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(244, 26);
            this.pnl.TabIndex = 4;
            // 
            // checkBox4
            // 
            this.checkBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(3, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(139, 17);
            this.checkBox4.TabIndex = 0;
            this.checkBox4.Text = "Urlaubszeiten definieren";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.chkUrlaub_CheckedChanged);
            // 
            // btnHolidaydates
            // 
            this.btnHolidaydates.Image = global::BravoMex.PV.GUI.Images.calendar;
            this.btnHolidaydates.Location = new System.Drawing.Point(148, 1);
            this.btnHolidaydates.Name = "btnHolidaydates";
            this.btnHolidaydates.Size = new System.Drawing.Size(30, 22);
            this.btnHolidaydates.TabIndex = 28;
            this.btnHolidaydates.UseVisualStyleBackColor = true;
            this.btnHolidaydates.Click += new System.EventHandler(this.btnHolidaydates_Click);
            // 
            // ucTabView
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucTabView, 4);
            this.ucTabView.Controls.Add(this.tabPage1);
            this.ucTabView.Controls.Add(this.tabPage2);
            this.ucTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTabView.Location = new System.Drawing.Point(3, 65);
            this.ucTabView.Name = "ucTabView";
            this.tableLayoutPanel1.SetRowSpan(this.ucTabView, 2);
            this.ucTabView.SelectedIndex = 0;
            this.ucTabView.Size = new System.Drawing.Size(749, 293);
            this.ucTabView.TabIndex = 5;
            this.ucTabView.Selected += new System.Windows.Forms.TabControlEventHandler(this.ucTabView_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(741, 267);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(741, 267);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(3, 37);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(190, 17);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Profil im Tagesverlauf unterschiedlich";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3TagesverlaufeVaria_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Bezeichung";
            // 
            // chkUrlaub
            // 
            this.chkUrlaub.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUrlaub.AutoSize = true;
            this.chkUrlaub.Location = new System.Drawing.Point(207, 37);
            this.chkUrlaub.Name = "chkUrlaub";
            this.chkUrlaub.Size = new System.Drawing.Size(181, 17);
            this.chkUrlaub.TabIndex = 3;
            this.chkUrlaub.Text = "Verlauf im Jahr unterschiedlich";
            this.chkUrlaub.UseVisualStyleBackColor = true;
            this.chkUrlaub.CheckedChanged += new System.EventHandler(this.checkBox4jResverlaufeVarian_CheckedChanged);
            // 
            // uteName
            // 
            this.uteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.uteName, 2);
            this.uteName.Location = new System.Drawing.Point(207, 4);
            this.uteName.MaxLength = 255;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(312, 21);
            this.uteName.TabIndex = 1;
            this.uteName.ValueChanged += new System.EventHandler(this.uteName_ValueChanged);
            // 
            // GeneriertesProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GeneriertesProfil";
            this.Size = new System.Drawing.Size(755, 361);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ucTabView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A WinForms user control that edits one tariff table as grid rows of hidden Id, energy threshold
 * (Key) and price (Value). The owner assigns ViewModel and then aktTarriffDef, which picks an
 * entry from ViewModel.HtNt.EnergyTariffRanges into TarriffDef. loadViewModell copies that entry's
 * RangeValues into the grid and sets the yearly or monthly header. savetoViewModell rebuilds
 * RangeValues from the grid. The add and remove buttons change only grid rows, and a key filter
 * limits cell input to digits, control keys and one decimal separator.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BravoMex.PV.DB;
using MvvmCore = BravoMex.PV.Main.MVVM;
using System.Globalization;
using System.Resources;
using System.Data.SqlClient;
using BravoMex.PV.Models.OldModels;
using BravoMex.Infrastructure.Resources.Properties;
#endregion

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucTarifDef : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Page status captured at construction; it is read only to decide whether the remove
        /// button may be enabled.
        /// </summary>
        private readonly BravoMex.PV.Main.MVVM.Models.PageStatus _viewStatus;

        /// <summary>
        /// Tariff entry being edited; it must be set through aktTarriffDef before loadViewModell or
        /// savetoViewModell, since both dereference it.
        /// </summary>
        public EnergyTariffRangeValuesList TarriffDef;

        /// <summary>
        /// Index into ViewModel.HtNt.EnergyTariffRanges that selected TarriffDef.
        /// </summary>
        private int _aktTarriffDef;

        /// <summary>
        /// View datenmodel
        /// </summary>
        private DbDemandTarifEditViewModel _viewModel;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="viewStatus"></param>
        public ucTarifDef(BravoMex.PV.Main.MVVM.Models.PageStatus viewStatus)
        {
            InitializeComponent();
            _viewStatus = viewStatus;

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

            AddToolTips();

            this.dataGridViewTarif.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridViewTarif.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;

            // Puts the current culture's currency symbol into the price column header, so under a
            // culture whose symbol is "€" that symbol fills the resource's placeholder.
            this.dataGridViewTarif.Columns[2].HeaderText = String.Format(Resources.rs_Arbeitspreis_X_kWh, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// View datenmodel
        /// </summary>
        public DbDemandTarifEditViewModel ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = value; }
        }

        /// <summary>
        /// True shows the energy threshold column as per year, false as per month; only column 1's
        /// header changes.
        /// </summary>
        public void setHeader(bool jaehrlich)
        {
            if (jaehrlich)
            {
                this.dataGridViewTarif.Columns[1].HeaderText = Resources.RS_Ab_Energie_in_kWh_Jahr;
            }
            else
            {
                this.dataGridViewTarif.Columns[1].HeaderText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ab_Energie_in_kWh_Monat;
            }
        }

        public int aktTarriffDef {
            get {
                return _aktTarriffDef;
            }
            // ViewModel must already be assigned because the setter reads it. Changing the index
            // only swaps TarriffDef and does not refresh the grid, so loadViewModell has to be
            // called afterwards.
            set {
                _aktTarriffDef = value;
                TarriffDef = ViewModel.HtNt.EnergyTariffRanges[_aktTarriffDef];
            }
        }

        #endregion

        #region Methoden
        /// <summary>
        /// Set ReadOnly for all controls in this UserControl
        /// </summary>
        public void SetReadonly()
        {
            // Disables every control that GetAllControls returns for tableMain, including both
            // buttons. The grid is then re-enabled as read-only, so its rows can still be viewed
            // but not edited.
            foreach (Control c in QuareTix.Common.Forms.GuiConfig.GetAllControls(tableMain))
            {
                 c.Enabled = false;
            }
            dataGridViewTarif.Enabled = true;
            dataGridViewTarif.ReadOnly = true;
        }

        /// <summary>
        /// Lädt den speziellen Tarif in den DataGrid
        /// </summary>
        public void loadViewModell()
        {
            // Clearing first keeps a repeated load from appending duplicate rows.
            dataGridViewTarif.Rows.Clear();

            foreach (ProductionTariffRangeValues cRanges in TarriffDef.RangeValues)
            {
                int zeile = dataGridViewTarif.Rows.Add();
                DataGridViewRow aktRow = dataGridViewTarif.Rows[zeile];
                // Column 0 is the hidden cDK column and carries the Id. Column 1 is shown with one
                // decimal ("f1") and column 2 with four ("f4").
                aktRow.Cells[0].Value = cRanges.Id;
                aktRow.Cells[1].Value = cRanges.Key;
                aktRow.Cells[2].Value = cRanges.Value;
            }

            setHeader(ViewModel.PeriodicDuration == BilanzierungsPeriodenDauer.Jaehrlich);
        }

        /// <summary>
        /// stellt alle Werte im Control im Tarif dar
        /// </summary>
        public bool savetoViewModell()
        {
            // The list is emptied before any row is parsed, so when a row fails the list keeps
            // only the rows above it.
            TarriffDef.RangeValues.Clear();

            foreach (DataGridViewRow cDataRows in dataGridViewTarif.Rows)
            {
                try
                {
                    ProductionTariffRangeValues cRange = new ProductionTariffRangeValues();
                    cRange.Id = new Guid(cDataRows.Cells[0].Value.ToString());
                    cRange.Key = Convert.ToDouble(cDataRows.Cells[1].Value);
                    cRange.Value = Convert.ToDouble(cDataRows.Cells[2].Value);

                    TarriffDef.RangeValues.Add(cRange); ;
                }
                catch (Exception ex)
                {
                    // The exception message is shown on the failing row, and false tells the
                    // caller the save stopped at that row.
                    cDataRows.ErrorText = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// fügt eine einzeile an den Grid an
        /// </summary>
        /// <param name="tabelle"></param>
        private void AddRow(DataGridView tabelle)
        {
            ProductionTariffRangeValues value = new ProductionTariffRangeValues();
            // A new row reuses the view model's ID as its Id and starts with Key 0 and Value 0.
            // Range is set on the object but has no grid column, so it is not kept.
            value.Id = _viewModel.ID;
            value.Key = 0;
            value.Range = 1;
            value.Value = 0;

            int zeile = dataGridViewTarif.Rows.Add();
            DataGridViewRow aktRow = dataGridViewTarif.Rows[zeile];
            aktRow.Cells[0].Value = value.Id;
            aktRow.Cells[1].Value = value.Key;
            aktRow.Cells[2].Value = value.Value;
        }

        /// <summary>
        /// De-/aktiviert den Button buttonRemoveRow
        /// </summary>
        private void SetButtonRemoveRowEnabledState()
        {
            // Enabled only when the grid has at least one row and the page is not ReadOnly; in
            // this control it is called after a row is added.
            buttonRemoveRow.Enabled = dataGridViewTarif.Rows.Count > 0 && _viewStatus != MvvmCore.Models.PageStatus.ReadOnly;
        }

        /// <summary>
        /// Add ToolTips for Buttons
        /// </summary>
        private void AddToolTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(buttonAddRow, Resources.RS_Zeile_hinzufuegen);
            toolTip.SetToolTip(buttonRemoveRow, Resources.RS_ZeileLoeschen);
        }

        #endregion

        #region Button- & Control-Eventhandlers

        /// <summary>
        /// Neue zeile in den dataGrid anfügen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddRow_Click(object sender, EventArgs e)
        {
            AddRow(this.dataGridViewTarif);
            SetButtonRemoveRowEnabledState();
        }

        /// <summary>
        /// Eine zeile aus dem dataGrid entfernen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveRow_Click(object sender, EventArgs e)
        {
            // Removes only the last row and never the final remaining one. With 3 rows, index 2 is
            // removed; with 1 row nothing happens.
            if (dataGridViewTarif.Rows.Count > 1)
            {
                dataGridViewTarif.Rows.RemoveAt(dataGridViewTarif.Rows.Count - 1);
            }
        }


        /// <summary>
        /// Behandlung des KeyPress-Event des dataGrids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewTarif_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove an existing event-handler, if present to avoid 
            // adding multiple handlers when the editing control is reused.
            e.Control.KeyPress -= new KeyPressEventHandler(InputFilter);

            // Add the event handler. 
            e.Control.KeyPress += new KeyPressEventHandler(InputFilter);
        }

        /// <summary>
        /// Behandlung des eingegebenen stream an die zelle des dataGrids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void InputFilter(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl textbox = sender as DataGridViewTextBoxEditingControl;

            if (textbox != null)
            {
                // Both '.' and ',' become the culture's decimal separator (',' under de-DE). The
                // key is rejected if the text already contains that separator, which allows at
                // most one.
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    e.KeyChar = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                    e.Handled = textbox.Text.Contains(e.KeyChar.ToString());
                }
                else
                {
                    // Any other key passes only if it is a digit or a control key such as
                    // backspace, so a minus sign cannot be typed.
                    e.Handled = !char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
                }
            }
            else
            {
                // Editing controls that are not text boxes get the digit filter but no
                // decimal-separator handling.
                e.Handled = !char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VSDesigner generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewTarif = new System.Windows.Forms.DataGridView();
            this.cDK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddRow = new System.Windows.Forms.Button();
            this.buttonRemoveRow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTarif)).BeginInit();
            this.tableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTarif
            // 
            this.dataGridViewTarif.AllowUserToAddRows = false;
            this.dataGridViewTarif.AllowUserToDeleteRows = false;
            this.dataGridViewTarif.AllowUserToResizeColumns = false;
            this.dataGridViewTarif.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridViewTarif.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTarif.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTarif.ColumnHeadersHeight = 25;
            this.dataGridViewTarif.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewTarif.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDK,
            this.cKey,
            this.cValue});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Format = "f1";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTarif.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTarif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTarif.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTarif.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTarif.MultiSelect = false;
            this.dataGridViewTarif.Name = "dataGridViewTarif";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTarif.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTarif.RowHeadersVisible = false;
            this.dataGridViewTarif.RowHeadersWidth = 50;
            this.dataGridViewTarif.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableMain.SetRowSpan(this.dataGridViewTarif, 3);
            this.dataGridViewTarif.RowTemplate.Height = 20;
            this.dataGridViewTarif.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewTarif.ShowEditingIcon = false;
            this.dataGridViewTarif.Size = new System.Drawing.Size(347, 98);
            this.dataGridViewTarif.TabIndex = 12;
            this.dataGridViewTarif.Tag = "Energie.Tarif.DataGridViewTarif";
            this.dataGridViewTarif.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewTarif_EditingControlShowing);
            // 
            // cDK
            // 
            this.cDK.HeaderText = "DK";
            this.cDK.Name = "cDK";
            this.cDK.Visible = false;
            this.cDK.Width = 5;
            // 
            // cKey
            // 
            this.cKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Format = "f1";
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            this.cKey.DefaultCellStyle = dataGridViewCellStyle5;
            this.cKey.HeaderText = "Spaltenname_1";
            this.cKey.Name = "cKey";
            this.cKey.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cKey.Width = 200;
            // 
            // cValue
            // 
            this.cValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Format = "f4";
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            this.cValue.DefaultCellStyle = dataGridViewCellStyle6;
            this.cValue.HeaderText = "Spaltenname_1";
            this.cValue.MaxInputLength = 10;
            this.cValue.Name = "cValue";
            this.cValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cValue.Width = 200;
            // 
            // tableMain
            // 
            this.tableMain.AutoScroll = true;
            this.tableMain.ColumnCount = 2;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableMain.Controls.Add(this.dataGridViewTarif, 0, 0);
            this.tableMain.Controls.Add(this.buttonAddRow, 1, 0);
            this.tableMain.Controls.Add(this.buttonRemoveRow, 1, 1);
            this.tableMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMain.Location = new System.Drawing.Point(0, 0);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 3;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableMain.Size = new System.Drawing.Size(400, 90);
            this.tableMain.TabIndex = 13;
            // 
            // buttonAddRow
            // 
            this.buttonAddRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonAddRow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddRow.Image = global::BravoMex.PV.Desktop.WinForms.Images.zeile_hinzufuegen;
            this.buttonAddRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddRow.Location = new System.Drawing.Point(356, 3);
            this.buttonAddRow.Name = "buttonAddRow";
            this.buttonAddRow.Size = new System.Drawing.Size(24, 24);
            this.buttonAddRow.TabIndex = 14;
            this.buttonAddRow.TabStop = false;
            this.buttonAddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAddRow.UseVisualStyleBackColor = true;
            this.buttonAddRow.Click += new System.EventHandler(this.buttonAddRow_Click);
            // 
            // buttonRemoveRow
            // 
            this.buttonRemoveRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRemoveRow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRemoveRow.Image = global::BravoMex.PV.Desktop.WinForms.Images.zeile_entfernen;
            this.buttonRemoveRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRemoveRow.Location = new System.Drawing.Point(356, 33);
            this.buttonRemoveRow.Name = "buttonRemoveRow";
            this.buttonRemoveRow.Size = new System.Drawing.Size(24, 24);
            this.buttonRemoveRow.TabIndex = 13;
            this.buttonRemoveRow.TabStop = false;
            this.buttonRemoveRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonRemoveRow.UseVisualStyleBackColor = true;
            this.buttonRemoveRow.Click += new System.EventHandler(this.buttonRemoveRow_Click);
            // 
            // ucTarifDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableMain);
            this.Name = "ucTarifDef";
            this.Size = new System.Drawing.Size(400, 90);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTarif)).EndInit();
            this.tableMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion // Vsdesigner generated code

        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so the null check in Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridViewTarif;
        /// <summary>
        /// Hidden 5-pixel column holding each row's Guid Id, which savetoViewModell parses back.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cDK;
        private System.Windows.Forms.DataGridViewTextBoxColumn cKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn cValue;
        private TableLayoutPanel tableMain;
        private Button buttonRemoveRow;
        private Button buttonAddRow;


    }
}

/*
 * Shows a read-only grid of the security devices supplied by the presenter and lets the user add
 * one by clicking the button in its row. The constructor builds the designer controls, then sets
 * localized texts, binds and styles the grid, and finally applies the shared GUI configuration. A
 * button click resolves the device for that row, passes its type to the presenter and refreshes
 * the separate control that lists the devices already added. The help button and the form's help
 * request both open the same help topic, and the close button or Esc closes the form.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Presenters;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    /// <summary>
    ///     Class FormCableSecurityDevices.
    ///     Implements the <see cref="Form" />
    /// </summary>
    /// <seealso cref="Form" />
    internal partial class FormCableSecurityDevices : Form
    {
        #region Fields

        /// <summary>
        /// Provides the device list shown in the grid and receives each device type the user adds.
        /// </summary>
        private readonly SecurityDevicePresenter _presenter;

        // ReSharper disable once NotAccessedField.Local
        private int RowIndex;

        private Color DataGridViewOddRowColor;

        /// <summary>
        /// Control that lists the added devices; it is refreshed after every add so it stays in
        /// step with the presenter.
        /// </summary>
        private readonly ucCableSecurityDevices _ucCableSecurityDevices;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormCableSecurityDevices" /> class.
        /// </summary>
        /// <param name="presenter">Presenter of the security devices.</param>
        /// <param name="ucCableSecurityDevices">The control that shows the added security devices.</param>
        internal FormCableSecurityDevices(SecurityDevicePresenter presenter, ucCableSecurityDevices ucCableSecurityDevices)
        {
            _presenter = presenter;

            this._ucCableSecurityDevices = ucCableSecurityDevices;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            ConfigResources();

            // Binding and column setup need the designer's grid to exist, so they run after
            // InitializeComponent.
            DataGridConfig();

            ConfigCommon();
        }

        #endregion


        #region private Methods

        /// <summary>
        ///     Configures the resources.
        /// </summary>
        private void ConfigResources()
        {
            // Replaces the designer's placeholder title and button text with localized resource
            // strings.
            Text = Resources.RS_Schaltzeichen_plural;

            _cancelButton.Text = Resources.RS_Schliessen;
        }

        /// <summary>
        ///     Configures the common.
        /// </summary>
        private void ConfigCommon()
        {
            GuiConfig.Instance.ConfigureControls(this);
            // Makes Esc trigger the close button, whose click handler closes the form.
            CancelButton = _cancelButton;
        }



        private void DataGridConfig()
        {

            #region --- Configure DataGridView ---

            // Disabled before the data source is set, so only the five columns added below appear
            // and bound properties add no columns of their own.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            //-----------set source---------

            List<SecurityDeviceGui> tmp = _presenter.GetDevicesDc();
            grid.DataSource = tmp;
   
            DataGridViewTextBoxColumn columnStringFromResources = new DataGridViewTextBoxColumn
            {
                DisplayIndex = 99,
                HeaderText = "StringsFromResources",
                DataPropertyName = nameof(SecurityDeviceGui.StringsFromResources),
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            DataGridViewTextBoxColumn columnName = new DataGridViewTextBoxColumn
            {
                DisplayIndex = 0,
                HeaderText = Resources.RS_Name,
                DataPropertyName = nameof(SecurityDeviceGui.Name),
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            DataGridViewImageColumn columnSymbol = new DataGridViewImageColumn
            {
                DisplayIndex = 1,
                HeaderText = Resources.RS_Symbol,
                DataPropertyName = nameof(SecurityDeviceGui.Symbol),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader
            };

            DataGridViewButtonColumn columnButton = new DataGridViewButtonColumn
            {
                HeaderText = Resources.RS_Hinzufuegen,
                Text = Resources.RS_Hinzufuegen,
                UseColumnTextForButtonValue = true,
                DisplayIndex = 2,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };

            DataGridViewTextBoxColumn columnTextBlock = new DataGridViewTextBoxColumn
            {
                DisplayIndex = 3,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            
            // The order of adding fixes each column's index: 0 StringsFromResources, 1 Name, 2
            // Symbol, 3 button, 4 text. The click and mouse handlers test for index 3, so
            // reordering these calls breaks them.
            grid.Columns.AddRange(columnStringFromResources);
            grid.Columns.AddRange(columnName);
            grid.Columns.AddRange(columnSymbol);

            grid.Columns.AddRange(columnButton);
            grid.Columns.AddRange(columnTextBlock);

            // Overrides the designer's AllCells row sizing so rows size to their cells but not the
            // row headers.
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToOrderColumns = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            // Together with ReadOnly, no cell enters edit mode from user input.
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;

            #region --- Columns ---

            // The hidden first column stays readable from code; GridCable_CellDoubleClick reads
            // its cell value.
            grid.Columns[0].Visible = false;

            // Replaces the designer's auto-sized header height with a fixed 25 pixels.
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnHeadersHeight = 25;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            #endregion

            #region --- Style & Layout ---

            grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            // Default padding for all cells; button cells get larger padding in
            // grid_CellFormatting.
            grid.RowTemplate.DefaultCellStyle.Padding = new Padding(5);

            #endregion

            #endregion

        }
        #endregion

        #region GridEvents

        /// <summary>
        ///     Gets the security device of the given row.
        /// </summary>
        /// <param name="selectedRow">The index of the row.</param>
        /// <returns>The security device of the row.</returns>
        private SecurityDevice GridCable_CellDoubleClick(int selectedRow)
        {
            // Casts the value of the row's hidden first-column cell to SecurityDevice;
            // AddSafetyDevice is its only caller here.
            var row =  (SecurityDevice)grid.Rows[selectedRow].Cells[0].Value;
            return row;
        }

        private void ButtonClick()
        {
            // A new controller is created for each request; both help paths end here with the same
            // topic id.
            var help = new HelpController();
            help.ShowHelp(HelpIDs.CablesSafetyDevices);
        }

        private void AddSafetyDevice(int index)
        {
            var obj= GridCable_CellDoubleClick(index);
            // Adds first and refreshes second, so the user control reloads data that already
            // includes the new device.
            _presenter.AddElement(obj.DeviceType);
            _ucCableSecurityDevices.SetDataGridData();
        }

        #endregion

        #region Moved from formevents

        private void _helpButton_Click(object sender, EventArgs e)
        {
            ButtonClick();
        }

        private void FormCableSecurityDevices_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ButtonClick();
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no device behind it.
            if (e.RowIndex == -1)
                return;

            // Index 3 is the button column, so clicks on other columns do nothing.
            if (e.ColumnIndex == 3)
            {
                RowIndex = e.RowIndex;

                AddSafetyDevice(RowIndex);
                return;
            }
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            // A hand cursor marks the clickable button cells; any other data cell resets it to the
            // default.
            if (e.ColumnIndex == 3)
            {
                grid.Cursor = Cursors.Hand;
                return;
            }

            grid.Cursor = Cursors.Default;
        }

        private void grid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            grid.Cursor = Cursors.Default;
        }

        /// <summary>
        ///     Grids the cable_ cell formatting.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellFormattingEventArgs" /> instance containing the event data.</param>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = grid;
            // For example, a cell in the button column gets a fresh style with 10-pixel padding on
            // each side, replacing the 5-pixel template padding; a new style object is created
            // each time the cell is formatted.
            if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle {Padding = new Padding(10, 10, 10, 10)};
            }
        }

        #endregion
    }
}

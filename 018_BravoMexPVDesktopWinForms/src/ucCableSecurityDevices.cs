/*
 * Hosts a grid of security devices for one cable and hands every list change to a
 * SecurityDevicePresenter, whose ViewModels collection the grid shows. Init must run before any
 * button is used: it sets the caption, stores the presenter and binds the grid. The toolbar
 * buttons reorder, delete or save through the presenter using the selected row index. Two buttons
 * open dialogs through the application messenger; chosen devices come back as messages and are
 * added by the presenter. The grid handlers set the cursor, keep the Info cell's read-only flag in
 * step with each row's model, and draw gray placeholder text into empty cells.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucCableSecurityDevices : UserControl
    {
        #region private members

        /// <summary>
        /// Supplied through Init; it stays null after the parameterless constructor until Init
        /// runs.
        /// </summary>
        private SecurityDevicePresenter _securityDevicePresenter;
        #endregion

        #region constructors and init methods

        public ucCableSecurityDevices()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer-created child controls exist when
            // GuiConfig configures them.
            GuiConfig.Instance.ConfigureControls(this);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls are built before Init
        /// touches them.
        /// </summary>
        public ucCableSecurityDevices(SecurityDevicePresenter presenter, string labelCorrespondingCable) : this()
        {
            Init(presenter, labelCorrespondingCable);
        }

        public void Init(SecurityDevicePresenter securityDevicePresenter, string labelOfCable)
        {
            initTexts(labelOfCable);
            _securityDevicePresenter = securityDevicePresenter;
            // With no cable label, the first layout column shrinks to zero width, hiding the label
            // column.
            if (string.IsNullOrEmpty(labelOfCable))
            {
                tlpLabelAkkusSicherung.ColumnStyles[0].Width = 0;
            }
            // Must follow the presenter assignment, because the grid's DataSource is read from
            // _securityDevicePresenter.ViewModels.
            initDataGridView();
        }

        #endregion

        public void AddControl(Control control)
        {
            // Places the control in row 1 of the single-column toolbar panel, under the cable
            // label in row 0.
            tlpToolbarSecDevice.Controls.Add(control, 0,1);
        }

        #region private methods

        private void initTexts(string label)
        {
            lblLabelAkkusSicherung.Text = label;
            btnTempsBearbeiten.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schaltzeichen_Plural_hinzufuegen;
            btnLoadTemplate.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AusVorlagenAuswaehlen;
            btnSaveSecDevices.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AlsStandardSpeichern;
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid has exactly these three columns, at indexes 0
        /// (Name), 1 (Info) and 2 (Symbol). Each binds to a SecurityDeviceViewModel property
        /// through DataPropertyName.
        /// </summary>
        private void initDataGridView()
        {
            var dgvSecDevices = dgvSecurityDevices;
            dgvSecDevices.AutoGenerateColumns = false;
            var colSymbolAkku = new DataGridViewTextBoxColumn
            {
                DisplayIndex = 0,
                HeaderText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Name,
                ReadOnly = true,
                DataPropertyName = nameof(SecurityDeviceViewModel.Name),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DefaultCellStyle = { WrapMode = DataGridViewTriState.True },
            };

            // This is the only column not marked ReadOnly, so Info is the one editable column;
            // RowsAdded can still lock it per row.
            var colInfoAkku = new DataGridViewTextBoxColumn
            {
                DisplayIndex = 1,
                HeaderText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Info,
                DataPropertyName = nameof(SecurityDeviceViewModel.InfoText),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 110,
                DefaultCellStyle = { WrapMode = DataGridViewTriState.True },
            };

            var colSchaltzeichenAkku = new DataGridViewImageColumn
            {
                DisplayIndex = 2,
                HeaderText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Symbol,
                ReadOnly = true,
                DataPropertyName = nameof(SecurityDeviceViewModel.Image),
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 100,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft },
            };

            dgvSecDevices.Columns.AddRange(new DataGridViewColumn[] { colSymbolAkku });
            dgvSecDevices.Columns.AddRange(new DataGridViewColumn[] { colInfoAkku });
            dgvSecDevices.Columns.AddRange(new DataGridViewColumn[] { colSchaltzeichenAkku });
            dgvSecDevices.AllowUserToAddRows = false;
            dgvSecDevices.AllowUserToDeleteRows = false;
            dgvSecDevices.AllowUserToOrderColumns = false;
            dgvSecDevices.AllowUserToResizeColumns = false;
            dgvSecDevices.AllowUserToResizeRows = false;
            dgvSecDevices.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvSecDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSecDevices.MultiSelect = false;
            dgvSecDevices.RowHeadersVisible = false;
            // Overrides the designer's AutoSize header setting, so the header row stays at the
            // fixed 27 pixels set next.
            dgvSecDevices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvSecDevices.ColumnHeadersHeight = 27;
            dgvSecDevices.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvSecDevices.RowTemplate.DefaultCellStyle.Padding = new Padding(5);
            dgvSecDevices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvSecDevices.AutoSize = true;
            dgvSecDevices.VirtualMode = true;

            dgvSecDevices.DataSource = _securityDevicePresenter.ViewModels;
        }
        #endregion

        #region events

        private void dgvSecurityDevices_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the column header, so the header keeps whatever cursor it already has.
            if (e.RowIndex == -1) return;
            switch (e.ColumnIndex)
            {
                // Column 1 is Info: the text cursor shows only where RowsAdded left the cell
                // editable.
                case 1:
                    dgvSecurityDevices.Cursor = dgvSecurityDevices.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly
                        ? Cursors.Default
                        : Cursors.IBeam;

                    break;
                case 3:
                case 4:
                case 5:
                    dgvSecurityDevices.Cursor = Cursors.Hand;
                    break;
                default:
                    dgvSecurityDevices.Cursor = Cursors.Default;
                    break;
            }
        }

        private void dgvSecurityDevices_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Resets on every cell exit, so no cursor carries over from one cell to the next.
            dgvSecurityDevices.Cursor = Cursors.Default;
        }

        private void dgvSecurityDevices_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A non-empty string, or a non-null non-DBNull value, is left to default painting. A
            // null, DBNull or empty-string value falls through to the placeholder. An empty string
            // falls through even if e.Handled is already set.
            switch (e.Value)
            {
                case string stringValue:
                    if (!string.IsNullOrEmpty(stringValue))
                        return;
                    break;
                default:
                    if (e.Value != null && e.Value != DBNull.Value || e.Handled)
                        return;
                    break;
            }

            // Only rows bound to a SecurityDeviceViewModel get a placeholder; any other row keeps
            // default painting.
            if (!(dgvSecurityDevices.Rows[e.RowIndex].DataBoundItem is SecurityDeviceViewModel securityDeviceViewModel))
                return;

            // Content is left out of these parts, so the background, selection and border are
            // drawn without the cell value; the placeholder text is drawn over them.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border |
                                   DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon |
                                   DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

            string text;
            // With read-only text the placeholder is empty, so the cell looks blank. The two
            // interface device types get the RS_Schnittstelle text; every other type gets
            // RS_Bearbeiten. Both are prefixed with "<".
            if (securityDeviceViewModel.IsReadOnlyText)
            {
                text = String.Empty;
            }
            else if (securityDeviceViewModel.DeviceType == BravoMex.Infrastructure.Common.Enums.PlanElementType._Work__EZXML_SSSchnittstelle
                     || securityDeviceViewModel.DeviceType == BravoMex.Infrastructure.Common.Enums.PlanElementType._Work__EZXML_DCSchnittstelle)
            {
                text = $"<{BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schnittstelle}";
            }
            else
            {
                text = $"<{BravoMex.Infrastructure.Resources.Properties.Resources.RS_Bearbeiten}";
            }

            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds,
                SystemColors.GrayText, TextFormatFlags.VerticalCenter);

            // Tells the grid the cell is fully painted, so it does not paint over the placeholder.
            e.Handled = true;
        }

        private void btnSaveDefaultTemp_Click(object sender, EventArgs e)
        {
            _securityDevicePresenter.SaveAsDefault();
        }

        private void btnBtnEdit_Click(object sender, EventArgs e)
        {
            // Builds the selection dialog's model from the presenter's template location and the
            // project-wide dynamic clipping flag. It asks the messenger for the window, parented
            // to this control's form, so the control must be hosted on a form.
            var templateLocation = _securityDevicePresenter.GetSecurityDeviceTemplateLocation();

            var hasAnyDynamicClippingElement = ProjectController.ProjectModel.AllCablesModel.HasDynamicClippingElement;
            var securityDeviceSelectionModel = new SecurityDeviceSelectionModel(templateLocation, hasAnyDynamicClippingElement);
            var requestMessage = new GetViewFromViewProviderMessage<SecurityDeviceSelectionModel>(PublicViewId.SecurityDeviceSelectionWindow, securityDeviceSelectionModel, this.ParentForm.Handle);
            var urlTempEditor = MessengerService.ApplicationMessenger.SendAndGetResponse(requestMessage);

            // The callback is registered under the window's private id before ShowDialog and
            // removed once the modal call returns. This way it only receives devices sent while
            // this dialog is open.
            MessengerService.ApplicationMessenger.Register<ModelMessage<SecurityDeviceViewModel>>(this, urlTempEditor.PrivateWindowId, CallBackMethodWithSetDevice);
            urlTempEditor.ShowDialog();
            MessengerService.ApplicationMessenger.Unregister<ModelMessage<SecurityDeviceViewModel>>(this, urlTempEditor.PrivateWindowId);
        }

        private void OnBtnLFExplorerClick(object sender, EventArgs e)
        {
            // The template window receives the cable label shown in lblLabelAkkusSicherung
            // alongside the template location.
            var templateModel = new SecurityDeviceTemplateModel(_securityDevicePresenter.GetSecurityDeviceTemplateLocation(), lblLabelAkkusSicherung.Text);

            var requestMessage = new GetViewFromViewProviderMessage<SecurityDeviceTemplateModel>(PublicViewId.SecurityDeviceTemplateWindow, templateModel, this.ParentForm.Handle);
            var urlLFExplorer = MessengerService.ApplicationMessenger.SendAndGetResponse(requestMessage);

            // Uses the same register, show modally, unregister pattern as btnBtnEdit_Click, but
            // listens for a whole list of devices.
            MessengerService.ApplicationMessenger.Register<ModelMessage<List<SecurityDevice>>>(this, urlLFExplorer.PrivateWindowId, CallBackMethodWithSetListDevice);
            urlLFExplorer.ShowDialog();
            MessengerService.ApplicationMessenger.Unregister<ModelMessage<List<SecurityDevice>>>(this, urlLFExplorer.PrivateWindowId);
        }

        private void CallBackMethodWithSetListDevice(ModelMessage<List<SecurityDevice>> msg)
        {
            var devices = msg.Model;
            // A null or empty list changes nothing.
            if (devices == null || !devices.Any()) return;

            foreach (var device in devices)
            {
                switch (device.DeviceType)
                {
                    case PlanElementType._Work__EZXML_DCSchnittstelle:
                    case PlanElementType._Work__EZXML_SSSchnittstelle:
                        // Interface devices are skipped when the project already has a dynamic
                        // clipping element. All other devices are added in list order.
                        if (ProjectController.ProjectModel.AllCablesModel.HasDynamicClippingElement)
                            continue;
                        break;
                }
                _securityDevicePresenter.AddElement(device);
            }
        }

        private void CallBackMethodWithSetDevice(ModelMessage<SecurityDeviceViewModel> msg)
        {
            // Covers both a missing message and a message without a model, so a dialog closed
            // without a choice adds nothing.
            if (msg?.Model == null) return;
            _securityDevicePresenter.AddElement(msg.Model);
        }

        private void dgvSecurityDevices_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Walks every row, not only the newly added ones, so each row's Info cell is locked
            // exactly when its model has IsReadOnlyText. CellMouseEnter reads this flag to choose
            // the cursor.
            foreach (DataGridViewRow row in dgvSecurityDevices.Rows)
            {
                var rowModel = row.DataBoundItem as SecurityDeviceViewModel;
                if (rowModel == null)
                    continue;
                row.Cells[1].ReadOnly = rowModel.IsReadOnlyText;
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            movePosition(SecurityDevicePresenter.MovePosition.Top);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            movePosition(SecurityDevicePresenter.MovePosition.Up);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            movePosition(SecurityDevicePresenter.MovePosition.Down);
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            movePosition(SecurityDevicePresenter.MovePosition.Bottom);
        }

        private void movePosition(SecurityDevicePresenter.MovePosition position)
        {
            // Works on the first selected row; MultiSelect is off, so that is the only selected
            // row. With nothing selected, nothing moves.
            var rowIndex = dgvSecurityDevices.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            if (rowIndex < 0)
                return;
            // The presenter reorders its collection and returns the row's new index. The selection
            // is then moved there so the same device stays selected.
            var moveTo = _securityDevicePresenter.MoveDevice(position, rowIndex);
            dgvSecurityDevices.ClearSelection();
            dgvSecurityDevices.Rows[moveTo].Selected = true;
        }
        private void btnDeleteDevice_Click(object sender, EventArgs e)
        {
            // With no selected row this returns -1, and nothing is deleted.
            var row = dgvSecurityDevices.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            if (row == -1) return;

            _securityDevicePresenter.DeleteItem(row);

            // A new selection is set only when the deleted row was the last one. Example: with 3
            // rows, deleting index 2 leaves RowCount 2, which equals the index, so the last
            // displayed row is selected. Deleting index 1 returns here instead. An emptied grid
            // gets no selection.
            if (row != dgvSecurityDevices.RowCount) return;
            if (dgvSecurityDevices.RowCount <= 0) return;
            var setSelectedRow = dgvSecurityDevices.Rows.GetLastRow(DataGridViewElementStates.Displayed);
            dgvSecurityDevices.Rows[setSelectedRow].Selected = true;
        }
        #endregion
    }
}

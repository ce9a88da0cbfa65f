/*
 * Manages part of the parameter form: the user-ID grid, hover effects on tooltip labels, a native
 * tooltip message, the database mode choice, the degradation input and painting of the bar
 * controls. Incoming user IDs flow through ApplyTransferUserIdCollection, which merges them with
 * the rows already shown. FillUserIdTable then rebuilds the grid, and UpdatePositionButtons sets
 * the row buttons from the row count and selection. _inInit is true only during that rebuild.
 * _labelForeColor is saved on mouse enter and restored on leave, so each leave relies on a
 * preceding enter.
 */
namespace BravoMex.PV.Desktop.WinForms
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using QuareTix.PV.Main;
    using BravoMex.Infrastructure.Messenger;
    using BravoMex.Infrastructure.Messenger.Messages;
    using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
    using BravoMex.Infrastructure.Messenger.Tokens;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;
    using Messenger = Infrastructure.Messenger.MessengerService;

    #endregion


    public partial class FormParameter : Form
    {
        private void ApplyTransferUserIdCollection(List<DbUserIdEntry> userIdList)
        {
            // A null or empty list leaves the grid exactly as it is.
            if (userIdList == null || !userIdList.Any())
                return;

            var userIdModels = new List<DbUserIdEntry>();

            // Entries already in the grid are skipped by Id. For example, with grid ids 1,2 and
            // incoming 2,3, only 3 is checked, and if confirmed the grid becomes 1,2,3 with
            // existing rows kept first.
            var contains = GetUsersFromUi();
            foreach (var claim in userIdList)
            {
                if (!contains.Any(x => x.Id == claim.Id))
                {
                    // Each candidate is kept only when the callback reports true. userIdModels is
                    // read at the AddRange below, so only answers delivered by then are included.
                    var message = new DbUserIdCheckIfExistMessage(claim.Id, val =>
                    {
                        if (val) userIdModels.Add(claim);
                    });

                    Messenger.ApplicationMessenger.Send(message);
                }
            }

            contains.AddRange(userIdModels);

            FillUserIdTable(contains);
        }

        private void ImportUserIdClaimToFileButton_Click(object sender, EventArgs e)
        {
            var selectedRows = dataGridView_UserIDs.SelectedRows;

            // No selection or a multi-row selection does nothing; only a single selected entry is
            // sent to be written.
            if (selectedRows.Count == 1)
            {
                var model = GetUserEntryFromRow(selectedRows[0]);
                var writeMessage = new DbUserIdWriteToFileMessage<List<DbUserIdEntry>>(new List<DbUserIdEntry> { model });
                Messenger.ApplicationMessenger.Send(writeMessage);
            }
        }

        private void btnAddClaim_Click(object sender, EventArgs e)
        {
            // The view is obtained through the messenger with this form's window handle and shown
            // modally, so this call blocks until the dialog closes.
            var userIdCollectionViewFactory = Messenger.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.DbUserIdsConfigWindow, Handle));
            userIdCollectionViewFactory.ShowDialog();
        }

        private void FillUserIdTable(IEnumerable<DbUserIdEntry> idEntries)
        {
            // _inInit stays true only while rows are cleared and re-added.
            _inInit = true;

            dataGridView_UserIDs.Rows.Clear();

            foreach (var id in idEntries)
                dataGridView_UserIDs.Rows.Add(GetUiRowFromUser(id));

            _inInit = false;

            // The label is shown only when the grid has more than one row.
            labelActiveUserIDs.Visible = dataGridView_UserIDs.RowCount > 1;

            // Recomputed here because the rebuild changes the row count and the selection.
            UpdatePositionButtons();
        }

        private void UpdatePositionButtons()
        {
            var selectedClaimIdEntries = dataGridView_UserIDs.SelectedRows.Count;
            var showMoveButtons = dataGridView_UserIDs.RowCount > 1;

            btnDelClaim.Enabled = selectedClaimIdEntries == 1;
            btnEditClaim.Enabled = selectedClaimIdEntries == 1;
            btnMoveUserIdDown.Enabled = selectedClaimIdEntries == 1;
            btnMoveUserIdUp.Enabled = selectedClaimIdEntries == 1;

            btnMoveUserIdUp.Visible = showMoveButtons;
            btnMoveUserIdDown.Visible = showMoveButtons;

            // Edge rows limit movement. With 3 rows, selecting index 0 disables Up, index 2
            // disables Down, and index 1 leaves both enabled. With a single row the move buttons
            // are hidden.
            if (selectedClaimIdEntries == 1)
            {
                btnEditClaim.Enabled = true;

                var selectedRowIndex = dataGridView_UserIDs.SelectedRows[0].Index;

                btnMoveUserIdUp.Enabled = selectedRowIndex != 0;
                btnMoveUserIdDown.Enabled = selectedRowIndex != dataGridView_UserIDs.RowCount - 1;
            }
        }

        private void labelTooltip_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Control panel)
                panel.Cursor = Cursors.Help;

            if (sender is Label label)
            {
                // Saved so MouseLeave can restore the label's color.
                _labelForeColor = label.ForeColor;
                label.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;

            }
        }

        private void labelTooltip_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Control panel)
                panel.Cursor = Cursors.Default;

            if (sender is Label label)
                label.ForeColor = _labelForeColor;
        }

        private void SetTooltipHWND(ToolTip toolTip, int hWndValue)
        {
            // The tooltip's native handle comes from its non-public Handle property via
            // reflection, and message 1048 is sent to it with wParam 0 and hWndValue as lParam.
            _ = SendMessage(
                (IntPtr)typeof(ToolTip).InvokeMember
                (
                    "Handle",
                    BindingFlags.Instance
                           | BindingFlags.NonPublic
                           | BindingFlags.GetProperty, null,
                    toolTip,
                    null
                ),
                1048,
                0,
                hWndValue
            );
        }

        private void rbDatabaseInstallation_CheckedChanged(object sender, EventArgs e)
        {
            // The requested mode is stored, and the path controls are shown only for the
            // installation mode.
            _requestedDbMode = DatabaseMode.Installation;
            SetVisibilityDatabasePathControls(true);
        }

        private void rbDatabaseSharePoint_CheckedChanged(object sender, EventArgs e)
        {
            _requestedDbMode = DatabaseMode.Sharepoint;
            SetVisibilityDatabasePathControls(false);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // In prefix mode, a selection at index 1 is moved to index 2 whenever the spinner
            // value changes.
            if (rbParameterWithPrefix.Checked && cb_DigitsAfterSeparator.SelectedIndex == 1)
                cb_DigitsAfterSeparator.SelectedIndex = 2;
        }

        private void FormParameter_Paint(object sender, PaintEventArgs e)
        {
            // Only balkenDC is checked; once it exists, the other three bars are painted without
            // checks.
            if (balkenDC == null)
                return;

            balkenDC.PaintBalken();
            balkenAC.PaintBalken();
            balkenB2B.PaintBalken();
            balkenPU.PaintBalken();
        }

        private void InitNumericDegradation()
        {
            var inPercent = rb_DegradationPercent.Checked;
            // Example: generator 10 kWp at 20 gives 10 × 20 / 100 = 2.0 kWp for the label. In watt
            // mode the value is 0.0 and the label is cleared.
            var percent = inPercent ? Math.Round(ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung * (double)numericDegradation.Value / 100.0, 1) : 0.0;

            label_PvLeistungWert.Text = inPercent ? $"({BravoMex.Infrastructure.Resources.Properties.Resources.RS_ProzentDerPVLeistung} = {percent} kWp)" : "";

            var minimum = 0;
            // Watt mode allows up to 1,000,000,000 with one decimal place; percent mode allows 0
            // to 100 with none.
            var maximum = inPercent ? 100.0 : 1000000000.0;
            var digits = inPercent ? 0 : 1;

            var value = (double)numericDegradation.Value;

            // In percent mode the current value is clamped before the bounds change, so 150
            // becomes 100. Watt values are left as they are.
            if (inPercent)
            {
                if (value > maximum) value = maximum;
                if (value < minimum) value = minimum;
                numericDegradation.Value = (decimal)value;
            }

            numericDegradation.Minimum = minimum;
            numericDegradation.Maximum = (decimal)maximum;
            numericDegradation.DecimalPlaces = digits;
        }

        private void rb_DegradationWatt_CheckedChanged(object sender, EventArgs e)
        {
            InitNumericDegradation();
        }

        private void rb_DegradationPercent_CheckedChanged(object sender, EventArgs e)
        {
            InitNumericDegradation();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer
            // call.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}

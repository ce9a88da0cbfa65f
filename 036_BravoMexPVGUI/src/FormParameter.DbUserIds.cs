/*
 * Runs the database user-ID list on the parameter form. Click handlers read the grid into a list
 * with GetDbUserIds, change it, and write it back with SetDbUserIds, so the grid dgDbUserIds is
 * the state they all share. New IDs, edits, file import/export and the old-database import each go
 * through a message sent on the application messenger. Handlers that add IDs first pass through
 * ShowDialogAskingFor2ndDbUserId. The remaining handlers drive tooltip highlighting and the
 * local/online database mode.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using BravoMex.GUI;
using BravoMex.Infrastructure.Common.Constants;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Common.Objects;
using BravoMex.Infrastructure.Controls.Tabs;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.DialogMessages;
using BravoMex.Infrastructure.Messenger.Enums;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.Enums;
using BravoMex.PV.Main.MVVM.Messages;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

using QuareTix.Common.BinFiles;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.Common.Math;
using QuareTix.Common.UnitConversion;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;

using BravoMex.PV.DB.Core.Exceptions;

using Database = BravoMex.PV.Main.Controller.Database;
using PM = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

#endregion Using

namespace BravoMex.PV.GUI
{
	public partial class FormParameter : Form
	{
		#region Private Methods

		/// <summary>
		/// Adds a local ID through the edit dialog in NewLocal mode, starting from an empty model.
		/// ModalDialogAccepted and the model fields are read right after Send returns, so the
		/// handler relies on the dialog having finished within that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbDbUserIdsNewDefault_OnClick(object sender, EventArgs e)
		{
			// ggf. neue BenutzerID anlegen

			if (ShowDialogAskingFor2ndDbUserId() != DialogResult.Yes) { return; };

			var dbUserIdEditModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.NewLocal);
			var dialogMessage = new DialogOpenDbUserIdEditWindowMessage<DbUserIdEditWindowModel>(dbUserIdEditModel, true, Handle);
			MessengerService.ApplicationMessenger.Send(dialogMessage);

			// Only an accepted dialog with both an ID and a name changes anything; cancel or a
			// blank field leaves the grid as it is.
			if ((dialogMessage.ModalDialogAccepted == true) && !string.IsNullOrEmpty(dbUserIdEditModel.DbUserId) && !string.IsNullOrEmpty(dbUserIdEditModel.Name))
			{
				var dbUserIds = GetDbUserIds();

				// Duplicates are matched by Id alone; if the ID is already listed, nothing is
				// added, but the unchanged list is still written back below.
				if (dbUserIds.All(x => x.Id != dbUserIdEditModel.DbUserId))
				{
					dbUserIds.Add(new DbUserIdEntry(dbUserIdEditModel.DbUserId, dbUserIdEditModel.Name));

					_logger.Error("Die lokale Benutzer-ID '" + dbUserIdEditModel.DbUserId);
				}

				SetDbUserIds(dbUserIds);
			}
		}

		/// <summary>
		/// Online variant: runs only while the online database is both available and being
		/// accessed, otherwise the click does nothing after the warning. The new ID comes from the
		/// database controller and is prefilled in a New-mode dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbOnlineDbUserId_OnClick(object sender, EventArgs e)
		{
			// ggf. neue BenutzerID anlegen

			if (ShowDialogAskingFor2ndDbUserId() != DialogResult.Yes) { return; };

			if (Database.Status.IsOnlineDatabaseAvailable && Database.Status.IsAccessingOnlineDatabase)
			{
				string idOfOnlineDatabase;
				try
				{
					idOfOnlineDatabase = Database.Controller.GetNewDbUserId();
				}
				catch (DatabaseMissingFeatureException)
				{
					// A database without this feature ends the click silently, before any dialog
					// opens.
					return;
				}

				var dbUserIdEditModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.New) { DbUserId = idOfOnlineDatabase };
				var dialogMessage = new DialogOpenDbUserIdEditWindowMessage<DbUserIdEditWindowModel>(dbUserIdEditModel, true, Handle);
				MessengerService.ApplicationMessenger.Send(dialogMessage);

				if ((dialogMessage.ModalDialogAccepted == true) && !string.IsNullOrEmpty(dbUserIdEditModel.DbUserId) && !string.IsNullOrEmpty(dbUserIdEditModel.Name))
				{
					var dbUserIds = GetDbUserIds();

					if (dbUserIds.All(x => x.Id != dbUserIdEditModel.DbUserId))
					{
						dbUserIds.Add(new DbUserIdEntry(dbUserIdEditModel.DbUserId, dbUserIdEditModel.Name));

						_logger.Error("Die Online-Benutzer-ID '" + dbUserIdEditModel.DbUserId);
					}

					SetDbUserIds(dbUserIds);
				}
			}
		}

		/// <summary>
		/// Returns Yes without asking while the grid has fewer than two rows. With, say, three rows
		/// it shows a warning with 3 formatted into the text. Button2 (No) is the default, so
		/// pressing Enter declines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DialogResult ShowDialogAskingFor2ndDbUserId()
		{
			var userChoice = DialogResult.Yes;
			if (dgDbUserIds.Rows.Count >= 2)
			{
				var sb = new StringBuilder();
				sb.AppendFormat(Resources.RS_SieBesitzenBereits_BenutzerIDs, dgDbUserIds.Rows.Count);
				sb.AppendLine();
				sb.AppendLine(Resources.RS_UmEinenGutenUeberblickUeberIhreBenutzerIDsUndDieDamitErstelltenDatensaetzeZuBehalten_IstEsRatsam_DieAnzahlDerBenutzerIDsAufEinMinimumZuBeschraenken);
				sb.AppendLine();
				sb.AppendLine(Resources.RS_MoechtenSieFortfahren);

				userChoice = MessageBox.Show(sb.ToString(), Resources.RS_BenutzerIDHinzufügen, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			}

			return userChoice;
		}

		/// <summary>
		/// Edits the single selected entry. The DbUserIdEntry from the row is changed in place,
		/// then a new grid row is built from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbDbUserIdsChange_OnClick(object sender, EventArgs e)
		{
			// einen Eintrag bearbeiten

			if (dgDbUserIds.SelectedRows.Count == 1)
			{
				var selectedRow = dgDbUserIds.SelectedRows[0];

				DbUserIdEntry dbUserId = GetDbUserIdByDataGridRow(selectedRow);

				var dbUserIdEditModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.Change) { DbUserId = dbUserId.Id, Name = dbUserId.Name };
				var dialogMessage = new DialogOpenDbUserIdEditWindowMessage<DbUserIdEditWindowModel>(dbUserIdEditModel, true, Handle);
				MessengerService.ApplicationMessenger.Send(dialogMessage);

				if ((dialogMessage.ModalDialogAccepted == true) && !string.IsNullOrEmpty(dbUserIdEditModel.DbUserId) && !string.IsNullOrEmpty(dbUserIdEditModel.Name))
				{
					// The grid is only rebuilt when the ID or the name really changed.
					if ((dbUserIdEditModel.DbUserId != dbUserId.Id) || (dbUserIdEditModel.Name != dbUserId.Name))
					{
						dbUserId.Id = dbUserIdEditModel.DbUserId;
						dbUserId.Name = dbUserIdEditModel.Name;

						var currentRowIndex = selectedRow.Index;
						var gridDbUserIdRow = CreateGridDbUserIdRow(dbUserId);

						// wird gebraucht, damit die Selection triggernde Ereignisbehandlung nicht ausgeführt wird
						DgvDbUserIdsSelectionChangedSuspend = true;
						{
							// Removing and inserting at the same index keeps the position, e.g.
							// row 2 of 4 stays row 2. Selecting the new row only after the flag is
							// reset lets the selection handling see it.
							dgDbUserIds.Rows.RemoveAt(currentRowIndex);

							// ersetzt Zeile an alter Stelle
							dgDbUserIds.Rows.Insert(currentRowIndex, gridDbUserIdRow);
							dgDbUserIds.ClearSelection();
						}
						DgvDbUserIdsSelectionChangedSuspend = false;

						// setzt ersetzte Zeile auf 'selektiert'
						gridDbUserIdRow.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected ID after a Yes to a warning whose default is No. With one row or
		/// none it returns at once, so the last ID cannot be removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbDbUserIdsDelete_OnClick(object sender, EventArgs e)
		{
			// einen Eintrag löschen

			if (dgDbUserIds.Rows.Count <= 1)
			{
				return;
			}

			if (dgDbUserIds.SelectedRows.Count == 1)
			{
				var sb = new StringBuilder();
				sb.Append(Resources.RS_WennSieDieBenutzerIDLoeschen_habenSieKeinenZugriffMehrAufDatensaetzeDieMitDieserBenutzerIDErstelltWurden + Environment.NewLine);
				sb.AppendLine(Resources.RS_DieserVorgangKannNichtRueckgaengigGemachtWerden);
				sb.AppendLine();
				sb.AppendLine(Resources.RS_MoechtenSieFortfahren);

				var result = MessageBox.Show(this, sb.ToString(), Resources.RS_BenutzerIDLoeschen, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Yes)
				{
					// The selection count was checked above, so index 0 exists here.
					int currentRowIndex = dgDbUserIds.SelectedRows[0].Index;

					var selectedDbUserIdEntry = GetDbUserIdByDataGridRow(dgDbUserIds.Rows[currentRowIndex]);

					var dbUserIdsEdit = GetDbUserIds();

					// The entry is removed by Id from a fresh list, not from the grid row. If no
					// match is found, the list is written back unchanged.
					var foundEntry = dbUserIdsEdit.FirstOrDefault(x => x.Id == selectedDbUserIdEntry.Id);
					if (foundEntry != null)
					{
						dbUserIdsEdit.Remove(foundEntry);
					}

					_logger.Error("Die Benutzer-ID '" + selectedDbUserIdEntry.Id);

					SetDbUserIds(dbUserIdsEdit);
				}
			}
		}

		/// <summary>
		/// Import: after the count warning, a read-from-file message is sent with a callback, and
		/// the list changes only inside DbUserIdEntriesWereReadFromFile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbOnlineDbUserIdsImport_OnClick(object sender, EventArgs e)
		{
			if (ShowDialogAskingFor2ndDbUserId() != DialogResult.Yes) { return; };

			var dbUserIdReadFromFileMessage = new DbUserIdReadFromFileMessage<List<DbUserIdEntry>>(DbUserIdEntriesWereReadFromFile);
			MessengerService.ApplicationMessenger.Send(dbUserIdReadFromFileMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DbUserIdEntriesWereReadFromFile(List<DbUserIdEntry> dbUserIdEntriesFromFile)
		{
			// A null or empty file list changes nothing.
			if (dbUserIdEntriesFromFile != null && dbUserIdEntriesFromFile.Any())
			{
				var newDbUserIdEntriesFoundInListFromFile = new List<DbUserIdEntry>();

				var dbUserIdEntries = GetDbUserIds();

				foreach (var dbUserIdEntryInFile in dbUserIdEntriesFromFile)
				{
					// IDs already in the grid are skipped. Each other ID is checked through a
					// message and kept only when the callback reports true.
					if (dbUserIdEntries.Any(e => e.Id == dbUserIdEntryInFile.Id)) continue;

					var dbUserIdCheckMessage = new DbUserIdCheckIfExistMessage(dbUserIdEntryInFile.Id, checkResult =>
					{
						if (checkResult) newDbUserIdEntriesFoundInListFromFile.Add(dbUserIdEntryInFile);
					});
					MessengerService.ApplicationMessenger.Send(dbUserIdCheckMessage);
				}

				// Checked entries are collected first and appended here in one step. Callbacks
				// that have not run by the end of the loop add nothing.
				dbUserIdEntries.AddRange(newDbUserIdEntriesFoundInListFromFile);
				SetDbUserIds(dbUserIdEntries);
			}
		}

		/// <summary>
		/// Exports only the one selected entry, wrapped in a single-element list for the
		/// write-to-file message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LbOnlineDbUserIdItemExport_OnClick(object sender, EventArgs e)
		{
			var selectedRows = dgDbUserIds.SelectedRows;
			if (selectedRows.Count == 1)
			{
				var dbUserIdWriteToFileMessage = new DbUserIdWriteToFileMessage<List<DbUserIdEntry>>(new List<DbUserIdEntry>() { GetDbUserIdByDataGridRow(selectedRows[0]) });
				MessengerService.ApplicationMessenger.Send(dbUserIdWriteToFileMessage);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _importFromOldDB_Click(object sender, EventArgs e)
		{
			// Opening and acting on the old-database chooser is left to whoever receives this
			// message.
			var message = new DialogOpenChooseOldSdfDatabaseForImportMessage(true, Handle);
			MessengerService.ApplicationMessenger.Send(message);
		}

		/// <summary>
		/// Sets the help cursor on any control. For a label it also stores the current fore color
		/// and switches to the header color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolTip_QueryHelp(object sender, EventArgs e)
		{
			var control = sender as Control;
			if (control != null) control.Cursor = Cursors.Help;

			var label = sender as Label;
			if (label != null)
			{
				// One field holds the saved color for every label. If two labels query help before
				// hiding, the second label's color is what gets restored.
				LbDbUserIdsNewDefaultForeColor = label.ForeColor;
				label.ForeColor = ((IAlsavexColors)PM.Gui.Colors).HeadersAndDiagram;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolTip_HideHelp(object sender, EventArgs e)
		{
			// Undoes ToolTip_QueryHelp: default cursor, and the label color saved in the shared
			// field.
			var control = sender as Control;
			if (control != null) control.Cursor = Cursors.Default;

			var label = sender as Label;
			if (label != null) label.ForeColor = LbDbUserIdsNewDefaultForeColor;
		}

		/// <summary>
		/// Reads the ToolTip's non-public Tooltip property by reflection and sends the width to
		/// that window as the last message argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ForceToolTipWidth(ToolTip toolTip, int width)
		{
			// Get the tooltip control from the ToolTipNative object.
			var window = typeof(ToolTip).InvokeMember("Tooltip", BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic, null, toolTip, null);
			// Casting the boxed result to IntPtr only works if the property returns an IntPtr; any
			// other type throws InvalidCastException.
			SendMessage((IntPtr)window, 1048, 0, width);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void expressionsDatabaseAccessTypeLocal_OnChecked(object sender, EventArgs e)
		{
			// The mode field is set before the configuration call, which gets true for local
			// access.
			this.databaseModeSelection = DatabaseMode.Local;

			this.SetDatabaseAccessTypeConfiguration(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void expressionsDatabaseAccessTypeRemote_OnChecked(object sender, EventArgs e)
		{
			// Same order as the local handler; false selects the online configuration.
			this.databaseModeSelection = DatabaseMode.Online;

			this.SetDatabaseAccessTypeConfiguration(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, not on finalization; the
			// base class cleans up in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion Private Methods
	}
}

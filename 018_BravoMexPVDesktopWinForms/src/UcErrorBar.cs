/*
 * Shows the current list of error and status messages as a read-only grid, one row per message
 * with an icon and its text. SetErrorMessages replaces the stored list and calls FillBar, which
 * rebuilds the rows. SetBlink starts a timer that briefly shows error-like rows in bold red and
 * then restores them. Every rebuild raises RowsAdded, which asks FormMain to resize PanelToResize,
 * so that panel should be assigned before messages arrive.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WinForms
{
	public partial class UcErrorBar : UserControl, IErrorBar
	{
		/// <summary>
		/// Holds the messages currently on display. FillBar sorts this list in place before drawing
		/// it.
		/// </summary>
		private readonly ErrorList mMeldungenList;

		private readonly Timer ErrorTimer;

		/// <summary>
		/// True while rows are in their normal look, false during the red half of a blink.
		/// </summary>
		private bool IsNormalColor;

		public Panel PanelToResize;

		public int NumberOfMeldungenBefore;

		/// <summary>
		/// Maps each message type to the icon drawn in column 0. A type without an entry makes
		/// FillBar's lookup throw.
		/// </summary>
		private Dictionary<ErrorType, System.Drawing.Image> ErrorImageDict;

		public UcErrorBar()
		{
			InitializeComponent();
			IsNormalColor = true;
			this.ErrorImageDict = new Dictionary<ErrorType, System.Drawing.Image>();
			mMeldungenList = new ErrorList();
			GuiConfig.Instance.ConfigureControls(this);
			DgvFehler.BackgroundColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
			DgvFehler.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
			DgvFehler.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
			DgvFehler.AlternatingRowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Transparent;
			DgvFehler.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Transparent;
			DgvFehler.AlternatingRowsDefaultCellStyle.BackColor = DgvFehler.BackgroundColor;
			DgvFehler.DefaultCellStyle.BackColor = DgvFehler.BackgroundColor;
			// The icon column is inserted at index 0, which moves the designer's text column to
			// index 1. FillBar and the timer depend on exactly these two indices.
			DataGridViewImageColumn column = new DataGridViewImageColumn
			{
				Width = 30
			};
			column.DefaultCellStyle.BackColor = DgvFehler.BackgroundColor;
			column.DefaultCellStyle.NullValue = null;
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DgvFehler.Columns.Insert(0, column);

			// One blink lasts two ticks of 500 ms each.
			ErrorTimer = new Timer
			{
				Interval = 500
			};
			ErrorTimer.Tick += ErrorTimer_Tick;
			ErrorImageDict = new Dictionary<ErrorType, System.Drawing.Image>
			{
				{
					ErrorType.Error,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageFehlerPath)
				},
				{
					ErrorType.SimulationError,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageKeineSimulationPath)
				},
				{
					ErrorType.SimulationWarning,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageKeineSimulationPath)
				},
				{
					ErrorType.SimulationInfo,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageKeineSimulationPath)
				},
				{
					ErrorType.Warning,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageWarnungPath)
				},
				{
					ErrorType.Info,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageInfoPath)
				},
				{
					// a simulation's information notice, as ErrorController.ShowErrors hands it on
					ErrorType.Information,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageInfoPath)
				},
				{
					ErrorType.AkkuError,
					new System.Drawing.Bitmap(Main.ProgramManagement.ProgramManagement.Paths.ImageKeineSimulationPath)
				}
			};
			this.DgvFehler.Columns[0].MinimumWidth = 30;
			this.DgvFehler.Columns[0].Width = 30;
			this.DgvFehler.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			// Column 0 is fixed at 30 px, so the text column takes up all remaining width.
			DgvFehler.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			FillBar();
		}

		public void SetBlink()
		{
			// A call during a running blink does nothing, so it does not restart the blink.
			if (ErrorTimer.Enabled)
			{
				return;
			}
			ErrorTimer.Start();
		}

		public void SetErrorMessages(List<BravoMex.PV.Models.OldModels.Error> fehlerCode)
		{
			// The grid is left untouched when the stored list reports itself equal to the incoming
			// one.
			if (mMeldungenList.Equals(fehlerCode))
			{
				return;
			}
			mMeldungenList.Clear();
			mMeldungenList.AddRange(fehlerCode);
			FillBar();
		}

		private void DgvFehler_SelectionChanged(object sender, EventArgs e)
		{
			// Together with the transparent selection colours, this keeps any cell from ever
			// looking selected.
			DgvFehler.ClearSelection();
		}

		private void FillBar()
		{
			DgvFehler.Rows.Clear();
			mMeldungenList.Sort();
			// Row 0 is a 10 px spacer and messages fill rows 1 to n. For example, 3 messages give
			// RowCount 4.
			DgvFehler.RowCount = mMeldungenList.Count + 1;
			DgvFehler.Rows[0].Height = 10;
			for (int i = 0; i < mMeldungenList.Count; i++)
			{
				BravoMex.PV.Models.OldModels.Error meldung = mMeldungenList[i];
				DgvFehler.Rows[i + 1].Cells[0].Value = ErrorImageDict[meldung.Typ];
				DgvFehler.Rows[i + 1].Cells[1].Value = meldung.ErrorText;
				DgvFehler.Rows[i + 1].Cells[1].ToolTipText = meldung.ErrorText;
				// The Tag carries the type's output value, and the timer later compares it to pick
				// which rows blink.
				DgvFehler.Rows[i + 1].Cells[1].Tag = meldung.Typ.TypAusgabe();
			}
			DgvFehler.Refresh();
		}

		private void ErrorTimer_Tick(object sender, EventArgs e)
		{
			// The first tick sets the red look, and the second tick restores the normal look and
			// stops the timer. Text appears red from about 500 ms to 1000 ms.
			if (IsNormalColor)
			{
				IsNormalColor = false;
				for (int i = 0; i < DgvFehler.RowCount; i++)
				{
					DataGridViewRow r = DgvFehler.Rows[i];
					// The listed types are the ones highlighted. Warning, Info and Information
					// rows are never restyled, and neither is the spacer row.
					if (r.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.Error.TypAusgabe() || r.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationWarning.TypAusgabe() || r.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.AkkuError.TypAusgabe() || r.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationError.TypAusgabe() || r.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationInfo.TypAusgabe())
					{
						r.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
						r.DefaultCellStyle.ForeColor = ProgramManagement.Gui.Colors.RedFont;
					}
				}
			}
			else
			{
				IsNormalColor = true;
				ErrorTimer.Stop();
				for (int j = 0; j < DgvFehler.RowCount; j++)
				{
					DataGridViewRow r2 = DgvFehler.Rows[j];
					if (r2.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.Error.TypAusgabe() || r2.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationWarning.TypAusgabe() || r2.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.AkkuError.TypAusgabe() || r2.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationError.TypAusgabe() || r2.Cells[1].Tag == BravoMex.PV.Models.OldModels.ErrorType.SimulationInfo.TypAusgabe())
					{
						r2.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
						r2.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
					}
				}
			}
			DgvFehler.Refresh();
		}

		private void DgvFehler_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// This runs once per added batch, including the batch that FillBar's RowCount
			// assignment adds.
			FormMain.SetMeldungenHeight(PanelToResize);
		}
	}
}

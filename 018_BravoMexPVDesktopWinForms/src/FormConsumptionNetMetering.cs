/*
 * Edits net-metering consumption figures held in a ConsumptionNetMeteringViewModel in a grid with
 * one column per tariff period and either one yearly row or one row per month. Setdata copies the
 * chosen value arrays into the grid, dividing by 1000 for the kWh shown in the headers, and
 * Getdata parses the cells back, multiplying by 1000, then stores the mode, name and daily-profile
 * flag. ViewModel must be assigned before Initialize or Setdata runs, and presenter before the
 * profile selection button is used. Switching between yearly and monthly values saves the grid and
 * rebuilds it, while _updateFlag keeps those handlers quiet during Setdata. Cells are guarded by a
 * key filter and an end-of-edit check, and can be filled by pasting tab-separated clipboard text.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using QuareTix.PV.Contracts;
using BravoMex.Infrastructure.Common.Interfaces;
using QuareTix.Common.Helper;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main._oldStructure.Model.Consumption;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
#endregion

namespace BravoMex.PV.Desktop.WinForms
{
	public partial class FormConsumptionNetMetering : Form
	{
		private ConsumptionNetMeteringViewModel _viewModel;
		private VerbrauchPresenter _presenter;
		/// <summary>
		/// True only while Setdata runs. The yearly and monthly CheckedChanged handlers return
		/// early while it is set, so setting the buttons from the view model does not start Getdata
		/// and a rebuild in the middle of filling the grid.
		/// </summary>
		private bool _updateFlag = false;

		public FormConsumptionNetMetering()
		{
			InitializeComponent();

			_updateFlag = false;

			SetupResources();
			// Farben
			GuiConfig.Instance.ConfigureControls(this);

			this.tableLayoutPanel1.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
			this.panelOkCancel.BackColor = GuiConfig.Instance.ProgrammColors.BottomPanelsBordersToolBars;

			// Kopieren und Einf?gen ?ber das Kontextmenü ermöglichen
			ContextMenuStrip cMenu = new ContextMenuStrip();
			ToolStripMenuItem cmCopy = new ToolStripMenuItem(
				Resources.RS_Kopieren,
				Images.kopieren,
				new EventHandler(cb_Copy_Click)
			);
			cMenu.Items.Add(cmCopy);
			ToolStripMenuItem cmPaste = new ToolStripMenuItem(
				Resources.rs_Einfügen,
				Images.einfuegen,
				new EventHandler(cb_Paste_Click)
			);
			cMenu.Items.Add(cmPaste);
			// The grid gets copy and paste through this menu; dataGridView1_KeyDown also routes
			// Ctrl+V and Shift+Insert to the same paste handler.
			this.dataGridView1.ContextMenuStrip = cMenu;
			this.labelAdmin.ForeColor = ProgramManagement.Gui.Colors.RedFont;
		}

		private void SetupResources()
		{
			Text = Resources.RS_Monats_JahresverbrauchNetMetering;
			buttonOK.Text = Resources.RS_OK;
			buttonCancel.Text = Resources.RS_Abbrechen;
			columnMonat.HeaderText = Resources.RS_Monat;
			labelEigenerName.Text = Resources.RS_Name;
			labelAdmin.Text = Resources.RS_NetMeeteringTarifzeitInfo;
			labelAnzahlTarifzeiten.Text = Resources.RS_AnzahlTarifzonen;
			radioButtonJahreswert.Text = Resources.Rs_Jahreswert;
			radioButtonMonatswerte.Text = Resources.RS_Monatswerte;
			radioButtonTageslastprofil.Text = Resources.RS_TageslastprofilVerwenden;
			buttonTageslastprofilAuswahl.Text = Resources.RS_Auswahl;
			// "-" stays until Setdata puts in the item name, which it does only in monthly mode.
			labelGewaehltesProfil.Text = string.Format(Resources.RS_GewaehltesProfil, "-");
		}
		/// <summary>
		/// Must be set before Initialize, Setdata or Getdata, since each of them reads it without a
		/// null check.
		/// </summary>
		public ConsumptionNetMeteringViewModel ViewModel
		{
			get { return _viewModel; }
			set { _viewModel = value; }
		}

		public VerbrauchPresenter presenter
		{
			get { return _presenter; }
			set { _presenter = value; }
		}

		/// <summary>
		/// Daten werden in das Datengridview geschrieben
		/// </summary>
		public void Initialize()
		{
			Setdata();
		}

		/// <summary>
		/// Auslesen des DataGridViews
		/// </summary>
		public bool Getdata()
		{
			List<double[]> values;
			// The arrays are picked by the mode the view model holds now, not by the radio
			// buttons, so a mode switch first saves the grid into the old mode's arrays; the new
			// mode is taken from the buttons only after every cell has converted.
			if (this.ViewModel.IsYearlyValue == true)
			{
				values = ViewModel.YearlyValues;
			}
			else
			{
				values = ViewModel.MonatsListe;
			}
			for (int i = 0; i < values.Count; i++)
			{   //Anzahl Spalten = Anzahl Tarifzeiten
				double[] itmarifzeit = values[i];
				// The row count comes from the first array, so each tariff array is read with that
				// length; for monthly values with two tariff periods that is rows 0 to 11 in
				// columns 0 and 1.
				for (int monat = 0; monat < values[0].GetLength(0); monat++)
				{
					try
					{
						itmarifzeit[monat] = Convert.ToDouble(dataGridView1.Rows[monat].Cells[i].Value) * 1000;
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message);
						// The failing cell is selected and false is returned, so buttonOK_Click
						// keeps the dialog open and a mode switch does not rebuild the grid.
						dataGridView1.CurrentCell = dataGridView1.Rows[monat].Cells[i];
						return false;
					}
				}
			}
			ViewModel.IsYearlyValue = radioButtonJahreswert.Checked;
			ViewModel.Name = this.textBoxEigenerName.Text;
			ViewModel.IsTageslastprofil = this.radioButtonTageslastprofil.Checked;
			// Layout row 3 holds the daily-profile checkbox and its panel; a height of 0 hides
			// them in yearly mode.
			if (ViewModel.IsYearlyValue == false)
			{
				this.tableLayoutPanel1.RowStyles[3].Height = 40;
			}
			else
			{
				this.tableLayoutPanel1.RowStyles[3].Height = 0;
			}
			return true;
		}

		/// <summary>
		/// Schreibt die Daten des ViewModels in das DataGridView.
		/// Ermittelt die Anzahl der Werte und legt die Zeilen und Spalten des Datengridview fest
		/// </summary>
		public void Setdata()
		{
			_updateFlag = true;
			this.textBoxEigenerName.Text = ViewModel.Name;
			this.radioButtonJahreswert.Checked = ViewModel.IsYearlyValue;
			// Both buttons are set explicitly so that exactly one of them ends up checked,
			// whatever state they had before.
			radioButtonMonatswerte.Checked = !radioButtonJahreswert.Checked;
			this.radioButtonTageslastprofil.Checked = ViewModel.IsTageslastprofil;
			this.buttonTageslastprofilAuswahl.Enabled = radioButtonTageslastprofil.Checked;

			List<double[]> values;
			if (this.ViewModel.IsYearlyValue == true)
			{
				values = ViewModel.YearlyValues;
				dataGridView1.TopLeftHeaderCell.Value = "";
				this.tableLayoutPanel1.RowStyles[3].Height = 0;
			}
			else
			{
				values = ViewModel.MonatsListe;
				this.tableLayoutPanel1.RowStyles[3].Height = 40;
				// DummyProfil auf den Namen des generierten Profils ändern
				string dummy = ViewModel.Item.Name;
				// A null or empty item name is shown as "-".
				if (dummy == string.Empty || dummy == null)
				{
					dummy = "-";
				}
				this.labelGewaehltesProfil.Text = string.Format(Resources.RS_GewaehltesProfil, dummy);
			}

			// The singular text is used for exactly one tariff period, the plural one otherwise.
			// The grid then gets one column per array and as many rows as the first array has
			// entries.
			labelAnzahlTarifzeiten.Text = values.Count == 1
				? string.Format(Resources.RS_1_Tarifzeit, values.Count)
				: string.Format(Resources.X_Tarifzeiten, values.Count);
			// Spalten im DataGridView anlegen
			dataGridView1.ColumnCount = values.Count;
			// Zeilen(Monate/Jahr) hinzuf?gen
			dataGridView1.RowCount = values[0].GetLength(0);


			if (ViewModel.IsYearlyValue == true)
			{
				dataGridView1.Rows[0].HeaderCell.Value = Resources.Rs_Jahreswert;
				dataGridView1.TopLeftHeaderCell.Value = "";
			}
			else
			{
				dataGridView1.TopLeftHeaderCell.Value = Resources.RS_Monat;
				// Zeilen -?berschrifen in die Tabelle einplegen
				int i = 0;
				// Zeilen benamsen
				foreach (string s in Date.Months)
				{
					// Row headers are taken in order from Date.Months, one per row starting at row
					// 0.
					dataGridView1.Rows[i].HeaderCell.Value = s;
					i++;
				}
			}

			// Arraywerte (Spaltenweise) in das Datengridview laden
			int column = 0;
			foreach (double[] item in values)
			{
				// The column index comes from the array's position in the list, while the header
				// name comes from the running counter column, so Tarifzeitennames needs an entry
				// for each array.
				int itemint = values.IndexOf(item);
				dataGridView1.Columns[itemint].HeaderText = ViewModel.Tarifzeitennames[column] + " [" + Resources.RS_kWh + "]";
				dataGridView1.Columns[itemint].Width = 100;

				// Sortierfunktion in den Spalten deaktivieren
				dataGridView1.Columns[itemint].SortMode = DataGridViewColumnSortMode.NotSortable;
				for (int k = 0; k < values[0].GetLength(0); k++)
				{
					// A stored 2500000 is shown as "2500". ToString uses the current culture, the
					// same one Getdata reads it back with.
					dataGridView1.Rows[k].Cells[itemint].Value = (item[k] / 1000).ToString();
				}
				column++;
			}
			_updateFlag = false;
		}

		/// <summary>
		/// Öffnet die Hilfe am HelpTopic dieses Forms.
		/// </summary>
		void showHelp()
		{
			new HelpController().ShowHelp(HelpIDs.ConsumptionNetMetering);
		}
		/// <summary>
		/// One static delegate instance lets EditingControlShowing remove the handler before adding
		/// it again, so a reused editing control never collects more than one copy.
		/// </summary>
		private static readonly KeyPressEventHandler _cell_Keypress = new KeyPressEventHandler(cell_Keypress);
		private static void cell_Keypress(object sender, KeyPressEventArgs e)
		{
			DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
			if (tb != null)
			{
				// only allow one decimal
				if (e.KeyChar == '.' || e.KeyChar == ',')
				{
					// A point or comma is replaced by the culture's decimal separator and is
					// rejected if the text already contains one.
					e.KeyChar = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
					e.Handled = tb.Text.Contains(e.KeyChar.ToString());
					return;
				}
			}
			// Other than the decimal separator, only digits and control keys such as Backspace get
			// through, so a minus sign cannot be typed.
			e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar));
		}

		/// <summary>
		/// Funktion zum Parsen der Excel-Daten für das Einfügen
		/// </summary>
		/// <param name="stringData">Datenbasis</param>
		/// <returns>Wörterbuch mit geparsten Daten</returns>
		private Dictionary<int, Dictionary<int, string>> createdictionary(string stringData)
		{
			Dictionary<int, Dictionary<int, string>> dictionary = new Dictionary<int, Dictionary<int, string>>();
			// Rows are split on CRLF with empty entries removed, so a trailing line break, as
			// spreadsheets add on copy, adds no row; a blank line in the middle is dropped as well
			// and the rows after it move up.
			string[] rows = stringData.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i <= rows.Length - 1; i++)
			{
				dictionary[i] = new Dictionary<int, string>();
				string[] cols = rows[i].Split('\t');
				if (cols.Length == 0)
				{
					dictionary[i][0] = string.Empty;
				}
				else
				{
					for (int j = 0; j <= cols.Length - 1; j++)
					{
						dictionary[i][j] = cols[j];
					}
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Kopieren in die Zwischenablage
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cb_Copy_Click(object sender, EventArgs e)
		{
			DataObject contC = this.dataGridView1.GetClipboardContent();
			if (contC != null)
			{
				try
				{
					Clipboard.SetDataObject(contC);
				}
				catch (Exception exc)
				{
					// A clipboard failure is logged and not shown to the user.
					AlsavexLoggingConfiguration.GetLogger<FormConsumptionNetMetering>().Error("Unexpected exception during copy:", exc);
				}
			}
		}


		/// <summary>
		/// Paste-Event-Behandlung: Einfügen von Excel in die Tabelle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V))
			{
				cb_Paste_Click(sender, e);
			}
		}

		/// <summary>
		/// Returns the cell at the smallest row and the smallest column among the selected cells,
		/// taken separately: with (row 2, column 1) and (row 0, column 3) selected it returns row
		/// 0, column 1, even though that cell is not selected. Returns null if nothing is selected.
		/// </summary>
		private DataGridViewCell getStartCell(DataGridView dgView)
		{
			if (dgView.SelectedCells.Count == 0)
			{
				return null;
			}
			int rowIndex = dgView.Rows.Count - 1;
			int colIndex = dgView.Columns.Count - 1;
			foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
			{
				if (dgvCell.RowIndex < rowIndex)
				{
					rowIndex = dgvCell.RowIndex;
				}
				if (dgvCell.ColumnIndex < colIndex)
				{
					colIndex = dgvCell.ColumnIndex;
				}
			}
			return dgView[colIndex, rowIndex];
		}

		private void cb_Paste_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedCells.Count == 0)
			{
				MessageBox.Show(
					"Wählen Sie eine Zelle aus, wo Sie die Daten hineinkopieren wollen!",
					Resources.rs_Einfügen,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation
				);
				return;
			}
			DataGridViewCell startcell = getStartCell(dataGridView1);
			string stringData = "";
			try
			{
				// If the clipboard holds no text, the dictionary is empty and nothing is pasted.
				stringData = Clipboard.GetText();
			}
			catch (Exception exc)
			{
				AlsavexLoggingConfiguration.GetLogger<FormConsumptionNetMetering>().Error("Unexpected exception during paste:", exc);
				return;
			}

			//Dictionary erstellen == Struktur der Excel-Daten nachbilden
			Dictionary<int, Dictionary<int, string>> dictionary = createdictionary(stringData);
			// Daten in das DatagridView einlesen
			int rowIndex = startcell.RowIndex;
			foreach (int row in dictionary.Keys)
			{
				int colIndex = startcell.ColumnIndex;
				foreach (int col in dictionary[row].Keys)
				{
					// Values that would land outside the grid are skipped, while the indexes still
					// move on.
					if (colIndex <= dataGridView1.Columns.Count - 1 && rowIndex <= dataGridView1.Rows.Count - 1)
					{
						DataGridViewCell cell = dataGridView1[colIndex, rowIndex];
						// Anything that is not a non-negative number becomes "0", so "-5" and
						// "abc" both paste as "0". A valid value is kept as the pasted string, to
						// be parsed by Getdata later.
						if (double.TryParse(dictionary[row][col], out double result) && result >= 0.0)
						{
							cell.Value = dictionary[row][col];
						}
						else
						{
							cell.Value = "0";
						}
					}
					colIndex++;
				}
				rowIndex++;
			}
		}

		private void radioButtonJahreswert_CheckedChanged(object sender, EventArgs e)
		{
			if (_updateFlag == true) return;
			// Saves the grid into the arrays of the mode it shows; Getdata then takes the new mode
			// from the radio buttons, and the grid is rebuilt. If a cell fails to convert, the
			// mode and the grid stay as they are.
			if (Getdata() == true)
			{
				this.Initialize();
			}
		}

		private void radioButtonMonatswerte_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps as radioButtonJahreswert_CheckedChanged.
			if (_updateFlag == true) return;
			if (Getdata())
			{
				this.Initialize();
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// DialogResult.None keeps the dialog open when a cell fails to convert.
			this.DialogResult = Getdata() ? DialogResult.OK : DialogResult.None;
		}

		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The editing control can be reused across cells; removing the handler before adding
			// it keeps exactly one subscription.
			e.Control.KeyPress -= _cell_Keypress;
			e.Control.KeyPress += _cell_Keypress;
		}

		/// <summary>
		/// Werte werden in jeder Spalte auf Gültigkeit geprueft
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// An emptied cell is set to "0", and so is one that does not parse or is negative;
			// UpdateCellValue redraws it.
			if (dataGridView1[e.ColumnIndex, e.RowIndex].Value == null)
			{
				dataGridView1[e.ColumnIndex, e.RowIndex].Value = "0";
				dataGridView1.UpdateCellValue(e.ColumnIndex, e.RowIndex);
			}
			else
			{
				if (!double.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out double result) || result < 0.0)
				{
					dataGridView1[e.ColumnIndex, e.RowIndex].Value = "0";
					dataGridView1.UpdateCellValue(e.ColumnIndex, e.RowIndex);
				}
			}
		}

		/// <summary>
		/// Button zum Öffnen der FormHelp-Seite.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonHELP_Click(object sender, EventArgs e)
		{
			showHelp();
		}

		/// <summary>
		/// Taste F1 STARTET HILFE
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormConsumptionNetMetering_HelpRequested(object sender, HelpEventArgs e)
		{
			showHelp();

		}
		private void radioButtonTageslastprofil_CheckedChanged(object sender, EventArgs e)
		{
			// Not guarded by _updateFlag, so when Setdata sets the checkbox the same value is
			// written back into the view model.
			ViewModel.IsTageslastprofil = radioButtonTageslastprofil.Checked;
			buttonTageslastprofilAuswahl.Enabled = radioButtonTageslastprofil.Checked;
		}

		private void buttonTageslastprofilAuswahl_Click(object sender, EventArgs e)
		{
			bool isNew = false;
			ConsumptionSelectionDTO einstrahlung = new ConsumptionSelectionDTO();
			// An item whose Id is Guid.Empty is passed to the selection dialog as new.
			if (ViewModel.Item.Id == Guid.Empty)
			{
				isNew = true;
			}
			einstrahlung.neu = isNew;
			einstrahlung.ImportedGuid = Guid.Empty;
			einstrahlung.JahresverbrauchImportedProfile = 0;
			einstrahlung.IsVerschieben = false;
			einstrahlung.IsTageslastprofildialog = true;
			einstrahlung.GeneratedProfileSelectedGuid = ViewModel.Item.Id;
			einstrahlung.StrombedarfGeneratedProfile = 1000;
			einstrahlung.EinzelverbraucherGuid = new Guid();
			// If the selection dialog returns false, the view model and label stay as they are.
			if (this.presenter.StartImportSelectionDlg(einstrahlung) == false)
			{
				return;
			}
			// The presenter refreshes the view model and the label shows the item's new name; the
			// grid keeps its current cells until Setdata runs again.
			presenter.ValuesForNetMetering(ViewModel);
			this.labelGewaehltesProfil.Text = string.Format(Resources.RS_GewaehltesProfil, ViewModel.Item.Name);
		}
	}
}

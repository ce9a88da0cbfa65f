/*
 * Lets the user pick project files (*.pvs) from a directory, plus optionally the currently open
 * project, and compares them side by side. The left list shows bare file names of the chosen
 * directory; picked names move to the right list while _Projektdateien keeps their full paths. On
 * OK each picked project is loaded through the main presenter in turn; its status rows, simulation
 * results and economy results go into three models, one column per project. The merged model is
 * sent through the application messenger, and then the project that was open before is loaded
 * again, or a new project is started if there was none.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.Results;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Main.WorkflowManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.DialogMessages;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.GUI.Forms
{
	public partial class Projektvergleich : Form
	{
		private readonly MainPresenter _mainPresenter;
		/// <summary>
		/// Path of the project open when the dialog was created. Empty means no saved project: the
		/// checkbox is hidden and the OK handler starts a new project instead of reloading.
		/// </summary>
		private string _originalProjectPath;
		/// <summary>
		/// Picked projects with full paths, kept alongside the right list. Their order on OK sets
		/// each project's column index.
		/// </summary>
		private List<Projektdatei> _Projektdateien { get; set; }

		public Projektvergleich(MainPresenter presenter)
		{
			// -1 means no item hovered, the same value ListBox.IndexFromPoint returns when no item
			// is under the point.
			_HoveredItem_Left = -1;
			_HoveredItem_Right = -1;
			InitializeComponent();
			_mainPresenter = presenter;
			// Captured here, before any project is loaded for the comparison, so the OK handler
			// can restore it afterwards.
			_originalProjectPath = ProjectController.FileName;
			if (string.IsNullOrEmpty(_originalProjectPath))
			{
				checkBox_AktuellesProjekt.Visible = false;
			}
			GuiConfig.Instance.ConfigureControls(this);
			uiTexte();
			// Must be set before fillProjektdateinliste, which reads the directory from this text
			// box.
			ultraTextEditor_Projektpfad.Text = ProgramManagement.Paths.UserProjectsDir;
			tableLayoutPanel_FooterButtonsBackground.BackColor = ProgramManagement.Gui.Colors.BackGround;
			_Projektdateien = new List<Projektdatei>();
			fillProjektdateinliste();
		}

		private void uiTexte()
		{
			Text = Infrastructure.Resources.Properties.Resources.RS_Projektvergleich;
			label_ProjekteImVerzeichnis.Text = Infrastructure.Resources.Properties.Resources.RS_ProjekteImVerzeichnis;
			label2.Text = Infrastructure.Resources.Properties.Resources.RS_ZuVergleichendeProjekte;
			checkBox_AktuellesProjekt.Text = Infrastructure.Resources.Properties.Resources.RS_AktuellesProjekt;
			buttonOK.Text = Infrastructure.Resources.Properties.Resources.RS_OK;
			buttonCancel.Text = Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
		}

		// Verzeichnis wählen
		private void button_ProjektpfadAnpassen_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.ShowNewFolderButton = false;
			folderBrowserDialog.Description = string.Format("{0}:", Infrastructure.Resources.Properties.Resources.RS_WaehlenSieDasNeueVerzeichnisAus);
			folderBrowserDialog.SelectedPath = ultraTextEditor_Projektpfad.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The stored path is later joined directly with file names, via IncludeSlash, to
				// build full paths.
				ultraTextEditor_Projektpfad.Text = folderBrowserDialog.SelectedPath.IncludeSlash();
			}
			// Runs even when the dialog is cancelled. The refill does not exclude names already in
			// the right list; re-adding them is blocked later by the full-path check.
			fillProjektdateinliste();
		}

		private void fillProjektdateinliste()
		{
			// Only the top level of the directory is searched. Directory.GetFiles throws if the
			// directory does not exist.
			string directory = ultraTextEditor_Projektpfad.Text;
			listBoxProjekte.Items.Clear();
			foreach (string dateiName in Directory.GetFiles(directory, "*.pvs"))
			{
				var currentDateiName = Path.GetFileName(dateiName);
				listBoxProjekte.Items.Add(currentDateiName);
			}
		}

		// Klick Button
		private void button_Hinzufuegen_Click(object sender, EventArgs e)
		{
			if (listBoxProjekte.SelectedItem != null)
			{
				// Anz counts used slots, and the current project takes one. Example: 3 picked plus
				// the checkbox checked gives Anz=4, so only the first selected item is taken even
				// if three are selected.
				int Anz = listBox_ZuVergleichendeProjekte.Items.Count;
				if (checkBox_AktuellesProjekt.Checked)
				{
					Anz++;
				}
				var items = new List<object>();
				for (int i = 0; Anz < 5 && i < listBoxProjekte.SelectedItems.Count; i++, Anz++)
				{
					items.Add(listBoxProjekte.SelectedItems[i]);
				}
				foreach (object obj in items)
				{
					bool isDoppelt = false;
					// Duplicates are detected by full path, so the same file name from another
					// directory can still be added.
					foreach (Projektdatei projektdatei in _Projektdateien)
					{
						if (projektdatei.Pfad == ultraTextEditor_Projektpfad.Text.IncludeSlash() + obj)
						{
							isDoppelt = true;
						}
					}
					if (!isDoppelt)
					{
						listBox_ZuVergleichendeProjekte.Items.Add(obj);
						var p = new Projektdatei()
						{
							Dateiname = obj.ToString(),
							Pfad = ultraTextEditor_Projektpfad.Text.IncludeSlash() + obj
						};
						_Projektdateien.Add(p);
					}
				}
				// All collected items leave the left list, including those skipped as duplicates.
				for (int i = items.Count - 1; i >= 0; i--)
				{
					listBoxProjekte.Items.Remove(items[i]);
				}
			}
			bool buttonEnabled = listBox_ZuVergleichendeProjekte.Items.Count < 5 || (checkBox_AktuellesProjekt.Checked && listBox_ZuVergleichendeProjekte.Items.Count < 4);
			button_Hinzufuegen.Enabled = buttonEnabled;
			checkBox_AktuellesProjekt.Enabled = buttonEnabled;
			// Reselects the first remaining item so repeated clicks keep moving files.
			if (listBoxProjekte.Items.Count != 0)
			{
				listBoxProjekte.SelectedItem = listBoxProjekte.Items[0];
			}
		}

		// Klick Button
		private void button_Entfernen_Click(object sender, EventArgs e)
		{
			// With nothing selected, the enable state below is not recomputed.
			if (listBox_ZuVergleichendeProjekte.SelectedItem == null)
			{
				return;
			}
			var items = new List<object>();
			foreach (object obj in listBox_ZuVergleichendeProjekte.SelectedItems)
			{
				items.Add(obj);
				// An item returns to the top of the left list only if its stored path lies in the
				// directory shown now. Names picked from another directory just leave the right
				// list.
				foreach (Projektdatei p in _Projektdateien)
				{
					if (p.Dateiname == obj.ToString())
					{
						if (p.Pfad == ultraTextEditor_Projektpfad.Text.IncludeSlash() + obj)
						{
							listBoxProjekte.Items.Insert(0, obj);
						}
					}
				}
			}
			for (int i = items.Count - 1; i >= 0; i--)
			{
				listBox_ZuVergleichendeProjekte.Items.Remove(items[i]);
				Projektdatei woDelete = null;
				// Matches by file name alone, so when two entries share a name, the last one in
				// the list is removed.
				foreach (Projektdatei p in _Projektdateien)
				{
					if (p.Dateiname == items[i].ToString())
					{
						woDelete = p;
					}
				}
				if (woDelete != null)
				{
					_Projektdateien.Remove(woDelete);
				}
			}
			bool buttonEnabled = listBox_ZuVergleichendeProjekte.Items.Count < 5 || (checkBox_AktuellesProjekt.Checked && listBox_ZuVergleichendeProjekte.Items.Count < 4);
			button_Hinzufuegen.Enabled = buttonEnabled;
			checkBox_AktuellesProjekt.Enabled = buttonEnabled;
			if (listBox_ZuVergleichendeProjekte.Items.Count != 0)
			{
				listBox_ZuVergleichendeProjekte.SelectedItem = listBox_ZuVergleichendeProjekte.Items[0];
			}
		}

		// Box Ok pressed
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// With nothing picked, a message is shown and nothing is loaded.
			if (listBox_ZuVergleichendeProjekte.Items.Count == 0)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_BitteWaehlenSieEinProjektAus);
				buttonOK.DialogResult = DialogResult.None;
				return;
			}
			buttonOK.DialogResult = DialogResult.OK;
			// The current project is appended last with an empty file name, so it fills the last
			// column.
			if (checkBox_AktuellesProjekt.Checked)
			{
				var p = new Projektdatei()
				{
					Dateiname = "",
					Pfad = _originalProjectPath
				};
				_Projektdateien.Add(p);
			}
			// Three separate models for status, results and economy. Each fill method starts at
			// row 0 of its own model, and they are concatenated in that order at the end.
			var wb1 = new ProjektvergleichModel();
			var wb2 = new ProjektvergleichModel();
			var wb3 = new ProjektvergleichModel();
			// Zero-based column index of the project, in _Projektdateien order.
			int pos = 0;
			foreach (Projektdatei datei in _Projektdateien)
			{
				// The flag is set to false before every load.
				QuareTix.PV.Main.Serialization.Load.WithMessageBox = false;
				_mainPresenter.LoadProject(datei.Pfad);

				var statusObjectAndPath = new StatusObjectAndPath();
				var resultsAndPath = new ResultsAndPath();
				var content = new Dictionary<string, List<IRow>>();

				// Copies the key/list pairs into a new dictionary. The lists themselves are
				// shared, not copied.
				foreach (var item in _mainPresenter.StatusReporter.StatusContent)
				{
					content.Add(item.Key, item.Value);
				}
				statusObjectAndPath.Pfad = datei.Pfad;
				statusObjectAndPath.Status = content;
				resultsAndPath.Pfad = datei.Pfad;
				// Read right after LoadProject, so it belongs to the project just loaded.
				resultsAndPath.ProjectModel = ProjectController.ProjectModel;

				fill_Status(pos, wb1, statusObjectAndPath);
				fillResults(pos, wb2, resultsAndPath);
				fillEconomy(pos, wb3, resultsAndPath);

				pos++;
			}
			var fail = new ProjektvergleichModel();
			fail.AddRange(wb1);
			fail.AddRange(wb2);
			fail.AddRange(wb3);
			// The dialog must have an Owner, because its handle is passed with the message.
			MessengerService.ApplicationMessenger.Send(new DialogOpenProjektvergleichMessage<ProjektvergleichModel>(fail, true, Owner.Handle));
			if (string.IsNullOrEmpty(_originalProjectPath))
			{
				QuareTix.PV.Main.Serialization.Load.NewProject();
			}
			else
			{
				_mainPresenter.LoadProject(_originalProjectPath);
			}
			Close();
		}

		private void fillEconomy(int LoopIndex, ProjektvergleichModel wb, ResultsAndPath project)
		{
			int zeile = 0;
			wb.InsertHeader("", "", zeile);
			zeile++;
			var h = wb.InsertHeader("", Infrastructure.Resources.Properties.Resources.RS_Wirtschaftlichkeit, zeile);
			zeile++;
			// Only an empty ModelString counts as not calculated here. In that case the marker
			// goes into the section header row, in this project's column.
			if (project.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString == "")
			{
				h.Zeile.InsertVal(LoopIndex, Infrastructure.Resources.Properties.Resources.RS_NichtBerechnet);
			}
			else
			{
				var rp = new ResultsPresenter(project.ProjectModel);
				ResultsGroup.ResultsTable gridData = rp.MainEconomyTable();
				for (int i = 0; i < gridData.Rows.Count; i++)
				{
					string name = gridData.Rows[i].ItemArray[0].ToString();
					h = wb.InsertHeader(name, name, zeile);
					// Continues from the row number the returned header reports, so the next row
					// follows that header.
					zeile = h.Zeilennummer;
					// Columns 1 and 2 are joined with a space, and null parts become empty: null
					// and "x" give " x".
					h.Zeile.InsertVal(LoopIndex, gridData.Rows[i].ItemArray[1]?.ToString() + " " + gridData.Rows[i].ItemArray[2]?.ToString());
					zeile++;
				}
			}
		}

		private void fillResults(int LoopIndex, ProjektvergleichModel wb, ResultsAndPath project)
		{
			int zeile = 0;
			wb.InsertHeader("", "", zeile);
			zeile++;
			var h = wb.InsertHeader("", Infrastructure.Resources.Properties.Resources.RS_Ergebnisse, zeile);
			zeile++;
			var simulationResults = project.ProjectModel.ResultModel.SimulationResultsModel;
			var sr = new SimulationFrameworkController();
			string currentHash = sr.GetHashFromPlant();
			// Unlike the economy section, results also count as not calculated when ModelString
			// differs from the hash of the current plant.
			if (simulationResults.Data.ModelString == "" || simulationResults.Data.ModelString != currentHash)
			{
				h.Zeile.InsertVal(LoopIndex, Infrastructure.Resources.Properties.Resources.RS_NichtBerechnet);
			}
			else
			{
				var rp = new ResultsPresenter(project.ProjectModel);
				ResultsGroup.ResultsTable gridData = rp.CreateGridSimulation();
				for (int i = 0; i < gridData.Rows.Count; i++)
				{
					h = wb.InsertHeader(gridData.Rows[i].ItemArray[0].ToString(), gridData.Rows[i].ItemArray[0].ToString(), zeile);
					zeile = h.Zeilennummer;
					h.Zeile.InsertVal(LoopIndex, gridData.Rows[i].ItemArray[1]?.ToString() + " " + gridData.Rows[i].ItemArray[2]?.ToString());
					zeile++;
				}
			}
		}

		private ProjektvergleichModel fill_Status(int LoopIndex, ProjektvergleichModel wb, StatusObjectAndPath project)
		{
			int zeile = 0;
			// Row 0 holds the file name. For the current project it comes from the original path.
			wb.InsertHeader("", Infrastructure.Resources.Properties.Resources.RS_Dateiname, zeile).Zeile.InsertVal(LoopIndex, Path.GetFileName(project.Pfad));
			zeile++;

			// falls status vorhanden, einfüllen
			foreach (KeyValuePair<string, List<IRow>> e in project.Status)
			{
				foreach (IRow c in e.Value)
				{
					// The header is keyed by group key and row text, and the value goes into this
					// project's column.
					var h = wb.InsertHeader(e.Key, c.Text1, zeile);
					zeile = h.Zeilennummer;
					h.Zeile.InsertVal(LoopIndex, c.Text2);
					zeile++;
					// A Group row is followed by one row per content entry and then a blank row.
					if (c is Group g)
					{
						foreach (Row t in g.Content)
						{
							wb.InsertHeader("", t.Text1, zeile).Zeile.InsertVal(LoopIndex, t.Text2);
							zeile++;
						}
						wb.InsertHeader("", "", zeile);
						zeile++;
					}
				}
				// nach meinen Headern leerzeile einfügen
				if (wb.ElementAt(zeile - 1).Text1 != "")
				{
					wb.InsertHeader("", "", zeile);
					zeile++;
				}
			}
			return wb;
		}


		// Help
		private void button_help_Click(object sender, EventArgs e)
		{
			// The button and the form's HelpRequested (F1) handler open the same help topic.
			HelpController hc = new HelpController();
			hc.ShowHelp(HelpIDs.ProjectComparison);
		}

		// Help
		private void ultraWinToolTipManager1_Showing(object sender, HelpEventArgs e)
		{
			HelpController hc = new HelpController();
			hc.ShowHelp(HelpIDs.ProjectComparison);
		}

		private int _HoveredItem_Left;
		private int _HoveredItem_Right;

		private void listBoxProjekte_MouseMove(object sender, MouseEventArgs e)
		{
			// The screen position is converted to list coordinates, and IndexFromPoint gives -1
			// off any item.
			Point mouseScreenLocation = MousePosition;
			Point relativeListBoxLocation = listBoxProjekte.PointToClient(mouseScreenLocation);
			int itemUnderTheMouseCursorIndex = listBoxProjekte.IndexFromPoint(relativeListBoxLocation);

			// The tooltip is touched only when the hovered index changes. Over empty space the
			// last text stays set.
			if (_HoveredItem_Left != itemUnderTheMouseCursorIndex)
			{
				_HoveredItem_Left = itemUnderTheMouseCursorIndex;
				if (_HoveredItem_Left > -1)
				{
					// The tooltip is deactivated while its text is replaced and then reactivated.
					ultraWinToolTipManager_ProjektDateien.Active = false;
					ultraWinToolTipManager_ProjektDateien.SetToolTip(listBoxProjekte, listBoxProjekte.Items[_HoveredItem_Left].ToString());
					ultraWinToolTipManager_ProjektDateien.Active = true;
				}
			}
		}

		/// <summary>
		/// Same logic for the right list, with its own hover index so the two lists do not disturb
		/// each other.
		/// </summary>
		private void listBox_ZuVergleichendeProjekte_MouseMove(object sender, MouseEventArgs e)
		{
			Point mouseScreenLocation = MousePosition;
			Point relativeListBoxLocation = listBox_ZuVergleichendeProjekte.PointToClient(mouseScreenLocation);
			int itemUnderTheMouseCursorIndex = listBox_ZuVergleichendeProjekte.IndexFromPoint(relativeListBoxLocation);

			if (_HoveredItem_Right != itemUnderTheMouseCursorIndex)
			{
				_HoveredItem_Right = itemUnderTheMouseCursorIndex;
				if (_HoveredItem_Right > -1)
				{
					ultraWinToolTipManager_ProjektDateien.Active = false;
					ultraWinToolTipManager_ProjektDateien.SetToolTip(listBox_ZuVergleichendeProjekte, listBox_ZuVergleichendeProjekte.Items[_HoveredItem_Right].ToString());
					ultraWinToolTipManager_ProjektDateien.Active = true;
				}
			}
		}
	}
}

/*
 * A dialog for comparing saved projects side by side. The user picks up to five project files from
 * one folder, plus the currently open project if the checkbox is ticked. On OK the form loads each
 * project in turn through the presenter, then turns its status rows, simulation results and
 * economy results into one column of a comparison table. The left list shows the folder's files,
 * while the right list and `_projektdateiliste` hold the chosen ones together with their full
 * paths. Loading replaces the open project, so the form reloads the original project or starts a
 * new one after showing the comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ProgramConfiguration;
using static QuareTix.PV.Main.Results.ResultsGroup;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FormProjektvergleich : Form
    {
        private readonly MainPresenter _presenter;
        private string _aktuellesProjekt;
        /// <summary>
        /// Runs alongside `_lbx2`: each entry pairs a shown file name with the full path built from
        /// the folder at the time it was added. On OK the current project is appended with an empty
        /// `Dateiname`.
        /// </summary>
        private List<Projektdatei> _projektdateiliste;
        /// <summary>
        /// Index of the left-list item last used for the tooltip, with -1 meaning none yet. The
        /// tooltip text is only reset when the item under the cursor changes.
        /// </summary>
        private int _autotooltippsllVar;
        /// <summary>
        /// Same as the field above, but for the right list.
        /// </summary>
        private int _autotooltipssrVar;
        private IContainer components;
        private Button _buttonSelectFolder;
        private FolderBrowserDialog _folderPath;
        private Label _label1;
        private ListBox _lbx1;
        private TableLayoutPanel _tableP1;
        private Panel _panelRSAO;
        private Button _helpButton;
        private Button _buttonCancel;
        private Button _buttonOK;
        private TableLayoutPanel _tableLayoutPanel;
        private Label _label2;
        private ListBox _lbx2;
        private CheckBox _checkBoxAktuellesProjekt;
        private Button _buttonHinzufügen;
        private Button _buttonEntfernen;
        private TableLayoutPanel _tableLayoutPanel1;
        private AlsavexTextBox _path;
        private ToolTip _autotooltip;

        public FormProjektvergleich(MainPresenter presenter)
        {
            // Set to -1 so the first hover over any item, index 0 included, counts as a change and
            // sets the tooltip.
            _autotooltippsllVar = -1;
            _autotooltipssrVar = -1;
            // Must run before any control field is used below.
            this.InitializeComponent();
            _presenter = presenter;
            // Captured before anything is loaded. `OnButtonOkClick` loads other projects and uses
            // this value afterwards to restore the open project.
            _aktuellesProjekt = ProjectController.FileName;
            if (string.IsNullOrEmpty(_aktuellesProjekt))
            {
                // Without a file name the current project cannot be reloaded by path, so it cannot
                // be offered for comparison.
                _checkBoxAktuellesProjekt.Visible = false;
            }

            GuiConfig.Instance.ConfigureControls(this);
            SetTexts();

            // An empty remembered comparison folder falls back to the user projects folder, and
            // that choice is stored for later calls.
            if (string.IsNullOrEmpty(ProgramManagement.Paths.ProjektvergleichDir))
            {
                ProgramManagement.Paths.ProjektvergleichDir = ProgramManagement.Paths.UserProjectsDir;
            }

            _path.Text = ProgramManagement.Paths.ProjektvergleichDir;
            _tableP1.BackColor = ProgramManagement.Gui.Colors.BackGround;
            _projektdateiliste = new List<Projektdatei>();
            // The folder must exist here, because the list fill throws otherwise.
            BefülleProjekteListe();
        }

        private void SetTexts()
        {
            Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projektvergleich;
            _label1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ProjekteImVerzeichnis;
            _label2.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ZuVergleichendeProjekte;
            _checkBoxAktuellesProjekt.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AktuellesProjekt;
            _buttonOK.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            _buttonCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
        }

        private void OnButtonSelectFolderClick(object sender, EventArgs e)
        {
            // The dialog starts at the folder currently shown, and only existing folders can be
            // picked.
            _folderPath.ShowNewFolderButton = false;
            _folderPath.Description = string.Format(Res.RS_WaehlenSieDasNeueVerzeichnisAus, Resources.RS_WaehlenSieDasNeueVerzeichnisAus);
            _folderPath.SelectedPath = _path.Text;
            if (_folderPath.ShowDialog(this) == DialogResult.OK)
            {
                // The new folder is stored both in the text box and in the program paths, so the
                // next opening of this form starts there.
                _path.Text = FileFunctions.IncludeSlash(_folderPath.SelectedPath);
                ProgramManagement.Paths.ProjektvergleichDir = _path.Text;
            }

            // Runs on Cancel too, so the left list is always rebuilt from the folder on disk.
            // Files already moved to the right list show up on the left again.
            BefülleProjekteListe();
        }

        private void BefülleProjekteListe()
        {
            string verzeichnis = _path.Text;
            _lbx1.Items.Clear();
            // Only files with the project file extension in this folder, not subfolders, are listed. An
            // invalid or missing folder throws from Directory.GetFiles.
            string[] dateien = Directory.GetFiles(verzeichnis, "*." + SerializationManager.PVProjectExtension);
            foreach (string _dateiname in dateien)
            {
                string namedieseNeu = Path.GetFileName(_dateiname);
                _lbx1.Items.Add(namedieseNeu);
            }
        }

        /// <summary>
        /// Moves the selected left-list files to the right list, keeping the total at five at most.
        /// `anzahl` counts places already taken, including the current project when checked. For
        /// example, with three files listed and the checkbox ticked, `anzahl` starts at 4, so only
        /// the first of three selected files is taken.
        /// </summary>
        private void OnButtonAddClick(object sender, EventArgs e)
        {
            if (_lbx1.SelectedItem != null)
            {
                int anzahl = _lbx2.Items.Count;
                if (_checkBoxAktuellesProjekt.Checked)
                {
                    anzahl++;
                }

                // The selection is copied first because removing items from `_lbx1` below would
                // change `SelectedItems` while it is being read.
                List<object> selected = new List<object>();
                for (int i = 0; (anzahl < 5) && (i < _lbx1.SelectedItems.Count); ++i, ++anzahl)
                {
                    selected.Add(_lbx1.SelectedItems[i]);
                }

                foreach (object _zeile in selected)
                {
                    bool existsAlready = false;
                    // Duplicates are found by full path, so a file with the same name from a
                    // different folder still counts as new.
                    foreach (Projektdatei _projektdatei in _projektdateiliste)
                    {
                        string _pfad = FileFunctions.IncludeSlash(_path.Text) + _zeile;
                        if (_projektdatei.Pfad == _pfad)
                        {
                            existsAlready = true;
                        }
                    }

                    if (!existsAlready)
                    {
                        _lbx2.Items.Add(_zeile);
                        Projektdatei _projektdatei = new Projektdatei
                        {
                            Dateiname = _zeile.ToString(),
                            Pfad = FileFunctions.IncludeSlash(_path.Text) + _zeile
                        };
                        _projektdateiliste.Add(_projektdatei);
                    }
                }

                // Every item taken is removed from the left list, including one skipped as a
                // duplicate.
                for (int i = selected.Count - 1; i >= 0; i--)
                {
                    _lbx1.Items.Remove(selected[i]);
                }
            }

            // Add stays enabled while fewer than five entries are listed, or fewer than four when
            // the current project is checked (it takes the fifth place).
            bool enabled = (!_checkBoxAktuellesProjekt.Checked && (_lbx2.Items.Count < 5)) || (_checkBoxAktuellesProjekt.Checked && (_lbx2.Items.Count < 4));
            _buttonHinzufügen.Enabled = enabled;
            _checkBoxAktuellesProjekt.Enabled = enabled;
            // Reselecting the first remaining item lets repeated clicks keep moving files without
            // the user clicking in the list again.
            if ((_lbx1.SelectedItems.Count == 0) && (_lbx1.Items.Count > 0))
            {
                _lbx1.SelectedItem = _lbx1.Items[0];
            }
        }

        /// <summary>
        /// Moves selected right-list entries back. An entry returns to the top of the left list
        /// only if its stored path lies in the folder shown now. Entries added from another folder
        /// are simply dropped.
        /// </summary>
        private void OnButtonRemoveClick(object sender, EventArgs e)
        {
            if (_lbx2.SelectedItem == null)
            {
                return;
            }

            List<object> selected = new List<object>();
            foreach (object _zeile in _lbx2.SelectedItems)
            {
                selected.Add(_zeile);
                foreach (Projektdatei _projektdatei in _projektdateiliste)
                {
                    if (_projektdatei.Dateiname == _zeile.ToString())
                    {
                        string pfad = FileFunctions.IncludeSlash(_path.Text) + _zeile;
                        if (_projektdatei.Pfad == pfad)
                        {
                            _lbx1.Items.Insert(0, _zeile);
                        }
                    }
                }
            }

            // Entries are matched by file name alone here. If two stored entries share a name, the
            // last one found is removed.
            for (int i = selected.Count - 1; i >= 0; i--)
            {
                _lbx2.Items.Remove(selected[i]);
                Projektdatei _PDzusRemove = null;
                foreach (Projektdatei _projektdatei in _projektdateiliste)
                {
                    if (_projektdatei.Dateiname == selected[i].ToString())
                    {
                        _PDzusRemove = _projektdatei;
                    }
                }
                if (_PDzusRemove != null)
                {
                    _projektdateiliste.Remove(_PDzusRemove);
                }
            }

            // Same capacity rule as in `OnButtonAddClick`: five entries, or four plus the current
            // project.
            bool enabled = (!_checkBoxAktuellesProjekt.Checked && (_lbx2.Items.Count < 5)) || (_checkBoxAktuellesProjekt.Checked && (_lbx2.Items.Count < 4));
            _buttonHinzufügen.Enabled = enabled;
            _checkBoxAktuellesProjekt.Enabled = enabled;
            if (_lbx2.Items.Count != 0)
            {
                _lbx2.SelectedItem = _lbx2.Items[0];
            }
        }

        private void OnButtonOkClick(object sender, EventArgs e)
        {
            // An empty comparison is refused, and `DialogResult.None` keeps the form from closing
            // with OK.
            if (_lbx2.Items.Count == 0)
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWaehlenSieEinProjektAus);
                _buttonOK.DialogResult = DialogResult.None;
                return;
            }

            _buttonOK.DialogResult = DialogResult.OK;
            // The current project is appended last, so it always fills the highest column index in
            // use.
            if (_checkBoxAktuellesProjekt.Checked)
            {
                Projektdatei _projektdatei = new Projektdatei
                {
                    Dateiname = "",
                    Pfad = _aktuellesProjekt
                };
                _projektdateiliste.Add(_projektdatei);
            }

            // One model each for status, results and economy. Each numbers its rows from 0
            // independently, and they are joined afterwards in that order.
            ProjektvergleichModel model0 = new ProjektvergleichModel();
            ProjektvergleichModel model1 = new ProjektvergleichModel();
            ProjektvergleichModel modelAaG = new ProjektvergleichModel();
            int counter = 0;

            foreach (Projektdatei _projektdatei in _projektdateiliste)
            {
                // Load errors are kept from popping up message boxes for each project in the loop.
                QuareTix.PV.Main.Serialization.Load.WithMessageBox = false;
                _presenter.LoadProject(_projektdatei.Pfad);
                StatusObjectAndPath _statusAUndP = new StatusObjectAndPath();
                ResultsAndPath _resultsAndPath = new ResultsAndPath();
                Dictionary<string, List<IRow>> _statusKopie = new Dictionary<string, List<IRow>>();
                // A new dictionary is made holding the same key and list references as the
                // reporter's current status.
                foreach (KeyValuePair<string, List<IRow>> _keyvaluepair in _presenter.StatusReporter.StatusContent)
                {
                    _statusKopie.Add(_keyvaluepair.Key, _keyvaluepair.Value);
                }

                _statusAUndP.Pfad = _projektdatei.Pfad;
                _statusAUndP.Status = _statusKopie;

                _resultsAndPath.Pfad = _projektdatei.Pfad;
                // `ProjectController.ProjectModel` refers to the project just loaded, so all three
                // `Process` calls must finish before the next iteration loads another one.
                _resultsAndPath.ProjectModel = ProjectController.ProjectModel;

                // `counter` is the column index, 0 to 4, shared by all three models for this
                // project.
                ProcessStatus(counter, model0, _statusAUndP);
                ProcessResults(counter, model1, _resultsAndPath);
                ProcessEconomy(counter, modelAaG, _resultsAndPath);
                counter++;
            }

            ProjektvergleichModel model = new ProjektvergleichModel();
            model.AddRange(model0);
            model.AddRange(model1);
            model.AddRange(modelAaG);

            // Only `ProcessStatus` sets file names, so they are copied from the status model.
            model.Dateiname1 = model0.Dateiname1;
            model.Dateiname2 = model0.Dateiname2;
            model.Dateiname3 = model0.Dateiname3;
            model.Dateiname4 = model0.Dateiname4;
            model.Dateiname5 = model0.Dateiname5;

            // The comparison view is shown modally, using the handle of this form's owner.
            MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<ProjektvergleichModel>(PublicViewId.ProjektvergleichWindow, model, Owner.Handle)).ShowDialog();
            // Restores what was open before the loop replaced it: a new project if it was never
            // saved, otherwise the original file.
            if (string.IsNullOrEmpty(_aktuellesProjekt))
            {
                QuareTix.PV.Main.Serialization.Load.NewProject();
            }
            else
            {
                _presenter.LoadProject(_aktuellesProjekt);
            }
            Close();
        }

        /// <summary>
        /// Fills one column of the economy section. Row 0 is an "NA" header and row 1 is the
        /// section heading. If the project has no stored simulation, the heading row gets the "not
        /// calculated" text and nothing more. Otherwise each economy table row becomes a row keyed
        /// by its first cell, with "second: third" cell as the value.
        /// </summary>
        private void ProcessEconomy(int index, ProjektvergleichModel model, ResultsAndPath _resultsAndPath)
        {
            int rowNumer = 0;
            model.InsertHeader("", "NA", rowNumer);
            rowNumer++;
            ZeilenDTO zeile = model.InsertHeader("", Resources.RS_Wirtschaftlichkeit, rowNumer);
            rowNumer++;
            if (_resultsAndPath.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString == "")
            {
                zeile.Zeile.InsertVal(index, Resources.RS_NichtBerechnet);
                return;
            }

            ResultsPresenter _resultsPresenter = new ResultsPresenter(_resultsAndPath.ProjectModel);
            ResultsTable econResults = _resultsPresenter.EconomyResultGroup().MainTable;
            for (int i = 0; i < econResults.Rows.Count; i++)
            {
                String text = econResults.Rows[i].ItemArray[0].ToString();
                zeile = model.InsertHeader(text, text, rowNumer);
                // The row number returned by `InsertHeader` is used to continue, so the next
                // insert follows the row the model actually used for this key.
                rowNumer = zeile.Zeilennummer;

                zeile.Zeile.InsertVal(index, Convert.ToString(econResults.Rows[i].ItemArray[1]) + ": " + Convert.ToString(econResults.Rows[i].ItemArray[2]));
                rowNumer++;
            }
        }

        /// <summary>
        /// Same layout as `ProcessEconomy`, but for the simulation result grid. Results also count
        /// as not calculated when the stored model string differs from `GetHashFromPlant()`. That
        /// call is made right after loading, so it reflects the project being processed.
        /// </summary>
        private void ProcessResults(int index, ProjektvergleichModel model, ResultsAndPath _resultsAndPath)
        {
            int rowNumer = 0;
            model.InsertHeader("", "NA", rowNumer);
            rowNumer++;
            ZeilenDTO zeile = model.InsertHeader("", Resources.RS_Ergebnisse, rowNumer);
            rowNumer++;
            SimulationResultsModel _simulationResultsModel = _resultsAndPath.ProjectModel.ResultModel.SimulationResultsModel;
            string _modelString = new SimulationFrameworkController().GetHashFromPlant();
            if ((_simulationResultsModel.Data.ModelString == "") || (_simulationResultsModel.Data.ModelString != _modelString))
            {
                zeile.Zeile.InsertVal(index, Resources.RS_NichtBerechnet);
                return;
            }

            ResultsPresenter _resultsPresenter = new ResultsPresenter(_resultsAndPath.ProjectModel);
            ResultsTable _gridSimulation = _resultsPresenter.CreateGridSimulation(false).MainTable;
            for (int i = 0; i < _gridSimulation.Rows.Count; i++)
            {
                zeile = model.InsertHeader(_gridSimulation.Rows[i].ItemArray[0].ToString(), _gridSimulation.Rows[i].ItemArray[0].ToString(), rowNumer);
                rowNumer = zeile.Zeilennummer;
                zeile.Zeile.InsertVal(index, Convert.ToString(_gridSimulation.Rows[i].ItemArray[1]) + ": " + Convert.ToString(_gridSimulation.Rows[i].ItemArray[2]));
                rowNumer++;
            }
        }

        /// <summary>
        /// Maps column index 0 to 4 onto `Dateiname1` to `Dateiname5`. Any other index is ignored.
        /// </summary>
        private void InsertDateiname(ProjektvergleichModel _model, int index, string _name)
        {
            switch (index)
            {
                case 0:
                    _model.Dateiname1 = _name;
                    break;
                case 1:
                    _model.Dateiname2 = _name;
                    break;
                case 2:
                    _model.Dateiname3 = _name;
                    break;
                case 3:
                    _model.Dateiname4 = _name;
                    break;
                case 4:
                    _model.Dateiname5 = _name;
                    break;
            }
        }

        /// <summary>
        /// Fills one column from a project's status. Each section key gives one row per status
        /// entry, keyed by that section. A `Group` is followed by its content rows, which have
        /// empty keys, and then a blank spacer row. For example, a section holding a plain row and
        /// a group of two rows gives rows 0 to 4, the last being the blank spacer.
        /// </summary>
        private ProjektvergleichModel ProcessStatus(int index, ProjektvergleichModel _tablemodel, StatusObjectAndPath _statusAndPath)
        {
            InsertDateiname(_tablemodel, index, Path.GetFileName(_statusAndPath.Pfad));

            int rowCounter = 0;
            foreach (KeyValuePair<string, List<IRow>> datei in _statusAndPath.Status)
            {
                foreach (IRow rowStatus in datei.Value)
                {
                    ZeilenDTO zeile = _tablemodel.InsertHeader(datei.Key, rowStatus.Text1, rowCounter);
                    rowCounter = zeile.Zeilennummer;
                    zeile.Zeile.InsertVal(index, rowStatus.Text2);
                    rowCounter++;

                    if (rowStatus is Group)
                    {
                        foreach (Row row in (rowStatus as Group).Content)
                        {
                            _tablemodel.InsertHeader("", row.Text1, rowCounter).Zeile.InsertVal(index, row.Text2);
                            rowCounter++;
                        }

                        _tablemodel.InsertHeader("", "", rowCounter);
                        rowCounter++;
                    }
                }

                // A blank separator row is added after a section unless the last row written is
                // already blank, such as the spacer after a group.
                if (_tablemodel.ElementAt(rowCounter - 1).Text1 != "")
                {
                    _tablemodel.InsertHeader("", "", rowCounter);
                    rowCounter++;
                }
            }

            return _tablemodel;
        }

        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            // The help button and the F1 help request both open the same help topic.
            new HelpController().ShowHelp(HelpIDs.ProjectComparison);
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new HelpController().ShowHelp(HelpIDs.ProjectComparison);
        }

        /// <summary>
        /// Sets the left list's tooltip to the full text of the hovered item, which may be wider
        /// than the list. Moving off the items (index -1) records the change but leaves the old
        /// tooltip text in place.
        /// </summary>
        private void OnListBoxMouseMove(object sender, MouseEventArgs e)
        {
            Point p = Cursor.Position;

            Point _point = _lbx1.PointToClient(p);
            int _index = _lbx1.IndexFromPoint(_point);
            if ((_autotooltippsllVar) != _index)
            {
                _autotooltippsllVar = _index;
                if (_autotooltippsllVar > -1)
                {
                    // Turning the tooltip off and on again makes the new text show while the
                    // cursor stays over the same control.
                    _autotooltip.Active = false;
                    _autotooltip.SetToolTip(_lbx1, _lbx1.Items[_autotooltippsllVar].ToString());
                    _autotooltip.Active = true;
                }
            }
        }

        /// <summary>
        /// Same as `OnListBoxMouseMove`, but for the right list and its own last-index field.
        /// </summary>
        private void OnListBoxMouseMove1(object sender, MouseEventArgs e)
        {
            Point p = Cursor.Position;

            Point _point = _lbx2.PointToClient(p);
            int _index = _lbx2.IndexFromPoint(_point);
            if ((_autotooltipssrVar) != _index)
            {
                _autotooltipssrVar = _index;
                if (_autotooltipssrVar > -1)
                {
                    _autotooltip.Active = false;
                    _autotooltip.SetToolTip(_lbx2, _lbx2.Items[_autotooltipssrVar].ToString());
                    _autotooltip.Active = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // `components` owns the tooltip, so disposing it releases the tooltip too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both lists allow extended multi-selection, which the add and remove
        /// handlers work with. `_path` is disabled, so the folder can only change through the
        /// folder button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProjektvergleich));
            _buttonSelectFolder = new Button();
            _folderPath = new FolderBrowserDialog();
            _label1 = new Label();
            _lbx1 = new ListBox();
            _tableP1 = new TableLayoutPanel();
            _panelRSAO = new Panel();
            _helpButton = new Button();
            _buttonCancel = new Button();
            _buttonOK = new Button();
            _tableLayoutPanel = new TableLayoutPanel();
            _label2 = new Label();
            _lbx2 = new ListBox();
            _checkBoxAktuellesProjekt = new CheckBox();
            _buttonHinzufügen = new Button();
            _buttonEntfernen = new Button();
            _tableLayoutPanel1 = new TableLayoutPanel();
            _path = new AlsavexTextBox();
            _autotooltip = new ToolTip(components);
            _tableP1.SuspendLayout();
            _panelRSAO.SuspendLayout();
            _tableLayoutPanel.SuspendLayout();
            _tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // _buttonSelectFolder
            // 
            _buttonSelectFolder.Anchor = AnchorStyles.Left;
            _buttonSelectFolder.FlatStyle = FlatStyle.System;
            _buttonSelectFolder.Image = (Image)resources.GetObject(nameof(_buttonSelectFolder) + ".Image");
            _buttonSelectFolder.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonSelectFolder.ImeMode = ImeMode.NoControl;
            _buttonSelectFolder.Location = new Point(424, 6);
            _buttonSelectFolder.Margin = new Padding(4);
            _buttonSelectFolder.Name = nameof(_buttonSelectFolder);
            _buttonSelectFolder.Size = new Size(22, 22);
            _buttonSelectFolder.TabIndex = 2;
            _buttonSelectFolder.UseVisualStyleBackColor = true;
            _buttonSelectFolder.Click += OnButtonSelectFolderClick;
            // 
            // _label1
            // 
            _label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _label1.AutoSize = true;
            _label1.Location = new Point(13, 27);
            _label1.Name = nameof(_label1);
            _label1.Size = new Size(193, 13);
            _label1.TabIndex = 4;
            // 
            // _lbx1
            // 
            _lbx1.Dock = DockStyle.Fill;
            _lbx1.FormattingEnabled = true;
            _lbx1.Location = new Point(13, 78);
            _lbx1.Name = nameof(_lbx1);
            _tableLayoutPanel.SetRowSpan(_lbx1, 2);
            _lbx1.SelectionMode = SelectionMode.MultiExtended;
            _lbx1.Size = new Size(444, 346);
            _lbx1.TabIndex = 5;
            _lbx1.MouseMove += OnListBoxMouseMove;
            // 
            // _tableP1
            // 
            _tableP1.BackColor = Color.Transparent;
            _tableP1.ColumnCount = 1;
            _tableP1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableP1.Controls.Add(_panelRSAO, 0, 0);
            _tableP1.Controls.Add(_tableLayoutPanel, 0, 0);
            _tableP1.Dock = DockStyle.Fill;
            _tableP1.Location = new Point(0, 0);
            _tableP1.Margin = new Padding(0);
            _tableP1.Name = nameof(_tableP1);
            _tableP1.RowCount = 2;
            _tableP1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableP1.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            _tableP1.Size = new Size(956, 485);
            _tableP1.TabIndex = 6;
            // 
            // _panelRSAO
            // 
            _panelRSAO.Controls.Add(_helpButton);
            _panelRSAO.Controls.Add(_buttonCancel);
            _panelRSAO.Controls.Add(_buttonOK);
            _panelRSAO.Dock = DockStyle.Fill;
            _panelRSAO.Location = new Point(0, 444);
            _panelRSAO.Margin = new Padding(0);
            _panelRSAO.Name = nameof(_panelRSAO);
            _panelRSAO.Padding = new Padding(8);
            _panelRSAO.Size = new Size(956, 41);
            _panelRSAO.TabIndex = 2;
            // 
            // _helpButton
            // 
            _helpButton.Anchor = AnchorStyles.Right;
            _helpButton.FlatStyle = FlatStyle.System;
            _helpButton.Image = Images.help;
            _helpButton.ImeMode = ImeMode.NoControl;
            _helpButton.Location = new Point(743, 9);
            _helpButton.Margin = new Padding(4);
            _helpButton.Name = nameof(_helpButton);
            _helpButton.Size = new Size(30, 25);
            _helpButton.TabIndex = 12;
            _helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
            _helpButton.UseVisualStyleBackColor = true;
            _helpButton.Click += OnHelpButtonClick;
            // 
            // _buttonCancel
            // 
            _buttonCancel.Anchor = AnchorStyles.Right;
            _buttonCancel.DialogResult = DialogResult.Cancel;
            _buttonCancel.FlatStyle = FlatStyle.System;
            _buttonCancel.Location = new Point(865, 9);
            _buttonCancel.Margin = new Padding(5);
            _buttonCancel.Name = nameof(_buttonCancel);
            _buttonCancel.Size = new Size(80, 25);
            _buttonCancel.TabIndex = 4;
            _buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _buttonOK
            // 
            _buttonOK.Anchor = AnchorStyles.Right;
            _buttonOK.FlatStyle = FlatStyle.System;
            _buttonOK.Location = new Point(780, 9);
            _buttonOK.Name = nameof(_buttonOK);
            _buttonOK.Size = new Size(80, 25);
            _buttonOK.TabIndex = 3;
            _buttonOK.UseVisualStyleBackColor = true;
            _buttonOK.Click += OnButtonOkClick;
            // 
            // _tableLayoutPanel
            // 
            _tableLayoutPanel.ColumnCount = 5;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            _tableLayoutPanel.Controls.Add(_lbx1, 1, 3);
            _tableLayoutPanel.Controls.Add(_label2, 3, 1);
            _tableLayoutPanel.Controls.Add(_lbx2, 3, 3);
            _tableLayoutPanel.Controls.Add(_checkBoxAktuellesProjekt, 3, 2);
            _tableLayoutPanel.Controls.Add(_buttonHinzufügen, 2, 3);
            _tableLayoutPanel.Controls.Add(_buttonEntfernen, 2, 4);
            _tableLayoutPanel.Controls.Add(_tableLayoutPanel1, 1, 2);
            _tableLayoutPanel.Controls.Add(_label1, 1, 1);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            _tableLayoutPanel.Location = new Point(3, 3);
            _tableLayoutPanel.Name = nameof(_tableLayoutPanel);
            _tableLayoutPanel.RowCount = 6;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tableLayoutPanel.Size = new Size(950, 438);
            _tableLayoutPanel.TabIndex = 1;
            // 
            // _label2
            // 
            _label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _label2.AutoSize = true;
            _label2.Location = new Point(493, 27);
            _label2.Name = nameof(_label2);
            _label2.Size = new Size(142, 13);
            _label2.TabIndex = 7;
            // 
            // _lbx2
            // 
            _lbx2.Dock = DockStyle.Fill;
            _lbx2.FormattingEnabled = true;
            _lbx2.Location = new Point(493, 78);
            _lbx2.Name = nameof(_lbx2);
            _tableLayoutPanel.SetRowSpan(_lbx2, 2);
            _lbx2.SelectionMode = SelectionMode.MultiExtended;
            _lbx2.Size = new Size(444, 346);
            _lbx2.TabIndex = 8;
            _lbx2.MouseMove += OnListBoxMouseMove1;
            // 
            // _checkBoxAktuellesProjekt
            // 
            _checkBoxAktuellesProjekt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _checkBoxAktuellesProjekt.AutoSize = true;
            _checkBoxAktuellesProjekt.Location = new Point(493, 55);
            _checkBoxAktuellesProjekt.Name = nameof(_checkBoxAktuellesProjekt);
            _checkBoxAktuellesProjekt.Size = new Size(105, 17);
            _checkBoxAktuellesProjekt.TabIndex = 9;
            _checkBoxAktuellesProjekt.UseVisualStyleBackColor = true;
            // 
            // _buttonHinzufügen
            // 
            _buttonHinzufügen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _buttonHinzufügen.FlatStyle = FlatStyle.System;
            _buttonHinzufügen.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonHinzufügen.ImeMode = ImeMode.NoControl;
            _buttonHinzufügen.Location = new Point(464, 225);
            _buttonHinzufügen.Margin = new Padding(4);
            _buttonHinzufügen.Name = nameof(_buttonHinzufügen);
            _buttonHinzufügen.Size = new Size(22, 22);
            _buttonHinzufügen.TabIndex = 10;
            _buttonHinzufügen.UseVisualStyleBackColor = true;
            _buttonHinzufügen.Click += OnButtonAddClick;
            // 
            // _buttonEntfernen
            // 
            _buttonEntfernen.FlatStyle = FlatStyle.System;
            _buttonEntfernen.ImageAlign = ContentAlignment.MiddleLeft;
            _buttonEntfernen.ImeMode = ImeMode.NoControl;
            _buttonEntfernen.Location = new Point(464, 255);
            _buttonEntfernen.Margin = new Padding(4);
            _buttonEntfernen.Name = nameof(_buttonEntfernen);
            _buttonEntfernen.Size = new Size(22, 22);
            _buttonEntfernen.TabIndex = 11;
            _buttonEntfernen.UseVisualStyleBackColor = true;
            _buttonEntfernen.Click += OnButtonRemoveClick;
            // 
            // _tableLayoutPanel1
            // 
            _tableLayoutPanel1.ColumnCount = 2;
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            _tableLayoutPanel1.Controls.Add(_buttonSelectFolder, 1, 0);
            _tableLayoutPanel1.Controls.Add(_path, 0, 0);
            _tableLayoutPanel1.Dock = DockStyle.Fill;
            _tableLayoutPanel1.Location = new Point(10, 40);
            _tableLayoutPanel1.Margin = new Padding(0);
            _tableLayoutPanel1.Name = nameof(_tableLayoutPanel1);
            _tableLayoutPanel1.RowCount = 1;
            _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanel1.Size = new Size(450, 35);
            _tableLayoutPanel1.TabIndex = 12;
            // 
            // _path
            // 
            _path.BorderColor = Color.FromArgb(156, 194, 215);
            _path.BorderColorFocused = Color.FromArgb(120, 170, 200);
            _path.BorderColorHover = Color.FromArgb(150, 170, 200);
            _path.BorderRadius = 0;
            _path.Dock = DockStyle.Fill;
            _path.Enabled = false;
            _path.Location = new Point(3, 3);
            _path.MaxLength = int.MaxValue;
            _path.Multiline = false;
            _path.Name = nameof(_path);
            _path.Padding = new Padding(5);
            _path.Size = new Size(414, 29);
            _path.TabIndex = 3;
            // 
            // FormProjektvergleich
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(956, 485);
            Controls.Add(_tableP1);
            MinimumSize = new Size(300, 300);
            Name = nameof(FormProjektvergleich);
            ShowIcon = false;
            HelpRequested += OnHelpRequested;
            _tableP1.ResumeLayout(false);
            _panelRSAO.ResumeLayout(false);
            _tableLayoutPanel.ResumeLayout(false);
            _tableLayoutPanel.PerformLayout();
            _tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

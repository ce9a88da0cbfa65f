/*
 * Shows the consumption dialogs and turns the user's choice into an IConsumption value. A
 * ConsumptionService built in the constructor handles every read and write. Each command of the
 * selection dialog changes the store and then calls ReadConsumptionProfiles, so the shared
 * _consumptionSelectViewModel matches the stored profiles. StartImportSelectionDlg must run before
 * ValuesFromImportSelection, which reads the selection that dialog leaves behind. The net-metering
 * dialog maps its data into a view model with AutoMapper and copies it back on OK. SetDataTable
 * and AddEqualConsumptionProfiles are helpers that work only on the arguments they are given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AutoMapper;
using QuareTix.Common.Helper;
using QuareTix.PV.Contracts;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.GUI.Model.Consumption;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.Consumption
{
    public class VerbrauchPresenter : IVerbrauchPresenter
    {
        #region Private Fields

        /// <summary>
        /// Built once from the context resolved in the constructor; every command handler below
        /// goes through it.
        /// </summary>
        private readonly ConsumptionService _consumptionService;
        /// <summary>
        /// Replaced each time OnImport opens the import dialog, so OnStartImport always imports
        /// into the view model of the dialog that is currently open.
        /// </summary>
        private ConsumptionImportViewModel _consumptionImportViewModel;
        /// <summary>
        /// Null until StartConsumptionNetmeteringDlg has run once; after that it keeps the last
        /// dialog's values, even when the user cancelled.
        /// </summary>
        private ConsumptionNetMeteringViewModel _consumptionNetMeteringViewModel;
        /// <summary>
        /// Created anew by StartImportSelectionDlg; the command handlers and
        /// ValuesFromImportSelection all read and change this one instance.
        /// </summary>
        private ConsumptionSelectViewModel _consumptionSelectViewModel; 

        #endregion //Private Fields

        #region Constructor

        public VerbrauchPresenter()
        {
            // The context comes from the IoC container, so the service shares whatever lifetime
            // the container gives it.
            var ctx = IoCFactory.Resolve<ConsumptionDbContext>();
            _consumptionService = new ConsumptionService(ctx);
        }

        #endregion //Constructor

        #region IVerbrauchPresenter implementation

        /// <summary>
        /// Returns null if the net-metering dialog has not been opened yet.
        /// </summary>
        public ConsumptionNetMeteringViewModel GetConsumptionNetMeteringViewModel() => _consumptionNetMeteringViewModel;

        /// <summary>
        /// Treats each array in werte as one column, in the order of Date.Months, and each array
        /// index as one row. For example, two arrays of length 3 give 3 rows, each filled in the
        /// first two month columns; any further month columns are left as DBNull. Every array must
        /// be at least as long as werte[0], and werte may hold no more arrays than there are month
        /// columns.
        /// </summary>
        public DataTable SetDataTable(List<double[]> werte)
        {
            DataTable dt = new DataTable("VerbrauchGraph");

            foreach (var monat in Date.Months)
            {
                dt.Columns.Add(monat, typeof(double));
            }

            // An empty list gives a table that has the month columns but no rows, since werte[0]
            // cannot be read.
            if (werte.Count > 0)
            {
                for (int i = 0; i < werte[0].Length; i++)
                {
                    // Sized by the number of arrays rather than the number of columns, so Rows.Add
                    // fills only the leading columns.
                    object[] translate = new object[werte.Count];
                    for (int j = 0; j < werte.Count; j++)
                    {
                        translate[j] = werte[j][i];
                    }
                    dt.Rows.Add(translate);
                }
            }
            return dt;
        }

        public bool StartConsumptionNetmeteringDlg(NetMeteringConsumptionModelData data)
        {
            using (var dlg = new FormConsumptionNetMetering())
            {
                // A fresh view model for each call, so values from an earlier dialog never carry
                // over when data is null.
                _consumptionNetMeteringViewModel = new ConsumptionNetMeteringViewModel();
                
                // The map is registered through AutoMapper's static API on every call, before it
                // is used.
                Mapper.CreateMap<NetMeteringConsumptionModelData, ConsumptionNetMeteringViewModel>();

                if (data != null)
                {
                    // Copies the matching properties of data into the existing view model
                    // instance.
                    _consumptionNetMeteringViewModel = Mapper.Map(data, _consumptionNetMeteringViewModel);
                }

                // The tariff-time count and names come from the current project model, not from
                // data, so they always reflect the open project.
                BilanzierungCalculator i = new BilanzierungCalculator(ProjectController.ProjectModel);

                int anzahlTarifZeiten = i.AnzahlTarifZeiten();
                _consumptionNetMeteringViewModel.SetAnzahlTarifzeiten(anzahlTarifZeiten);
                _consumptionNetMeteringViewModel.Tarifzeitennames = i.getTarifzeitenNames();

                dlg.ViewModel = _consumptionNetMeteringViewModel;
                dlg.Initialize();

                // ShowDialog blocks until the form closes; only OK counts as confirmation.
                var ret = dlg.ShowDialog() == DialogResult.OK;

                // The reverse mapping runs only when the user confirmed and a data object was
                // passed in; the view model stays available through GetConsumptionNetMeteringViewModel.
                Mapper.CreateMap<ConsumptionNetMeteringViewModel, NetMeteringConsumptionModelData>();
                if (ret && data != null)
                {
                    Mapper.Map(_consumptionNetMeteringViewModel, data);
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns true only when the user closes the selection dialog with OK. The passed-in ids
        /// preselect items in the three lists, and totalConsumption, IsVerschieben and Strombedarf
        /// are written onto the matching items. An id that matches no item is ignored.
        /// </summary>
        public bool StartImportSelectionDlg(bool neu, Guid selectedId, double totalConsumption, bool IsVerschieben, Guid GeneratedSelectedId, double Strombedarf, Guid evId)
        {
            using (var dlg = new FormConsumptionSelection())
            {
                // Delete and help are set in the initializer and the other commands after
                // ViewModel is assigned; every command must be in place before dlg.Initialize and
                // ShowDialog.
                _consumptionSelectViewModel = new ConsumptionSelectViewModel()
                {
                    OnDelete = new DelegateCommand(OnDelete),
                    OnHelp = new DelegateCommand(OnHelp),
                };

                dlg.ViewModel = _consumptionSelectViewModel;

                _consumptionSelectViewModel.OnImport = new DelegateCommand(OnImport);
                _consumptionSelectViewModel.OnGenerate = new DelegateCommand(OnGenerate);
                _consumptionSelectViewModel.OnEinzelverbraucher = new DelegateCommand(OnEinzelverbraucher);
                _consumptionSelectViewModel.OnEdit = new DelegateCommand(OnEdit);
                _consumptionSelectViewModel.OnCopy = new DelegateCommand(OnCopy);
                _consumptionSelectViewModel.OnImportLastprofil = new DelegateCommand(OnImportLastprofil);

                // Vorhandene Profile auflisten
                ReadConsumptionProfiles();

                var item = _consumptionSelectViewModel.Items.FirstOrDefault(x => x.Id.Equals(selectedId));
                if (item != null)
                {
                    _consumptionSelectViewModel.SelectedId = selectedId;
                    // The caller's values override what was just loaded from the service, so
                    // settings made in an earlier session appear on the item again.
                    item.TotalConsumption = totalConsumption;
                    item.IsVerschieben = IsVerschieben;
                }

                var gitem = _consumptionSelectViewModel.ItemsGenerated.FirstOrDefault(x => x.Id.Equals(GeneratedSelectedId));
                if (gitem != null)
                {
                    _consumptionSelectViewModel.SelectedGeneratedId = GeneratedSelectedId;
                    gitem.Strombedarf = Strombedarf;
                }

                var eitem = _consumptionSelectViewModel.ItemsEinzelverbraucher.FirstOrDefault(x => x.Id.Equals(evId));
                if (eitem != null)
                {
                    _consumptionSelectViewModel.SelectedEinzelverbraucherId = evId;
                }

                // Initialize gets the presenter itself, after the lists and selections are filled.
                dlg.Initialize(this);

                //new selection: show all items collapsed
                if (neu)
                {
                    CollapseAll(dlg);
                }

                var ret = dlg.ShowDialog() == DialogResult.OK;

                return ret;
            }
        }

        private void CollapseAll(FormConsumptionSelection dlg)
        {
            dlg.CollapseAll();
        }

        /// <summary>
        /// Takes a snapshot of each generated item's Strombedarf keyed by Id. Ids must be unique,
        /// because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<Guid, double> GetStrombedarf(List<ConsumptionGeneratedViewModelItem> generatedItems)
        {
            Dictionary<Guid, double> stromDict = new Dictionary<Guid, double>();
            foreach (var item in generatedItems)
            {
                stromDict.Add(item.Id, item.Strombedarf);
            }
            return stromDict;
        }

        /// <summary>
        /// Writes saved values back only onto items whose Id is in the snapshot; newly loaded items
        /// that are not in it keep their loaded value.
        /// </summary>
        private void SetStrombedarf(Dictionary<Guid, double> stromdict, List<ConsumptionGeneratedViewModelItem> generatedItems)
        {
            if (stromdict.Count == 0)
            {
                return;
            }
            foreach (var item in generatedItems)
            {
                if (stromdict.ContainsKey(item.Id))
                {
                    item.Strombedarf = stromdict[item.Id];
                }
            }
        }

        /// <summary>
        /// Reloads all three lists from the service. Strombedarf is kept only in memory, so it is
        /// read from the generated items before they are cleared and restored onto the reloaded
        /// items; without this, each reload would lose what the user entered. Every command handler
        /// calls this after changing the store.
        /// </summary>
        private void ReadConsumptionProfiles()
        {
            _consumptionSelectViewModel.Items.Clear();
            
            // Must run before the Clear below, otherwise the snapshot would be empty.
            Dictionary<Guid, double> stromdict = GetStrombedarf(_consumptionSelectViewModel.ItemsGenerated);
            _consumptionSelectViewModel.ItemsGenerated.Clear();
            _consumptionSelectViewModel.ItemsEinzelverbraucher.Clear();

            var importedProfiles = _consumptionService.GetAllConsumptionProfiles();
            var generatedProfiles = _consumptionService.GetAllConsumptionGeneratedProfiles();
            var einzelVerbraucher = _consumptionService.GetAllEinzelverbraucher();

            foreach (var profile in importedProfiles)
            {
                _consumptionSelectViewModel.Items.Add(profile);
            }

            foreach (var profile in generatedProfiles)
            {
                _consumptionSelectViewModel.ItemsGenerated.Add(profile);
            }

            // Runs after the generated list is filled and before the Einzelverbraucher list is
            // filled; only the generated items carry Strombedarf.
            SetStrombedarf(stromdict, _consumptionSelectViewModel.ItemsGenerated);

            foreach (var profile in einzelVerbraucher)
            {
                _consumptionSelectViewModel.ItemsEinzelverbraucher.Add(profile);
            }

            if (_consumptionSelectViewModel.Items.FirstOrDefault() != null)
            {
                if (_consumptionSelectViewModel.SelectedId != Guid.Empty)
                {
                    _consumptionSelectViewModel.SelectedId = _consumptionSelectViewModel.Items.First().Id;
                }
            }
            if (_consumptionSelectViewModel.ItemsGenerated.FirstOrDefault() != null)
            {
                if (_consumptionSelectViewModel.SelectedGeneratedId != Guid.Empty)
                {
                    _consumptionSelectViewModel.SelectedGeneratedId =
                        _consumptionSelectViewModel.ItemsGenerated.First().Id;
                }
            }

            if (_consumptionSelectViewModel.ItemsEinzelverbraucher.FirstOrDefault() != null)
            {
                if (_consumptionSelectViewModel.SelectedEinzelverbraucherId != Guid.Empty)
                {
                    _consumptionSelectViewModel.SelectedEinzelverbraucherId =
                        _consumptionSelectViewModel.ItemsEinzelverbraucher.First().Id;
                }
            }
        }

        private void OnDelete()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Deletes the current selection in all three lists, one service call for each id,
            // before the lists are reloaded.
            _consumptionService.DeleteConsumptionProfile(_consumptionSelectViewModel.SelectedId);
            _consumptionService.DeleteGeneratedConsumptionProfile(_consumptionSelectViewModel.SelectedGeneratedId);
            _consumptionService.DeleteEinzelverbraucher(_consumptionSelectViewModel.SelectedEinzelverbraucherId);
            this.ReadConsumptionProfiles();
            Cursor.Current = Cursors.WaitCursor;
        }

        private void OnHelp()
        {
            ShowHelp(HelpIDs.ConsumptionImport);
        }

        private void OnGenerate()
        {
            // Starts from an empty item; on OK it is stored, the lists are reloaded and the new Id
            // is selected.
            FormNeuesGeneriertesProfil formNeu = new FormNeuesGeneriertesProfil();
            formNeu.Data = new ConsumptionGeneratedViewModelItem();
            using (FormNeuesGeneriertesProfil dlg = formNeu)
            {
                dlg.LoadValues();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _consumptionService.AddToDatabase(dlg.Data);
                    ReadConsumptionProfiles();
                    // dlg.Data.Id is read after the reload because the reloaded list holds new
                    // objects, and selection is done by Id.
                    _consumptionSelectViewModel.SelectedGeneratedId = dlg.Data.Id;
                }
            }
        }

        private void OnEinzelverbraucher()
        {
            FormNeuerEinzelverbraucher formNeu = new FormNeuerEinzelverbraucher();
            formNeu.Data = new EinzelverbraucherViewModelItem();
            using (FormNeuerEinzelverbraucher dlg = formNeu)
            {
                dlg.LoadValues();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _consumptionService.AddEntryToDatabase(dlg.Data);
                    ReadConsumptionProfiles();
                    _consumptionSelectViewModel.SelectedEinzelverbraucherId = dlg.Data.Id;
                }
            }
        }

        private void OnEdit()
        {
            // The Einzelverbraucher branch hands the selected item itself to the form, so the form
            // edits that object in place. If both an Einzelverbraucher and a generated item are
            // selected, both dialogs open one after the other.
            if (_consumptionSelectViewModel.SelectedEinzelverbraucherItem != null)
            {
                FormNeuerEinzelverbraucher formNeu = new FormNeuerEinzelverbraucher();
                formNeu.Data = _consumptionSelectViewModel.SelectedEinzelverbraucherItem;
                using (FormNeuerEinzelverbraucher dlg = formNeu)
                {
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _consumptionService.SaveEinzelverbraucherChangesToDatabase(dlg.Data);
                        ReadConsumptionProfiles();
                        _consumptionSelectViewModel.SelectedEinzelverbraucherId = dlg.Data.Id;
                    }
                }
            }

            if (_consumptionSelectViewModel.SelectedGeneratedItem != null)
            {
                using (FormNeuesGeneriertesProfil dlg = new FormNeuesGeneriertesProfil())
                {
                    // The generated profile is edited on a copy made with Assign, so cancelling
                    // leaves the list item unchanged.
                    dlg.Data = new ConsumptionGeneratedViewModelItem();
                    dlg.Data.Assign(_consumptionSelectViewModel.SelectedGeneratedItem);
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _consumptionService.SaveChangesToDatabase(dlg.Data);
                        ReadConsumptionProfiles();
                        // The reload has just restored the old Strombedarf for this Id from the
                        // snapshot, because the list item itself was not edited. This call writes
                        // the edited value over it.
                        _consumptionSelectViewModel.SetStrombedarf(dlg.Data.Id, dlg.Data.Strombedarf);
                        _consumptionSelectViewModel.SelectedGeneratedId = dlg.Data.Id;
                    }
                }
            }
        }

        /// <summary>
        /// kopiere Verbraucher und Lastprofile
        /// </summary>
        private void OnCopy()
        {
            #region Einzelverbraucher kopieren

            // A null model returns from the whole method, which also skips the generated-profile
            // copy below.
            if (_consumptionSelectViewModel.SelectedEinzelverbraucherId != Guid.Empty)
            {
                var model =
                    _consumptionService.GetEinzelverbraucherViewModelById(_consumptionSelectViewModel
                        .SelectedEinzelverbraucherId);
                if (model == null)
                {
                    return;
                }
                var modelKopie = _consumptionService.CopyEinzelverbraucherViewModel(model);
                // A new Id and IsUserDefined on the copy mean that saving it adds a new entry and
                // leaves the original record unchanged.
                modelKopie.Id = Guid.NewGuid();
                // For example, an item named "Base" gets the name "Base - " followed by the
                // RS_Kopie resource text.
                modelKopie.Name = string.Format("{0} - {1}", modelKopie.Name, Resources.RS_Kopie);
                modelKopie.IsUserDefined = true;
                // um ueberschreiben von Originalen Benutzerfiles zu verhindern
                // auf alle Faelle kopieren
                FormNeuerEinzelverbraucher formNeu = new FormNeuerEinzelverbraucher();
                formNeu.Data = modelKopie;
                using (FormNeuerEinzelverbraucher dlg = formNeu)
                {
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _consumptionService.AddEntryToDatabase(dlg.Data);
                        ReadConsumptionProfiles();
                        _consumptionSelectViewModel.SelectedEinzelverbraucherId = dlg.Data.Id;
                    }
                }
            }

            #endregion

            #region generierte Profile kopieren

            // Runs after the Einzelverbraucher copy, so a single command can copy both selections,
            // one dialog after the other.
            if (_consumptionSelectViewModel.SelectedGeneratedId != Guid.Empty)
            {
                // hole original aus der Datenbank
                var model =
                    _consumptionService.GetViewModelById(_consumptionSelectViewModel.SelectedGeneratedId);
                if (model == null)
                {
                    return;
                }
                // kopiere orginal
                var modelKopie = _consumptionService.CopyViewModel(model);
                modelKopie.Id = Guid.NewGuid();
                modelKopie.Name = modelKopie.Name + " - " + Resources.RS_Kopie + " (?)";
                modelKopie.IsUserDefined = true;
                // Strombedarf is taken from the in-memory selected item rather than from the
                // stored model, because the value is kept only in the view model.
                modelKopie.Strombedarf = _consumptionSelectViewModel.SelectedGeneratedItem.Strombedarf;
                // um ueberschreiben von Originalen Benutzerfiles zu verhindern
                // auf alle Faelle kopieren
                FormNeuesGeneriertesProfil formNeu = new FormNeuesGeneriertesProfil();
                formNeu.Data = modelKopie;
                using (FormNeuesGeneriertesProfil dlg = formNeu)
                {
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _consumptionService.AddToDatabase(dlg.Data);
                        ReadConsumptionProfiles();
                        // Both the original and the copy get the Strombedarf confirmed in the
                        // dialog; otherwise the reload would put back the values from before the
                        // copy.
                        _consumptionSelectViewModel.SetStrombedarf(model.Id, dlg.Data.Strombedarf);
                        _consumptionSelectViewModel.SetStrombedarf(dlg.Data.Id, dlg.Data.Strombedarf);
                        _consumptionSelectViewModel.SelectedGeneratedId = dlg.Data.Id;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Import eines alten Lastprofils, das umgewandelt wurde, in die ConsumptionGenerated Datenbank
        /// </summary>
        private void OnImportLastprofil()
        {
            // hole letztes Element
            var i = _consumptionSelectViewModel.ItemsGenerated.Count - 1;
            // Stores the last entry of the generated list, which is assumed to be the converted
            // profile waiting to be saved.
            _consumptionService.AddToDatabase(_consumptionSelectViewModel.ItemsGenerated[i]);
            // The Id is read before the reload, because ReadConsumptionProfiles replaces every
            // list object.
            var id = _consumptionSelectViewModel.ItemsGenerated[i].Id;
            this.ReadConsumptionProfiles();
            _consumptionSelectViewModel.SelectedGeneratedId = id;
        }

        private void OnImport()
        {
            using (FormConsumptionImport dlg = new FormConsumptionImport())
            {
                // initalize viewModel before passing it into dlg
                _consumptionImportViewModel = new ConsumptionImportViewModel()
                {
                    OnHelp = new DelegateCommand(OnHelpImport),
                    OnStartImport = new DelegateCommand(OnStartImport),
                };

                dlg.ViewModel = _consumptionImportViewModel;

                dlg.Initialize();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // select item
                    _consumptionSelectViewModel.SelectedId = _consumptionImportViewModel.Id;
                }
            }
        }

        private void OnHelpImport()
        {
            ShowHelp(HelpIDs.ConsumptionImport);
        }

        private void OnStartImport()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Imports the file described by the current import view model, then reloads the lists
            // so the new profile shows up while the import dialog is still open.
            _consumptionService.ImportCsvFile(_consumptionImportViewModel);
            this.ReadConsumptionProfiles();
            Cursor.Current = Cursors.WaitCursor;
        }

        private void ShowHelp(string identification)
        {
            // A new HelpController is made for each request; the presenter keeps no help state
            // between calls.
            HelpController helpController = new HelpController();
            helpController.ShowHelp(identification);
        }

        /// <summary>
        ///     ermittle Werte aus der Liste Import und Generate je nach selection
        /// </summary>
        public IConsumption ValuesFromImportSelection()
        {
            // The order of checks sets the priority: a generated profile wins over an
            // Einzelverbraucher, and the imported profile is used only when neither id is set.
            if (_consumptionSelectViewModel.SelectedGeneratedId != Guid.Empty)
            {
                GeneratedConsumptionModel genmodel = new GeneratedConsumptionModel();

                var item = _consumptionSelectViewModel.SelectedGeneratedItem;
                // alle Benutzereinstellungen kommen von dort
                Mapper.CreateMap<ConsumptionGeneratedViewModelItem, GeneratedConsumptionModelData>();
                // Maps all user settings from the list item into the model data; Values is then
                // replaced by the profile that MakeProfile computes from the same item.
                genmodel.Data = Mapper.Map(item, genmodel.Data);

                MakeProfile makeprofile = new MakeProfile();
                var list = makeprofile.Calculate(item);

                genmodel.Data.Values = list;

                return genmodel.Data;
            }

            if (_consumptionSelectViewModel.SelectedEinzelverbraucherId != Guid.Empty)
            {
                EinzelverbraucherModel elmodel = new EinzelverbraucherModel();

                var item = _consumptionSelectViewModel.SelectedEinzelverbraucherItem;
                // alle Benutzereinstellungen kommen von dort
                Mapper.CreateMap<EinzelverbraucherViewModelItem, EinzelverbraucherModelData>();
                elmodel.Data = Mapper.Map(item, elmodel.Data);

                MakeEinzelverbraucherProfile makeprofile = new MakeEinzelverbraucherProfile();
                // Einstrahlung hole aus Wetter
                List<double> einstrahlung = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data
                    .ValuesRadiation;
                var list = makeprofile.Calculate(item, einstrahlung);

                elmodel.Data.Values = list;

                return elmodel.Data;
            }

            // The stored profile values for the selected imported entry come from the service; the
            // list item supplies only TotalConsumption and IsVerschieben.
            var data = _consumptionService.GetProfileArrayForId(_consumptionSelectViewModel.SelectedId);
            ImportedConsumptionModel m = new ImportedConsumptionModel();

            // hier kommen nur TotalConsumption und IsVerschieben von ConsumptionImportViewModelItem - alles andere von ConsumptionListModelData
            var datamodel = _consumptionSelectViewModel.SelecedItem;
            Mapper.CreateMap<ConsumptionViewModelItem, ImportedConsumptionModelData>();
            m.Data = Mapper.Map(datamodel, m.Data);

            ConsumptionListModel clmodel = new ConsumptionListModel(true, data.Count());
            // The list is cleared and then filled with exactly the stored values, whatever the
            // constructor put into it.
            clmodel.Data.Clear();
            clmodel.Data.AddRange(data);

            // Exact double comparison: any difference between the stored annual value and
            // TotalConsumption, even a tiny one, leads to a Normalize call with TotalConsumption
            // as the target. For example, a stored 4000 and an item value of 5000 call
            // Normalize(5000).
            if (!clmodel.JahreswertkWhNotRounded.Equals(datamodel.TotalConsumption))
            {
                clmodel.Normalize(datamodel.TotalConsumption);
            }

            // Shift runs after Normalize, on the already normalized values.
            if (datamodel.IsVerschieben)
            {
                clmodel.Shift();
            }

            m.Data.Values = clmodel;

            return m.Data;
        }

        /// <summary>
        /// Add up gleiche Lastprofile
        /// </summary>
        /// <param name="list"></param>
        /// <param name="data"></param>
        public void AddEqualConsumptionProfiles(List<IConsumption> list, ImportedConsumptionModelData data)
        {
            // Merges every imported entry in list that has the same Id and IsVerschieben as data.
            // Their TotalConsumption and values are added into data, and those entries are removed
            // from list. Each merged entry must have at least as many values as data.
            var toRemove = new List<int>();
            foreach (var entry in list)
            {
                if (entry is ImportedConsumptionModelData)
                {
                    ImportedConsumptionModelData im = entry as ImportedConsumptionModelData;
                    if (im.Id == data.Id && im.IsVerschieben == data.IsVerschieben)
                    {
                        // remove existing
                        toRemove.Add(list.IndexOf(im));
                        data.TotalConsumption += im.TotalConsumption;
                        for (int i = 0; i < data.Values.Data.Count; i++)
                        {
                            // Adds element by element; for example, values {1, 2} in data plus {3,
                            // 4} from a match give {4, 6}.
                            data.Values.Data[i] += im.Values.Data[i];
                        }
                    }
                }
            }

            // remove items equal id
            for (int i = toRemove.Count - 1; i >= 0; i--)
            {
                list.RemoveAt(toRemove[i]);
            }
        }
        #endregion

    }
}

/*
 * Runs the consumption dialogs: it opens the net-metering dialog and the consumption selection
 * dialog, wires the selection view model's commands to private handlers, and builds the
 * consumption profile for whatever the user selected. A ConsumptionService built on a
 * ConsumptionDbContext from the IoC factory handles loading, saving, copying, deleting and CSV
 * import. After each change LoadItems refills the three selection lists (Items, ItemsGenerated,
 * ItemsEinzelverbraucher), and the calling handler then sets the selection again. The fields
 * vmSelect, vmNetmetering and vm are created when their dialogs open, so StartImportSelectionDlg
 * must run before ValuesFromImportSelection, ValuesForNetMetering or AddKurzzeitprofilToDB, which
 * all read vmSelect.
 */
using AutoMapper;
using QuareTix.Common.Helper;
using QuareTix.PV.Contracts;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ProgramConfiguration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure.Model.Consumption;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{

    public class VerbrauchPresenter: IVerbrauchPresenter
    {
        /// <summary>
        /// Created once per presenter in the constructor; every load, save, copy, delete and import
        /// in this class goes through it.
        /// </summary>
        private readonly ConsumptionService _service;
        /// <summary>
        /// View model of the file import dialog, replaced on each DlgClickOnImport and read by
        /// DlgImportDlgImport while that dialog is open.
        /// </summary>
        private ConsumptionImportViewModel vm;
        /// <summary>
        /// Replaced on each StartConsumptionNetmeteringDlg call and still holds the last dialog's
        /// values after it closes.
        /// </summary>
        private ConsumptionNetMeteringViewModel vmNetmetering;
        /// <summary>
        /// Replaced on each StartImportSelectionDlg call; every handler and LoadItems work on this
        /// instance, so it is null until that method has run.
        /// </summary>
        private ConsumptionSelectViewModel vmSelect;

        public VerbrauchPresenter()
        {
            var dbContext = IoCFactory.Resolve<ConsumptionDbContext>();
            _service = new ConsumptionService(dbContext);            
        }        

        #region Netmetering
        /// <summary>
        /// Returns null before the first net-metering dialog, and afterwards the view model of the
        /// most recent one, edits included.
        /// </summary>
        public ConsumptionNetMeteringViewModel GetConsumptionNetMeteringViewModel()
        {
            return vmNetmetering;
        }
        /// <summary>
        /// Transposes the input: each array in werte becomes one column (one per name in
        /// Date.Months), and index i across all arrays becomes row i. With 12 names and 12 arrays
        /// of 3 values, the table gets 3 rows of 12 values, row 0 holding werte[0][0] through
        /// werte[11][0]. An empty list gives the columns and no rows.
        /// </summary>
        public DataTable SetDataTable(List<double[]> werte)
        {
            DataTable werteTabelle = new DataTable("Werte");
            foreach (string months in Date.Months)
            {
                werteTabelle.Columns.Add(months, typeof(double));
            }
            if (werte.Count > 0)
            {
                // The row count comes from the first array, so every other array must be at least
                // as long or werte[k][i] throws.
                for (int i = 0; i < werte[0].Length; i++)
                {
                    var row = new object[werte.Count];
                    for (int k = 0; k < werte.Count; k++)
                    {
                        row[k] = werte[k][i];
                    }
                    werteTabelle.Rows.Add(row);
                }
            }
            return werteTabelle;
        }
        /// <summary>
        /// Opens the net-metering dialog and returns true only on OK. The caller's data is left as
        /// it is; the edited values stay in the view model.
        /// </summary>
        public bool StartConsumptionNetmeteringDlg(NetMeteringConsumptionModelData data)
        {
            using (FormConsumptionNetMetering dlg = new FormConsumptionNetMetering())
            {
                // A fresh view model on each call keeps values from an earlier dialog out of this
                // one; with null data it keeps its own defaults.
                vmNetmetering = new ConsumptionNetMeteringViewModel();
                if (data != null)
                {
                    vmNetmetering.Copy(data);
                }                
                // The number and names of the tariff times are taken from the currently loaded
                // project, so they follow that project and not the data passed in.
                BilanzierungCalculator calculator = new BilanzierungCalculator(ProjectController.ProjectModel);
                int tz = calculator.AnzahlTarifZeiten();
                vmNetmetering.SetAnzahlTarifzeiten(tz);
                vmNetmetering.Tarifzeitennames = calculator.GetTarifzeitenNames();
                dlg.ViewModel = this.vmNetmetering;
                // The dialog gets this presenter as well as the view model, and both are set
                // before Initialize runs.
                dlg.presenter = this;
                dlg.Initialize();
                bool returnValue = dlg.ShowDialog() == DialogResult.OK;
                // Runs whether the dialog ended with OK or not; only the return value tells the
                // two apart.
                this.vmNetmetering.CopyViewModel(ref data);
                return returnValue;
            }
        }
        #endregion Netmetering     

        #region SelectionDlg
        /// <summary>
        /// Dialog zur Auswahl des Stromverbrauchs
        /// </summary>
        /// <returns></returns>
        public bool StartImportSelectionDlg(ConsumptionSelectionDTO data)
        {            
            using (FormConsumptionSelection dlg = new FormConsumptionSelection())
            {
                // A new view model per call starts with empty selections; delete and help are
                // wired here, the other commands below.
                vmSelect = new ConsumptionSelectViewModel() { OnDelete = new DelegateCommand(OnDeleteClick), OnHelp = new DelegateCommand(OnHelpClick) };
                //VERS31_TD_1673
                vmSelect.IsTageslastprofil = data.IsTageslastprofildialog;
                dlg.ViewModel = this.vmSelect;
                vmSelect.OnImport = new DelegateCommand(DlgClickOnImport);
                vmSelect.OnGenerate = new DelegateCommand(DlgClickOnGenerate);
                vmSelect.OnImportLastprofil = new DelegateCommand(DlgClickOnImportKurzzeitprofil);
                vmSelect.OnEinzelverbraucher = new DelegateCommand(DlgClickOnEinzelverbraucher);
                vmSelect.OnEdit = new DelegateCommand(DlgClickOnEdit);
                vmSelect.OnCopy = new DelegateCommand(DlgClickOnCopy);
                vmSelect.OnImportLastprofil = new DelegateCommand(DlgClickOnImportKurzzeitprofil);
                // Fills the lists before the ids from data are matched against them, so the
                // lookups below only find profiles that are stored.
                LoadItems();
                //VERS31_BELG_1685
                ConsumptionViewModelItem imp = this.vmSelect.Items.FirstOrDefault(i => i.Id.Equals(data.ImportedGuid));
                // When the project's imported profile is still stored, it is selected and shows
                // the project's annual total and shift flag instead of the stored ones.
                if (imp != null)
                {
                    this.vmSelect.SelectedId = data.ImportedGuid;
                    imp.TotalConsumption = data.JahresverbrauchImportedProfile;
                    imp.IsVerschieben = data.IsVerschieben;
                }
                // The generated profile is handled the same way, and its Strombedarf is taken from
                // data.
                ConsumptionGeneratedViewModelItem gen = this.vmSelect.ItemsGenerated.FirstOrDefault(i => i.Id.Equals(data.GeneratedProfileSelectedGuid));
                if (gen != null)
                {
                    this.vmSelect.SelectedGeneratedId = data.GeneratedProfileSelectedGuid;
                    gen.Strombedarf = data.StrombedarfGeneratedProfile;
                }
                //VERS31_TD_1567
                EinzelverbraucherViewModelItem einzelV = this.vmSelect.ItemsEinzelverbraucher.FirstOrDefault(i => i.Id.Equals(data.EinzelverbraucherGuid));
                // Only the selection is restored for the Einzelverbraucher; none of its values are
                // overwritten.
                if (einzelV != null)
                {
                    this.vmSelect.SelectedEinzelverbraucherId = data.EinzelverbraucherGuid;
                }

                // Runs after the lists and selected ids are set, so the dialog starts from the
                // restored state.
                dlg.Initialize(this);

                // For a new entry the tree in the dialog is collapsed after Initialize.
                if (data.neu)
                {
                    CollapseTreeNodes(dlg);
                }

                // The chosen ids remain in vmSelect after the dialog closes;
                // ValuesFromImportSelection reads them from there.
                bool returnValue = dlg.ShowDialog() == DialogResult.OK;


                return returnValue;
            }
        }

        /// <summary>
        /// Erstellt aus einer Liste von Verbrausprofilen alle mit gleichem Namen und Flag des Datenobjects jeweild
        /// zu einem Objekt zusammengefasst
        /// 
        /// Ursprung: TP-Lastprofil, GLEV, Importiert
        /// 
        /// </summary>
        /// <param name="list"></param>
        /// <param name="data"></param>
        public void AddEqualConsumptionProfiles(List<IConsumption> list, ImportedConsumptionModelData data)
        {
            List<int> indiciesForRemoval = new List<int>();

            // Each ImportedConsumptionModelData with the same Id and IsVerschieben as data is
            // added into data: its TotalConsumption is added to data's, and its values are added
            // index by index over the length of data's values, so each matched profile needs at
            // least that many values. Example: entries with totals 10 and 5 matching a data total
            // of 0 leave data at 15, and both entries are removed.
            for (var i = 0; i < list.Count; i++)
            {
                IConsumption con = list[i];
                if (con is ImportedConsumptionModelData)
                {
                    ImportedConsumptionModelData importedCon = (ImportedConsumptionModelData)con;
                    if (importedCon.Id == data.Id)
                    {
                        if (importedCon.IsVerschieben == data.IsVerschieben)
                        {
                            indiciesForRemoval.Add(list.IndexOf(importedCon));
                            data.TotalConsumption += importedCon.TotalConsumption;
                            for (var j = 0; j < data.Values.Data.Count; j++)
                            {
                                data.Values.Data[j] += importedCon.Values.Data[j];
                            }
                        }
                    }
                }
            }

            //Alle verwendeten Profile löschen.
            for (int i = indiciesForRemoval.Count - 1; i >= 0; i--)
            {
                // Indices are collected in ascending order, so removing from the last to the first
                // keeps the lower indices valid while the list shrinks.
                list.RemoveAt(indiciesForRemoval[i]);
            }
        }
        #endregion SelectionDlg

        #region NetMeteringKonfig
        /// <summary>
        /// kopiert die Konfigurationswerte nach 
        /// ConsumptionNetMeteringViewModel vm
        /// </summary>
        /// <param name="vm"></param>
        public void ValuesForNetMetering(ConsumptionNetMeteringViewModel vm)
        {
            // Only a selected generated profile is passed on; otherwise vm.Item keeps whatever it
            // held.
            if (vmSelect.SelectedGeneratedId != Guid.Empty)
            {
                vm.Item = vmSelect.SelectedGeneratedItem;
            }
        } 
        #endregion NetMeteringKonfig 

        #region Import
        /// <summary>
        /// Erstellt aus der Auswahl das zugehoerige Verbrauchsprofil
        /// </summary>
        public IConsumption ValuesFromImportSelection()
        {
            // The selection is checked in a fixed order: generated profile first, then
            // Einzelverbraucher, and only when neither is selected the imported profile under
            // SelectedId.
            if (vmSelect.SelectedGeneratedId != Guid.Empty)
            {
                var im = new GeneratedConsumptionModel();
                var gen = vmSelect.SelectedGeneratedItem;

                //ein Profil zum verschieben wird nicht erstellt
                BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<ConsumptionGeneratedViewModelItem, GeneratedConsumptionModelData>();
                // The selected item's values are mapped onto the model data, and its values are
                // then replaced by the profile MakeProfile calculates from the same item.
                im.Data = Mapper.Map(gen, im.Data);
                var list = new MakeProfile().Calculate(gen);
                im.Data.Values = list;

                return im.Data;
            }
            else if (vmSelect.SelectedEinzelverbraucherId != Guid.Empty)
            {
                var im = new EinzelverbraucherModel();
                var einzelV = vmSelect.SelectedEinzelverbraucherItem;

                //ein Profil zum verschieben wird nicht erstellt
                BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<EinzelverbraucherViewModelItem, EinzelverbraucherModelData>();
                im.Data = Mapper.Map(einzelV, im.Data);
                var profile = new MakeEinzelverbraucherProfile();
                // The Einzelverbraucher profile is calculated together with the radiation values
                // of the current project's climate location.
                var globalStrahlung = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.ValuesRadiation;
                var list = profile.Calculate(einzelV, globalStrahlung);
                im.Data.Values = list;

                return im.Data;
            }
            else
            {
                // Reached for any other case, including SelectedId being Guid.Empty; the stored
                // value array for that id is loaded from the service.
                var profileValues = _service.GetProfileArrayForId(vmSelect.SelectedId);


                var im = new ImportedConsumptionModel();
                ConsumptionViewModelItem selectedItem = vmSelect.SelecedItem;

                BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<ConsumptionViewModelItem, ImportedConsumptionModelData>();
                im.Data = Mapper.Map(selectedItem, im.Data);


                // The list is built with the profile's length, then cleared and filled with the
                // stored values.
                ConsumptionListModel vList = new ConsumptionListModel(true, profileValues.Count());
                vList.Data.Clear();
                vList.Data.AddRange(profileValues);


                // The stored profile is scaled only when its unrounded annual value differs from
                // the item's TotalConsumption, which StartImportSelectionDlg may have set from the
                // project. Example: stored values summing to 3000 and a TotalConsumption of 4500
                // lead to Normalize(4500); equal values leave the array as stored.
                if (!vList.JahreswertkWhNotRounded.Equals(selectedItem.TotalConsumption))
                {
                    vList.Normalize(selectedItem.TotalConsumption);
                }


                // Shifting comes after normalizing, so it works on the scaled values.
                if (selectedItem.IsVerschieben)
                {
                    vList.Shift();
                }


                im.Data.Values = vList;
                return im.Data;
            }
        }

        private void CollapseTreeNodes(FormConsumptionSelection dlg)
        {
            dlg.CollapseAll();
        }

        /// <summary>
        /// Takes a snapshot of Strombedarf by Id before LoadItems clears the list; Dictionary.Add
        /// throws if two items share an Id.
        /// </summary>
        private Dictionary<Guid, double> GetAllGeneratedConsumptionAndId(List<ConsumptionGeneratedViewModelItem> infoGeneratedProfiles)
        {
            var tempGeneratedConsumptionById = new Dictionary<Guid, double>();
            foreach (var item in infoGeneratedProfiles)
            {
                tempGeneratedConsumptionById.Add(item.Id, item.Strombedarf);
            }

            return tempGeneratedConsumptionById;
        }

        /// <summary>
        /// Writes the saved Strombedarf back onto reloaded items with a matching Id; items with new
        /// Ids keep the value loaded from the service, and an empty snapshot changes nothing.
        /// </summary>
        private void MergeConsumptionEditChanges(Dictionary<Guid, double> tempGeneratedConsumptionById, List<ConsumptionGeneratedViewModelItem> Infos)
        {
            if (tempGeneratedConsumptionById.Count == 0)
            {
                return;
            }
            foreach (var item in Infos)
            {
                if (tempGeneratedConsumptionById.ContainsKey(item.Id))
                {
                    item.Strombedarf = tempGeneratedConsumptionById[item.Id];
                }
            }
        }


        /// <summary>
        /// Rebuilds all three lists from the service. Only ItemsGenerated keeps values across the
        /// reload, through the snapshot and merge; Items and ItemsEinzelverbraucher show the stored
        /// values.
        /// </summary>
        private void LoadItems()
        {
            this.vmSelect.Items.Clear();

            // Must run before ItemsGenerated is cleared below, or the snapshot would be empty and
            // Strombedarf values shown in the dialog would be lost.
            var tempGeneratedConsumptionById = GetAllGeneratedConsumptionAndId(this.vmSelect.ItemsGenerated);

            this.vmSelect.ItemsGenerated.Clear();
            this.vmSelect.ItemsEinzelverbraucher.Clear();


            var viewModelItems = this._service.GetAllConsumptionProfiles();
            var generatedItems = this._service.GetAllConsumptionGeneratedProfiles();
            var einzelverbraucher = this._service.GetAllEinzelverbraucher();

            foreach (var v in viewModelItems)
            {
                this.vmSelect.Items.Add(v);
            }

           
            foreach (var vm in generatedItems)
            {
                this.vmSelect.ItemsGenerated.Add(vm);
            }

            MergeConsumptionEditChanges(tempGeneratedConsumptionById, vmSelect.ItemsGenerated);            
            MergeConsumptionEditChanges(tempGeneratedConsumptionById, vmSelect.ItemsGenerated);

            foreach (var vm in einzelverbraucher)
            {
                this.vmSelect.ItemsEinzelverbraucher.Add(vm);
            }
            // The first item is selected only when an id is set that is no longer in the list, so
            // an empty selection stays empty after reload.
            if (this.vmSelect.Items.FirstOrDefault() != null && vmSelect.SelectedId != Guid.Empty && !this.vmSelect.Items.Any(i => i.Id == vmSelect.SelectedId))
            {
                this.vmSelect.SelectedId = this.vmSelect.Items.First().Id;
            }
            if (this.vmSelect.ItemsGenerated.FirstOrDefault() != null && vmSelect.SelectedGeneratedId != Guid.Empty && !this.vmSelect.ItemsGenerated.Any(i => i.Id == vmSelect.SelectedGeneratedId))
            {
                this.vmSelect.SelectedGeneratedId = this.vmSelect.ItemsGenerated.First().Id;
            }
            if (this.vmSelect.ItemsEinzelverbraucher.FirstOrDefault() != null && vmSelect.SelectedEinzelverbraucherId != Guid.Empty && !this.vmSelect.ItemsEinzelverbraucher.Any(i => i.Id == vmSelect.SelectedEinzelverbraucherId))
            {
                this.vmSelect.SelectedEinzelverbraucherId = this.vmSelect.ItemsEinzelverbraucher.First().Id;
            }


        }
        #endregion Import

        #region Delete
        /// <summary>
        /// Löscht das gewählte Verbrauchsprofil
        /// </summary>
        private void OnDeleteClick()
        {
            // All three selected ids are passed, Guid.Empty included. A deleted id is no longer in
            // its list after the reload, so LoadItems selects that list's first item.
            Cursor.Current = Cursors.WaitCursor;
            _service.DeleteConsumptionProfile(vmSelect.SelectedId);
            _service.DeleteGeneratedConsumptionProfile(vmSelect.SelectedGeneratedId);
            _service.DeleteEinzelverbraucher(vmSelect.SelectedEinzelverbraucherId);
            LoadItems();
            Cursor.Current = Cursors.WaitCursor;
        }
        #endregion Delete
        #region Help

        /// <summary>
        /// Oeffnet die Hilfe zum zugehoerigen Dialog
        /// </summary>
        private void OnHelpClick()
        {
            Help(HelpIDs.ConsumptionImport);
        }
        #endregion Help

        #region Generieren

        /// <summary>
        /// Wurde auf den Button "Generieren" im Strom Dlg geklickt
        /// soll der Dlg zur Erstellung eines neuen generierten Profils geöffnet werden.
        /// </summary>
        private void DlgClickOnGenerate()
        {
            // A new item is edited in the dialog and stored only on OK.
            using (FormNeuesGeneriertesProfil dlg = new FormNeuesGeneriertesProfil())
            {
                dlg.Data = new ConsumptionGeneratedViewModelItem();
                dlg.LoadValues();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _service.AddToDatabase(dlg.Data);
                    LoadItems();
                    // Selected after LoadItems so the new Id is already in ItemsGenerated; before
                    // the reload the fallback in LoadItems would see an unknown Id.
                    vmSelect.SelectedGeneratedId = dlg.Data.Id;
                }
            }
        }

        /// <summary>
        /// Wurde auf den Button "Einzelverbraucher" im Strom Dlg geklickt
        /// soll der Dlg zur Erstellung eines neuen Einzelverbrauchers geöffnet werden.
        /// </summary>
        private void DlgClickOnEinzelverbraucher()
        {
            using (FormNeuerEinzelverbraucher dlg = new FormNeuerEinzelverbraucher())
            {
                dlg.Data = new EinzelverbraucherViewModelItem();
                dlg.LoadValues();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _service.AddEntryToDatabase(dlg.Data);
                    LoadItems();
                    // Selected after the reload for the same reason as in DlgClickOnGenerate.
                    vmSelect.SelectedEinzelverbraucherId = dlg.Data.Id;
                }
            }
        }
        #endregion Generieren
        #region Copy
        /// <summary>
        /// Wurde auf den Button "Bearbeiten" im Strom Dlg geklickt
        /// soll der Dlg zur Bearbeitung des gewählten Profils geöffnet werden.
        /// </summary>
        private void DlgClickOnEdit()
        {
            // Both blocks can run in one click when an Einzelverbraucher and a generated profile
            // are both selected.
            if (vmSelect.SelectedEinzelverbraucherItem != null)
            {
                using (FormNeuerEinzelverbraucher dlg = new FormNeuerEinzelverbraucher())
                {
                    // The dialog edits the selected list item itself, not a copy.
                    dlg.Data = vmSelect.SelectedEinzelverbraucherItem;
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _service.SaveEinzelverbraucherChangesToDatabase(dlg.Data);
                        LoadItems();
                        vmSelect.SelectedEinzelverbraucherId = dlg.Data.Id;
                    }
                }
            }
            if (vmSelect.SelectedGeneratedItem != null)
            {
                using (FormNeuesGeneriertesProfil dlg = new FormNeuesGeneriertesProfil())
                {
                    // The generated profile is edited on a copy made with Assign, and a result
                    // other than OK returns without saving.
                    dlg.Data = new ConsumptionGeneratedViewModelItem();
                    dlg.Data.Assign(vmSelect.SelectedGeneratedItem);

                    dlg.LoadValues();

                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _service.SaveChangesToDatabase(dlg.Data);
                    LoadItems();
                    // LoadItems restored the Strombedarf of the old list item from its snapshot,
                    // so the edited value is written onto the reloaded item afterwards.
                    vmSelect.SetStrombedarf(dlg.Data.Id, dlg.Data.Strombedarf);
                    vmSelect.SelectedGeneratedId = dlg.Data.Id;
                }
            }
        }

        #region Copy

        /// <summary>
        /// Copiert ein ausgewähltes Stromprofil und öffnet den entsprechenden Dlg
        /// zur Bearbeitung
        /// </summary>
        private void DlgClickOnCopy()
        {
            // The copy starts from the stored Einzelverbraucher, gets a new Id, the copy suffix on
            // its name and the user-defined flag, and is stored only on OK.
            if (vmSelect.SelectedEinzelverbraucherId != Guid.Empty)
            {
                EinzelverbraucherViewModelItem info = _service.GetEinzelverbraucherViewModelById(vmSelect.SelectedEinzelverbraucherId);
                if (info == null)
                {
                    return;
                }
                EinzelverbraucherViewModelItem feldDaten = _service.CopyEinzelverbraucherViewModel(info);
                feldDaten.Id = Guid.NewGuid();
                feldDaten.Name = string.Format("{0}{1}", feldDaten.Name, Resources.RS_Kopie);
                feldDaten.IsUserDefined = true;
                //VERS31_TD_1567

                using (FormNeuerEinzelverbraucher dlg = new FormNeuerEinzelverbraucher())
                {
                    dlg.Data = feldDaten;
                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _service.AddEntryToDatabase(dlg.Data);
                        LoadItems();
                        vmSelect.SelectedEinzelverbraucherId = dlg.Data.Id;
                    }
                }
            }
            // Runs after the Einzelverbraucher block too; a missing stored profile ends the whole
            // method.
            if (vmSelect.SelectedGeneratedId != Guid.Empty)
            {
                ConsumptionGeneratedViewModelItem info = _service.GetViewModelById(vmSelect.SelectedGeneratedId);

                if (info == null)
                {
                    return;
                }

                ConsumptionGeneratedViewModelItem feldDaten = _service.CopyViewModel(info);
                feldDaten.Id = Guid.NewGuid();
                feldDaten.Name = feldDaten.Name + " " + Resources.RS_Kopie + " ";
                feldDaten.IsUserDefined = true;

                //VERS31_TD_1554
                feldDaten.Strombedarf = vmSelect.SelectedGeneratedItem.Strombedarf;
                // Keeps the value shown for the source in the list, which the merge in LoadItems
                // can carry over and which need not match the stored one.
                double quellStrombedarf = vmSelect.SelectedGeneratedItem.Strombedarf;

                using (FormNeuesGeneriertesProfil dlg = new FormNeuesGeneriertesProfil())
                {
                    dlg.Data = feldDaten;

                    dlg.LoadValues();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _service.AddToDatabase(dlg.Data);
                        LoadItems();
                        // The source keeps its previous Strombedarf and the copy is given the
                        // dialog's Strombedarf after the reload.
                        vmSelect.SetStrombedarf(info.Id, quellStrombedarf);
                        vmSelect.SetStrombedarf(dlg.Data.Id, dlg.Data.Strombedarf);
                        vmSelect.SelectedGeneratedId = dlg.Data.Id;
                    }

                }
            }
        }
        #endregion Copy
        #endregion Generieren
        #region Kurzzeitprofil

        /// <summary>
        /// Wurde auf den Button "Kurzzeitprofil" im Strom Dlg geklickt
        /// soll ein neues generiertes Stromprofil provisorisch
        /// gespeichert werden.
        /// 
        /// Der Dlg wird nicht geöffnet, wie es beim Import eines Profils der Fall ist
        /// </summary>
        private void DlgClickOnImportKurzzeitprofil()
        {
            //letztes erstelltes Profil ist automatisch gewaehlt
            int lastPos = vmSelect.ItemsGenerated.Count - 1;

            //VERS31_TD_1554
            _service.AddToDatabase(vmSelect.ItemsGenerated[lastPos]);
            // The Id is read after AddToDatabase and restored after the reload. ItemsGenerated
            // must hold at least one item, or lastPos is -1 and the index throws.
            Guid id = vmSelect.ItemsGenerated[lastPos].Id;
            //Die DB muss Neugeladen werden, weil sich die Id ändern könnte.
            LoadItems();
            vmSelect.SelectedGeneratedId = id;
        }

        /// <summary>
        /// Ermöglicht Zugriff auf Methodik des Services für den Controller
        /// </summary>
        /// <param name="item"></param>
        public void SetGruppe(ConsumptionGeneratedViewModelItem item)
        {
            // Passes the item straight to the service.
            _service.SetGruppe(item);
        }

        /// <summary>
        /// #BELG_1664
        /// Ermöglicht Zugriff auf Methodik des Services für den Controller
        /// #BELG_1664
        /// </summary>
        /// <param name="item"></param>
        public void SetColombia(ConsumptionViewModelItem item)
        {
            // Passes the item straight to the service.
            _service.SetColombia(item);
        }
        #endregion Kurzzeitprofil

        #region Datei Import
        /// <summary>
        /// Importiert ein Profil aus einer Datei
        /// Es wird der dazugehoerige Dlg geoeffnet
        /// </summary>
        private void DlgClickOnImport()
        {
            using (FormConsumptionImport dlg = new FormConsumptionImport())
            {
                // A new import view model per dialog, with help and start-import commands wired to
                // this presenter.
                vm = new ConsumptionImportViewModel() { OnHelp = new DelegateCommand(OnImportHelpClick), OnStartImport = new DelegateCommand(DlgImportDlgImport) };
                dlg.ViewModel = this.vm;
                dlg.Initialize();
                // Only Cancel skips the selection; any other result selects the view model's Id.
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                //Das importierte Profil wird gewählt
                this.vmSelect.SelectedId = vm.Id;
            }
        }
        #endregion Datei Import
        #region Help

        /// <summary>
        /// Oeffnet die Hilfe zum zugehoerigen Dialog
        /// </summary>
        private void OnImportHelpClick()
        {
            Help(HelpIDs.ConsumptionImport);
        }
        #endregion Help

        #region ImportDatei
        /// <summary>
        /// Dialog öffnen zum Import und Importdialog
        /// </summary>
        private void DlgImportDlgImport()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The import view model gets this presenter before the service reads it for the CSV
            // import.
            vm.presenter = this;
            _service.ImportCsvFile(vm);
            // Reloads so the imported profiles appear in the selection dialog's lists.
            LoadItems();
            Cursor.Current = Cursors.WaitCursor;
        }


        /// <summary>
        /// Fügt dem Import ein Kurzzeitprofil hinzu
        /// </summary>
        public void AddKurzzeitprofilToDB(double[] profil, ConsumptionImportViewModel cvm)
        {
            Cursor.Current = Cursors.WaitCursor;
            _service.NewImportedConsumption(profil, cvm);
            // SelectedId is set before the reload; if the id is in the reloaded list it stays
            // selected, otherwise LoadItems falls back to the first item.
            vmSelect.SelectedId = cvm.Id;
            LoadItems();
            Cursor.Current = Cursors.Default;
        }
        #endregion ImportDatei
        #region Help

        /// <summary>
        /// Zeigt Hilfe an
        /// </summary>
        /// <param name="id"></param>
        private void Help(string id)
        {
            // A new HelpController is created for each call and shows the entry for the given id.
            HelpController helpHandler = new HelpController();
            helpHandler.ShowHelp(id);
        }
        #endregion Help
    }
}

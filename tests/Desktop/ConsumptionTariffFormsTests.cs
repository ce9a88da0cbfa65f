using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.Tests.Project;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.Simulation;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// The consumption, tariff and battery dialogs of the desktop program (018): load profile
    /// editor, single consumer, consumption selection, demand tariff, charging strategy (see
    /// FormsTests for how forms are opened).
    /// </summary>
    [Collection("Project")]
    public class ConsumptionTariffFormsTests
    {
        /// <summary>
        /// The load profile editor (018's Profilverlauf): a value typed after "normalise" still
        /// reaches the profile the editor was given.
        /// </summary>
        [Fact]
        public void LoadProfileEditorKeepsEditsAfterNormalising()
        {
            var profile = new List<double> { 10, 10, 20 };
            using (var editor = new Profilverlauf())
            {
                WithoutChart(() => editor.LoadValues(profile));
                WithoutChart(() => Call(editor, "normieren", null, EventArgs.Empty));
                Field<DataGridView>(editor, "dataGridView").Rows[0].Cells[1].Value = 50.0;
                WithoutChart(() => Call(editor, "cell_EndEdit", null, new DataGridViewCellEventArgs(1, 0)));

                Assert.Equal(new List<double> { 50, 25, 50 }, profile);
            }
        }

        /// <summary>
        /// The load profile editor: an edit leaving every value at zero puts 100 into the current
        /// row, in the profile the editor was given as in its grid.
        /// </summary>
        [Fact]
        public void LoadProfileEditorKeepsTheProfileAboveZero()
        {
            var profile = new List<double> { 0, 0, 50 };
            using (var editor = new Profilverlauf())
            {
                WithoutChart(() => editor.LoadValues(profile));
                var grid = Field<DataGridView>(editor, "dataGridView");
                grid.CurrentCell = grid.Rows[2].Cells[1];
                grid.Rows[2].Cells[1].Value = 0.0;
                WithoutChart(() => Call(editor, "cell_EndEdit", null, new DataGridViewCellEventArgs(1, 2)));

                Assert.Equal(new List<double> { 0, 0, 100 }, profile);
            }
        }

        /// <summary>
        /// The single consumer editor (018's ucEinzelverbraucher) with all days alike: uses per
        /// hour times minutes per use above 60 in the one day row are refused, whichever day the
        /// hidden day box still shows.
        /// </summary>
        [Fact]
        public void SingleConsumerRefusesMoreThanAnHourOfUseWithAllDaysAlike()
        {
            var consumer = new EinzelverbraucherViewModelItem { Typ = 2, NutzungsdauerOrStrombedarf = 30, AlleTageGleich = true, Tag = 2 };
            consumer.BenutzungenProStunde[0][10] = 3;
            using (var editor = new ucEinzelverbraucher())
            using (var closer = new Timer { Interval = 200 })
            {
                editor.LoadEinzelverbraucher(consumer);
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                var args = new CancelEventArgs();

                Call(editor, "ucEinzelverbraucher_Validating", editor, args);

                Assert.True(args.Cancel);
            }
        }

        /// <summary>
        /// The single consumer editor with an interval consumer (type 0) of 100 W: a yearly demand
        /// of 2000 kWh, above the 876 kWh that 100 W reach in a year, is refused (the error was
        /// shown, but the check let the value pass).
        /// </summary>
        [Fact]
        public void SingleConsumerRefusesAYearlyDemandAboveItsPower()
        {
            var consumer = new EinzelverbraucherViewModelItem { Typ = 0, Leistung = 100, Jahresstrombedarf = 2000 };
            using (var editor = new ucEinzelverbraucher())
            using (var closer = new Timer { Interval = 200 })
            {
                editor.LoadEinzelverbraucher(consumer);
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                var args = new CancelEventArgs();

                Call(editor, "ucEinzelverbraucher_Validating", editor, args);

                Assert.True(args.Cancel);
            }
        }

        /// <summary>
        /// The charging strategy of an off-grid cluster (018's FormLadestrategieBatterie): the
        /// cluster's limits are shown and written back on OK as they were (a boost end above the
        /// dialog's preset full charge end stayed at that preset).
        /// </summary>
        [Fact]
        public void ChargingStrategyOfAClusterKeepsItsLimitsOnOk()
        {
            var cluster = new ClusterModel("1");
            var battery = cluster.Data.BatteryOffGridModel.Data;
            battery.SocBoostEnd.Value = 98;
            battery.SocFloatStart.Value = 98;
            battery.SocFullEnd.Value = 99;
            using (var form = new FormLadestrategieBatterie(cluster))
            {
                form.Show();
                Field<Button>(form, "m_butOK").PerformClick();

                Assert.Equal(98, battery.SocBoostEnd.Value);
            }
        }

        /// <summary>
        /// The consumption selection (018's FormConsumptionSelection): importing a load profile
        /// from daily curves asks for the .dat file (cancelled here) instead of failing on its
        /// file filter.
        /// </summary>
        [Fact]
        public void ConsumptionSelectionAsksForADailyCurveFile()
        {
            using (var form = new FormConsumptionSelection { ViewModel = new ConsumptionSelectViewModel() })
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            open.Close();
                            return;
                        }
                    }
                };
                closer.Start();

                Call(form, "ImportLastprofiltagesverlauf");

                Assert.Equal("*.dat|*.dat", Field<OpenFileDialog>(form, "openGenerateFileDialogue").Filter);
                Assert.Empty(form.ViewModel.ItemsGenerated);
            }
        }

        /// <summary>
        /// The consumption selection for a daily load profile hides the measured profiles' branch;
        /// a search, which expands the tree, leaves it closed (its profiles were offered).
        /// </summary>
        [Fact]
        public void DailyProfileSelectionKeepsTheMeasuredProfilesHiddenWhenSearching()
        {
            var viewModel = new ConsumptionSelectViewModel { IsTageslastprofil = true };
            viewModel.Items.Add(new ConsumptionViewModelItem { Id = Guid.NewGuid(), Name = "Messung A" });
            using (var form = new FormConsumptionSelection { ViewModel = viewModel })
            {
                form.Initialize(null);
                var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(form, "tvVerbraucher");
                Assert.False(tree.Nodes[0].Visible);

                Field<ToolStripTextBox>(form, "tbSearch").Text = "a";

                Assert.False(tree.Nodes[0].Expanded);
            }
        }

        /// <summary>
        /// The net metering / demand tariff dialog (018's FormDemandTariff): the threshold box
        /// offers the threshold kinds and shows the tariff's stored one, which saving reads back.
        /// </summary>
        [Fact]
        public void DemandTariffShowsItsStoredThresholdKind()
        {
            using (var form = new FormDemandTariff(BravoMex.PV.Main.MVVM.Models.PageStatus.View))
            {
                form.ViewModel = new BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel { ThresholdType_1 = "ProzentDerLast" };

                form.BindThresholdType();

                Assert.Equal("ProzentDerLast", Field<ComboBox>(form, "ThreeThresholds").SelectedValue?.ToString());
            }
        }

        /// <summary>
        /// The same dialog's owner box: a system record (no owner) is shown by its name, not as
        /// the entry's type.
        /// </summary>
        [Fact]
        public void DemandTariffNamesTheOwnerOfASystemRecord()
        {
            using (var form = new FormDemandTariff(BravoMex.PV.Main.MVVM.Models.PageStatus.View))
            {
                form.ViewModel = new BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel { DbUserId = "" };

                Call(form, "BindDbUsers");

                Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Keine + " " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_SystemDatensatz, Field<ComboBox>(form, "dbUserIdCombo").Text);
            }
        }

        /// <summary>
        /// The same dialog opened to edit a user's tariff (the status the database list opens it
        /// with) shows the tariff's owner; the form's name for it (Clone) was a status of its own, so
        /// opening a tariff for editing threw.
        /// </summary>
        [Fact]
        public void DemandTariffOpenedForEditingShowsItsOwner()
        {
            var users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
            users.Add(new DbUserIdEntry("USER0", "User 0")); // listed before the tariff's owner
            users.Add(new DbUserIdEntry("USER1", "User 1"));
            try
            {
                using (var form = new FormDemandTariff(BravoMex.PV.Main.MVVM.Models.PageStatus.Edit))
                {
                    form.ViewModel = new BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel { DbUserId = "USER1" };

                    Call(form, "BindDbUsers");

                    Assert.Equal("USER1", Field<ComboBox>(form, "dbUserIdCombo").SelectedValue);
                }
            }
            finally
            {
                users.Remove("USER0");
                users.Remove("USER1");
            }
        }

        /// <summary>
        /// The same dialog takes as many tariff time definitions as its count box allows, seven:
        /// each has its tab, the last one numbered 7.
        /// </summary>
        [Fact]
        public void DemandTariffTakesSevenTimeDefinitions()
        {
            using (var form = new FormDemandTariff(BravoMex.PV.Main.MVVM.Models.PageStatus.Edit))
            {
                form.ViewModel = new DbDemandTarifEditViewModel { HtNt = new HtNt() };
                form.UcTOU.ViewModel = form.ViewModel; // as LoadViewModel gives it

                Field<QuareTix.Common.Forms.AlsavexNumericEditor>(form, "TarrifAktiv").Value = 7;

                var tabs = Field<TabControl>(form, "TabsComboControlts").TabPages;
                Assert.Equal(7, tabs.Count);
                Assert.Equal(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.rs_Tarifzeitdefinition_0, "7"), tabs[6].Text);
                Assert.Equal(7, form.ViewModel.HtNt.TarriffZoneDefList.Count);
            }
        }

        /// <summary>
        /// The load profile import (018's FormConsumptionImport, its import run by 025's
        /// ConsumptionService as the consumption presenter wires it, on a copy of the shipped
        /// database): a comment typed after the file was chosen is stored with the profile.
        /// </summary>
        [Fact]
        public void ConsumptionImportStoresTheCommentTypedAfterChoosingTheFile()
        {
            var db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "consumption_" + Guid.NewGuid().ToString("N") + ".sdf");
            var csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "profile_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common", "ConsumptionDatabase.sdf"), db);
                System.IO.File.WriteAllLines(csv, System.Linq.Enumerable.Repeat("1", 8760));
                var service = new ConsumptionService(new QuareTix.PV.Contracts.Model.ConsumptionDbContext(new System.Data.SqlServerCe.SqlCeConnection("Data Source=" + db)));
                var import = new ConsumptionImportViewModel { FileName = csv, Name = "Werkstatt" };
                import.OnStartImport = new QuareTix.PV.Contracts.DelegateCommand(() => service.ImportCsvFile(import));
                using (var form = new FormConsumptionImport { ViewModel = import })
                using (var closer = new Timer { Interval = 200 })
                {
                    form.Initialize();
                    closer.Tick += (s, e) => CloseMessageBoxes();
                    closer.Start();
                    Field<ComboBox>(form, "cb_Intervall").SelectedIndex = import.Intervalls.IndexOf(60);
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "te_Comment").Text = "Keller";

                    Call(form, "ok_clicked", null, EventArgs.Empty);

                    Assert.Equal("Keller", service.GetImportedConsumptionForId(import.Id).Description);
                }
            }
            finally
            {
                System.IO.File.Delete(db);
                System.IO.File.Delete(csv);
            }
        }

        /// <summary>
        /// The load profile import (018's FormConsumptionImport) opened on a view model set to
        /// hourly values in W shows and keeps them: the value count is that of hourly values (the
        /// data sources' first entries, 1 minute and the unknown unit, were written over them
        /// before they were read).
        /// </summary>
        [Fact]
        public void ConsumptionImportKeepsTheViewModelsIntervalAndUnit()
        {
            var import = new ConsumptionImportViewModel();
            import.SelectedIntervall = import.Intervalls.IndexOf(60);
            import.SelectedUnit = import.Units.IndexOf("W");
            using (var form = new FormConsumptionImport { ViewModel = import })
            {
                form.Initialize();

                Assert.Equal(60, import.Intervalls[import.SelectedIntervall]);
                Assert.Equal("W", import.Units[import.SelectedUnit]);
                Assert.Equal((365 * 24).ToString(), Field<Label>(form, "l_released_values").Text);
            }
        }

        /// <summary>
        /// The consumption selection (018's VerbrauchPresenter, on the shipped consumption
        /// database) offers the shipped generated profile and single consumer: the constant
        /// profile, chosen with 876 kWh a year, gives 100 Wh in every hour, as does the fridge
        /// (a continuous consumer of 100 W).
        /// </summary>
        [Fact]
        public void ConsumptionSelectionOffersAGeneratedProfileAndASingleConsumer()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                var presenter = new BravoMex.PV.Desktop.WinForms.Presenters.VerbrauchPresenter();
                var selection = new ConsumptionSelectViewModel();
                presenter.GetType().GetField("vmSelect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, selection);
                Call(presenter, "LoadItems");

                selection.SelectedGeneratedId = BravoMex.Infrastructure.Shared.DefaultGuids.LastgangMitKonstantemStromverbrauch;
                selection.SelectedGeneratedItem.Strombedarf = 876;
                var generated = presenter.ValuesFromImportSelection().Values.Data;
                selection.SelectedGeneratedId = Guid.Empty;
                selection.SelectedEinzelverbraucherId = BravoMex.Infrastructure.Shared.DefaultGuids.Kuehlschrank;
                var single = presenter.ValuesFromImportSelection().Values.Data;

                Assert.All(generated, hour => Assert.Equal(100, hour, 6));
                Assert.All(single, hour => Assert.Equal(100, hour, 6));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The single consumer dialog (018's FormNeuerEinzelverbraucher with ucEinzelverbraucher)
        /// opened for an interval consumer: its standby power can be entered, as choosing
        /// "interval" allows (it stayed greyed out, since only the continuous radio has a handler
        /// and neither radio was checked before loading).
        /// </summary>
        [Fact]
        public void SingleConsumerDialogOpensAnIntervalConsumerWithStandbyPower()
        {
            using (var form = new FormNeuerEinzelverbraucher { Data = new EinzelverbraucherViewModelItem { Typ = 0, IsDauerverbraucher = false } })
            {
                form.LoadValues();

                Assert.True(Field<TextBox>(Field<ucEinzelverbraucher>(form, "m_ucEinzelverbraucher"), "txtSbeLeistung").Enabled);
            }
        }

        /// <summary>
        /// The surplus consumer dialog (018's Ueberschussverbrauch) opened for a dynamic consumer:
        /// it explains the dynamic kind, as choosing "dynamic" does (it kept the designer's
        /// placeholder, since only the fixed radio has a handler and neither was checked before).
        /// </summary>
        [Fact]
        public void SurplusConsumerDialogExplainsALoadedDynamicConsumer()
        {
            try
            {
                Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                using (var form = new Ueberschussverbrauch(new UeberschussverbrauchModel { IsDynamisch = true }))
                {
                    Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS_UberschussverbrauchErklarenderTextDynamisch, Field<Label>(form, "lblErklaerenderText").Text);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The short profile extrapolation (018's FormExtrapolation): a profile of 1 to 30 March
        /// leaves 31 March to the extrapolation, so March's factor is not locked (a month is locked
        /// only when the profile covers all of it).
        /// </summary>
        [Fact]
        public void ExtrapolationLetsTheFactorOfAMonthTheProfileEndsInBeEdited()
        {
            var profile = new ConsumptionImportViewModel { Startdatum = new DateTime(2021, 3, 1), NumberOfDays = 30 };
            // Mono's chart cannot be built, so the form's month rule is asked without its controls.
            var form = (FormExtrapolation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormExtrapolation));
            GC.SuppressFinalize(form);
            form.cvm = profile;

            Assert.False((bool)typeof(FormExtrapolation).GetMethod("ReadOnlyColumn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 3 }));
        }

        /// <summary>Runs a step whose values are set before its chart is drawn (Mono's chart has no titles, so drawing throws).</summary>
        private static void WithoutChart(Action step)
        {
            try
            {
                step();
            }
            catch (Exception e) when ((e is TargetInvocationException ? e.InnerException : e) is NullReferenceException && e.ToString().Contains("ChartPV.SetTitle"))
            {
            }
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    form.Close();
                    return;
                }
            }
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The single consumer editor (018's ucEinzelverbraucher) shows a loaded consumer as its
        /// type shows it: for a timer consumer (type 1) the power box stays shown and the standby
        /// power editable, whatever the usage-mode box and the continuous/interval radios (which
        /// only a type 0 or 2 consumer offers) hold. The type's handler ran before the load set
        /// those boxes, so their own handlers hid the power and greyed out the standby power.
        /// </summary>
        [Fact]
        public void SingleConsumerShowsALoadedTimerConsumerAsItsTypeDoes()
        {
            var consumer = new EinzelverbraucherViewModelItem { Typ = 1, IsDauerverbraucher = true, NutzungsdauerOrStrombedarfisActive = 1 };
            using (var host = new Form())
            using (var editor = new ucEinzelverbraucher())
            {
                host.Controls.Add(editor);
                host.Show();
                editor.LoadEinzelverbraucher(consumer);

                Assert.True(Field<TextBox>(editor, "txtLeistung").Visible);
                Assert.True(Field<TextBox>(editor, "txtSbeLeistung").Enabled);
            }
        }

        /// <summary>
        /// A new demand tariff made by the tariff list (025's TariffListPresenter, "new") and mapped
        /// as the view provider maps it for its dialog is balanced yearly, so the dialog heads its
        /// energy bands in kWh a year, as it stores every demand tariff (yearly balancing) and the
        /// savings price its bands on the year's energy; it came monthly (the net-metering
        /// default), so bands typed per month were taken per year.
        /// </summary>
        [Fact]
        public void NewDemandTariffHeadsItsBandsInKwhAYear()
        {
            var users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
            users.Add(new DbUserIdEntry("USER1", "User 1"));
            try
            {
                var list = (BravoMex.PV.GUI.TariffListPresenter<DemandTariff>)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.GUI.TariffListPresenter<DemandTariff>));
                typeof(BravoMex.PV.GUI.TariffListPresenter<DemandTariff>).GetField("_viewModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(list, new QuareTix.PV.Contracts.TariffListViewModel());
                var created = (BravoMex.PV.Models.OldModels.ITariffViewModel)typeof(BravoMex.PV.GUI.TariffListPresenter<DemandTariff>).GetMethod("createNewTariffViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null);
                var tariff = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapOldViewModelToTariff<DemandTariff>(created);
                var model = (BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel)BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldViewModel(tariff);

                Assert.Equal(BravoMex.PV.Models.OldModels.BilanzierungsPeriodenDauer.Jaehrlich, model.PeriodicDuration);
            }
            finally
            {
                users.Remove("USER1");
            }
        }

        /// <summary>
        /// The load profile editor (018's Profilverlauf): a paste that leaves every value at zero
        /// puts 100 into the value of the current row, also when the current cell is the row's
        /// label (a click on the month name); it overwrote the label instead, the value stayed 0
        /// and "normalise" then zeroed the profile again.
        /// </summary>
        [Fact]
        public void LoadProfilePasteOfZerosWithTheLabelCurrentKeepsTheProfileAboveZero()
        {
            var profile = new List<double> { 0, 0, 50 };
            using (var editor = new Profilverlauf())
            {
                WithoutChart(() => editor.LoadValues(profile));
                var grid = Field<DataGridView>(editor, "dataGridView");
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Clipboard.SetText("0");

                WithoutChart(() => Call(editor, "pasteToolStripMenuItem_Click", null, EventArgs.Empty));

                Assert.Equal("2:00 Uhr", grid.Rows[2].Cells[0].Value);
                Assert.Equal(100.0, Convert.ToDouble(grid.Rows[2].Cells[1].Value));
                WithoutChart(() => Call(editor, "normieren", null, EventArgs.Empty));
                Assert.Equal(new List<double> { 0, 0, 100 }, profile);
            }
        }

        /// <summary>
        /// A duplicated consumption group (018 ucVerbrauch's duplicate button, 003
        /// ConsumptionGroupModel.Assign) has a net-metering bill of its own: 500 kWh typed for
        /// January into the copy's bill in the net-metering dialog leave the original's 100 kWh,
        /// so the original's hourly consumption that every simulation rebuilds from its bill
        /// (SimulationFrameworkController.PrepareNetMeteringConsumptions) stays 100 kWh over
        /// January's 744 hours. The copy shared the bill's value rows with the original (only the
        /// hourly series beside them was copied), so the original took the copy's 500 kWh.
        /// </summary>
        [Fact]
        public void DuplicatedConsumptionGroupKeepsItsOwnNetMeteringBill()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                model.EconomyModel.Data.NetMeteringTariffModel.Data.HTNT = new HtNt { WochenTage = Enumerable.Repeat("1", 7).ToArray() };
                var groups = model.ConsumptionModel.Data.ConsumptionGroups;
                var bill = new NetMeteringConsumptionModel().Data;
                bill.MonatsListe.Add(Enumerable.Repeat(100000.0, 12).ToArray());
                bill.YearlyValues.Add(new[] { 1200000.0 });
                groups[0].Data.NetMeteringVerbrauch.Add(bill);
                var copy = new ConsumptionGroupModel(groups.Count + 1);
                copy.Assign(groups[0]);
                groups.Add(copy);

                var viewModel = new ConsumptionNetMeteringViewModel { Tarifzeitennames = new List<string> { "T1" } };
                viewModel.Copy((NetMeteringConsumptionModelData)copy.Data.NetMeteringVerbrauch[0]);
                using (var form = new FormConsumptionNetMetering { ViewModel = viewModel })
                {
                    form.Initialize();
                    form.Show();
                    Field<DataGridView>(form, "dataGridView1").Rows[0].Cells[0].Value = "500";
                    Field<Button>(form, "buttonOK").PerformClick();
                }
                typeof(SimulationFrameworkController).GetMethod("PrepareNetMeteringConsumptions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new SimulationFrameworkController(), null);

                Assert.Equal(500000, viewModel.MonatsListe[0][0]);
                Assert.Equal(100000, bill.MonatsListe[0][0]);
                Assert.Equal(100000.0 / 744, bill.Values.Data[0], 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The net-metering dialog as the load-shedding page opens it for a bill
        /// (VerbrauchPresenter.StartConsumptionNetmeteringDlg): 500 kWh typed for January, a switch
        /// to the yearly value and Cancel leave the bill's January at 100 kWh. The dialog edited
        /// the bill's own value rows, so the cancelled 500 kWh stayed in the bill.
        /// </summary>
        [Fact]
        public void CancelledNetMeteringDialogLeavesTheBill()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                model.EconomyModel.Data.NetMeteringTariffModel.Data.HTNT = new HtNt { WochenTage = Enumerable.Repeat("1", 7).ToArray() };
                var bill = new NetMeteringConsumptionModel().Data;
                bill.MonatsListe.Add(Enumerable.Repeat(100000.0, 12).ToArray());
                bill.YearlyValues.Add(new[] { 1200000.0 });
                bool confirmed;
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormConsumptionNetMetering>().FirstOrDefault();
                        if (form == null) return;
                        closer.Stop();
                        Field<DataGridView>(form, "dataGridView1").Rows[0].Cells[0].Value = "500";
                        Field<RadioButton>(form, "radioButtonJahreswert").PerformClick();
                        Field<Button>(form, "buttonCancel").PerformClick();
                    };
                    closer.Start();
                    confirmed = new BravoMex.PV.Desktop.WinForms.Presenters.VerbrauchPresenter().StartConsumptionNetmeteringDlg(bill);
                }

                Assert.False(confirmed);
                Assert.Equal(100000, bill.MonatsListe[0][0]);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The net-metering dialog (018's FormConsumptionNetMetering) with two tariff periods in
        /// yearly values, the second period's value emptied: switching to monthly values reports
        /// the empty cell and keeps the monthly bill. The switch read the one-row yearly grid as
        /// the twelve months, wrote the first period's 1200 kWh into its January and threw at the
        /// second row.
        /// </summary>
        [Fact]
        public void NetMeteringDialogKeepsTheMonthlyBillWhenAYearlyValueDoesNotConvert()
        {
            var viewModel = new ConsumptionNetMeteringViewModel { Tarifzeitennames = new List<string> { "T1", "T2" } };
            viewModel.SetAnzahlTarifzeiten(2);
            viewModel.MonatsListe[0][0] = 100000;
            viewModel.YearlyValues[0][0] = 1200000;
            using (var form = new FormConsumptionNetMetering { ViewModel = viewModel })
            using (var closer = new Timer { Interval = 200 })
            {
                form.Initialize();
                form.Show();
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                Field<DataGridView>(form, "dataGridView1").Rows[0].Cells[1].Value = "";

                Field<RadioButton>(form, "radioButtonMonatswerte").PerformClick();

                Assert.Equal(100000, viewModel.MonatsListe[0][0]);
            }
        }
    }
}

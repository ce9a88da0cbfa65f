/*
 * Opens the program's database dialogs (tariff lists, tariff editors, product and climate fast
 * selection) and starts database and program updates. Each dialog method records a view path with
 * a statistics tracker, builds a form, attaches a presenter and shows the form modally. List
 * methods map the presenter's selected tariff to an older tariff model and register that tariff
 * with the current project. Editor methods return only the dialog result; edits go through the
 * presenter and the view model passed in. Help buttons get their callbacks from one shared helper
 * that takes a help ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Contracts;
using QuareTix.PV.DB;
using QuareTix.PV.DB.Infrastructure;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Meteo;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.GUI.UserControls.FastSelection;
using BravoMex.PV.GUI.Update;
using BravoMex.PV.GUI.Updater;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.ProjectModel.Extensions;

namespace BravoMex.PV.GUI.DB
{
	public class PVDBViewLoader : ViewLoaderBase
	{
		/// <summary>
		/// Shows the grid-energy tariff list preselected by tariff id and version. Returns the
		/// chosen tariff as the older model, or null when the dialog is cancelled or nothing is
		/// selected. This is the only list method that runs the demand-tariff value check before
		/// mapping.
		/// </summary>
		public DemandTariffModel LoadListViewDemandTariffs(global::System.Guid initiallySelectedTariffId, int initiallySelectedTariffVersion, bool withProductSelection, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/GridEnergy");
			Cursor.Current = GardazoCursors.WaitCursor;
			DbListableItemPresenterConfiguration dbListableItemPresenterConfiguration = new DbListableItemPresenterConfiguration
			{
				FormCaption = Resources.RS_Bezugstarife
			};
			FormTariffList view = new FormTariffList
			{
				OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components)
			};
			TariffListPresenter<DemandTariff> tariffListPresenter = new TariffListPresenter<DemandTariff>(view, dbListableItemPresenterConfiguration);
			// The presenter receives the initial id and version before the form is shown, so the
			// preselection is in place when the dialog opens.
			tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
			view.WithProductSelection = withProductSelection;
			DemandTariffModel result = null;
			// Both conditions must hold: pressing OK with no selection still returns null, and no
			// tariff is recorded for the project.
			if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
			{
				// May show a warning box first, but it never stops the mapping, because the check
				// catches every exception itself.
				FixTariffForEnergyTariffValueMn72(tariffListPresenter.SelectedTariff);
				result = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
				if (tariffListPresenter.SelectedTariff != null)
				{
					// The tariff is recorded with the current project only after it has been
					// mapped.
					GetDbEntriesService.AddTariffSelectedInCurrentProject(tariffListPresenter.SelectedTariff);
				}
			}
			// The form is disposed explicitly on both the OK path and the cancel path; the cursor
			// set above is left as it is.
			view.Dispose();
			return result;
		}

		/// <summary>
		/// Same flow as the grid-energy list, applied to net-metering tariffs and without the
		/// demand-tariff check.
		/// </summary>
		public NetMeteringTariffModel LoadListViewNetMeteringTariffs(global::System.Guid initiallySelectedTariffId, int initiallySelectedTariffVersion, bool withProductSelection, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/NetMetering");
			Cursor.Current = GardazoCursors.WaitCursor;
			DbListableItemPresenterConfiguration item = new DbListableItemPresenterConfiguration
			{
				FormCaption = Resources.RS_NetMeteringTariff
			};
			FormTariffList view = new FormTariffList
			{
				OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components)
			};
			NetMeteringTariffModel result = null;
			TariffListPresenter<NetMeteringTariff> tariffListPresenter = new TariffListPresenter<NetMeteringTariff>(view, item);
			tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
			view.WithProductSelection = withProductSelection;
			if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
			{
				result = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
				if (tariffListPresenter.SelectedTariff != null)
				{
					GetDbEntriesService.AddTariffSelectedInCurrentProject(tariffListPresenter.SelectedTariff);
				}
			}
			view.Dispose();
			return result;
		}

		/// <summary>
		/// Same flow as the grid-energy list, applied to feed-in (production) tariffs and without
		/// the demand-tariff check.
		/// </summary>
		public ProductionTariffModel LoadListViewProductionTariffs(global::System.Guid initiallySelectedTariffId, int initiallySelectedTariffVersion, bool withProductSelection, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/FeedIn");
			Cursor.Current = GardazoCursors.WaitCursor;
			FormTariffList view = new FormTariffList
			{
				OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components)
			};
			DbListableItemPresenterConfiguration dbListableItemPresenterConfiguration = new DbListableItemPresenterConfiguration
			{
				FormCaption = Resources.RS_Einspeisetarife
			};
			ProductionTariffModel result = null;
			TariffListPresenter<ProductionTariff> tariffListPresenter = new TariffListPresenter<ProductionTariff>(view, dbListableItemPresenterConfiguration);
			tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
			view.WithProductSelection = withProductSelection;
			if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
			{
				result = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
				if (tariffListPresenter.SelectedTariff != null)
				{
					GetDbEntriesService.AddTariffSelectedInCurrentProject(tariffListPresenter.SelectedTariff);
				}
			}
			view.Dispose();
			return result;
		}

		/// <summary>
		/// Opens the demand tariff editor in the given page status and returns its dialog result.
		/// The using block disposes the form once ShowDialog returns.
		/// </summary>
		public DialogResult LoadDemandTariffView(DbDemandTarifEditViewModel demandTariffViewModel, PageStatus pageStatus, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/GridEnergy/New");
			using (FormDemandTariff formDemandTariff = new FormDemandTariff(pageStatus))
			{
				formDemandTariff.OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components_FromGridTariff);
				// The presenter is not stored anywhere; anything it attaches to the form lasts
				// only as long as the form does.
				new DbDemandTariffEditPresenter<DemandTariff>(demandTariffViewModel, formDemandTariff);
				return formDemandTariff.ShowDialog(ownerWindow);
			}
		}

		/// <summary>
		/// Checks only user-defined demand tariffs. The first range value comes from the first
		/// HT/NT energy range when HtNt exists, otherwise from the first value of the first tariff
		/// concept. A missing value ends the check without a message. If the value matches the
		/// literal exactly and the tariff was created before the fixed cutoff date, a warning
		/// naming the tariff is shown. Any exception is caught and ignored, so the caller's
		/// selection always continues.
		/// </summary>
		private void FixTariffForEnergyTariffValueMn72(DemandTariff tariff)
		{
			try
			{
				if (tariff.IsDemandTariff && tariff.IsUserDefined())
				{
					double? num = 0.0;
					HtNt htNt = tariff.GetHtNt();
					if (htNt == null)
					{
						// The null-conditional chain yields null if any link is missing or empty,
						// and the HasValue test below then ends the check.
						num = tariff.TariffConcepts?.FirstOrDefault()?.TariffRangeValues?.FirstOrDefault()?.Value;
					}
					else
					{
						List<EnergyTariffRangeValuesList> energyTariffRanges = htNt.EnergyTariffRanges;
						EnergyTariffRangeValuesList energyTariffRangeValuesList = ((energyTariffRanges != null) ? energyTariffRanges.FirstOrDefault() : null);
						ProductionTariffRangeValues productionTariffRangeValues = ((energyTariffRangeValuesList != null) ? energyTariffRangeValuesList.RangeValues.FirstOrDefault() : null);
						if (productionTariffRangeValues == null)
						{
							return;
						}
						num = productionTariffRangeValues.Value;
					}
					if (!num.HasValue)
					{
						return;
					}
					// Exact double equality: only a stored value identical to this literal
					// triggers the warning, so a nearby value such as 0.2232 does not.
					if (num.Value == 0.2231 && tariff.CreatedAt < new global::System.DateTime(2017, 12, 11))
					{
						// The notification object is used only to carry the title and message into
						// the message box.
						WarningNotification warningNotification = new WarningNotification();
						warningNotification.Title = Resources.RS_BitteUeberpruefenSieDenTarif;
						warningNotification.Message = string.Format(Resources.RS_WarnIfTariffIsCorupt, tariff.Name);
						Helper.AlsavexMessageBox.Show(warningNotification.Message, warningNotification.Title, MessageBoxButtons.OK);
					}
				}
			}
			catch (global::System.Exception)
			{
			}
		}

		/// <summary>
		/// Reuses the demand tariff form and view model type, with a presenter typed for
		/// net-metering tariffs and its own help ID.
		/// </summary>
		public DialogResult LoadNetMeteringTariffView(DbDemandTarifEditViewModel demandTariffViewModel, PageStatus pageStatus, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/NetMetering/New");
			using (FormDemandTariff formDemandTariff = new FormDemandTariff(pageStatus))
			{
				formDemandTariff.OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components_NetMeteringTariff);
				new DbDemandTariffEditPresenter<NetMeteringTariff>(demandTariffViewModel, formDemandTariff);
				return formDemandTariff.ShowDialog(ownerWindow);
			}
		}

		/// <summary>
		/// Feed-in tariff editor; it uses a separate form and a separate presenter that takes the
		/// form first and the view model second.
		/// </summary>
		public DialogResult LoadProductionTariffView(ProductionTariffViewModel productionTariffViewModel, PageStatus pageStatus, IWin32Window ownerWindow)
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/Tariffs/FeedIn/New");
			using (FormProductionTariff formProductionTariff = new FormProductionTariff(pageStatus))
			{
				formProductionTariff.OnShowHelp = ShowHelp(ProgramConfiguration.HelpIDs.Databases_Components_FeedInTariff);
				new ProductionTariffPresenter(formProductionTariff, productionTariffViewModel);
				return formProductionTariff.ShowDialog(ownerWindow);
			}
		}

		/// <summary>
		/// Resolves the climate database API from the container and runs a full initialization
		/// rather than an upgrade-only one. The bug check then runs and receives
		/// ShowCorruptClimateDbNotification as its callback.
		/// </summary>
		public void UpdateMeteoSynDb()
		{
			IMeteoSynApi meteoSynApi = IoCFactory.Resolve<IMeteoSynApi>();
			meteoSynApi.InitializeDatabase(upgradeOnly: false);
			meteoSynApi.CheckForMn72Bug(ShowCorruptClimateDbNotification);
		}

		private void ShowCorruptClimateDbNotification()
		{
			Helper.AlsavexMessageBox.Show(Resources.RS_KlimadatenKorruptImUserVerzeichnis, Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void UpdateConsumptionDb()
		{
			// Updates the consumption database from the config path into the user directory,
			// passing null for the two remaining arguments.
			new ConsumptionDbUpdater(ProgramManagement.Paths.DbConsumptionConfigPath, ProgramManagement.Paths.DbUserPathConsumption, null, null).DoUpdate();
		}

		/// <summary>
		/// The finally block restores the default cursor even when creating the presenter or
		/// running the update throws.
		/// </summary>
		public void UpdateProgram(bool isStartUp, IWin32Window updateDialogOwner = null)
		{
			try
			{
				Cursor.Current = GardazoCursors.WaitCursor;
				// The callback joins all messages with newlines into one dialog, so ["a","b"]
				// becomes "a\nb". No dialog is shown when the list is empty.
				UpdatePresenter updatePresenter = new UpdatePresenter(delegate(object sender, AlsavexEventArgs e)
				{
					if (e.Messages.Count > 0)
					{
						FormSimpleMessage formSimpleMessage = new FormSimpleMessage();
						formSimpleMessage.SetMessages(e.Messages.Aggregate((string content, string next) => content + "\n" + next));
						formSimpleMessage.ShowDialog(updateDialogOwner);
						formSimpleMessage.Dispose();
					}
				}, isStartUp)
				{
					IsStartUp = isStartUp,
					FormUpdateProgress = GetFormUpdateProgress()
				};
				// Showing and then hiding creates the progress form's window before DoUpdate runs,
				// without leaving the form visible.
				updatePresenter.FormUpdateProgress.Show();
				updatePresenter.FormUpdateProgress.Hide();
				updatePresenter.DoUpdate();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Replaces everything in the host with a new climate fast-selection control that fills the
		/// host. The presenter is initialized and returned so the caller can keep working with it.
		/// </summary>
		public MeteoFastSelectionPresenter MeteoFastSelection(Control host, global::System.Func<global::System.Guid> onOnShowExtendedSelection, global::System.Action<Location> notifyOnChanging, global::System.Action<global::System.Guid> saveClimateFile, string selectedFileName)
		{
			UserControlMeteoFastSelection userControlMeteoFastSelection = new UserControlMeteoFastSelection();
			host.Controls.Clear();
			host.Controls.Add(userControlMeteoFastSelection);
			userControlMeteoFastSelection.Dock = DockStyle.Fill;
			MeteoFastSelectionPresenter meteoFastSelectionPresenter = new MeteoFastSelectionPresenter(userControlMeteoFastSelection, onOnShowExtendedSelection, notifyOnChanging, saveClimateFile, selectedFileName);
			meteoFastSelectionPresenter.Initialize();
			return meteoFastSelectionPresenter;
		}

		/// <summary>
		/// Shows a product fast selection for T in a host form with no help button and no owner
		/// window. Returns the control's product on OK and null otherwise, and disposes the form on
		/// both paths.
		/// </summary>
		public T FastSelection<T>(T initialProduct, string header) where T : ProductsBase, new()
		{
			global::QuareTix.PV.Main.Infrastructure.StatisticsTracker statisticsTracker = new global::QuareTix.PV.Main.Infrastructure.StatisticsTracker();
			statisticsTracker.TrackView("GUI/DB/FastSelection/" + typeof(T).Name);
			ucFastSelection<T> ucFastSelection = new ucFastSelection<T>(initialProduct);
			FormUcHost formUcHost = new FormUcHost();
			formUcHost.NoHelpButton(noHelpButton: true);
			formUcHost.Text = header;
			formUcHost.AddUserControl(ucFastSelection);
			ucFastSelection.Dock = DockStyle.Fill;
			if (formUcHost.ShowDialog() == DialogResult.OK)
			{
				formUcHost.Dispose();
				return ucFastSelection.Product;
			}
			formUcHost.Dispose();
			return null;
		}

		/// <summary>
		/// Builds the progress form with five column headers, then the value 4 and two colors taken
		/// from the GUI settings.
		/// </summary>
		private FormUpdateProgress GetFormUpdateProgress()
		{
			return new FormUpdateProgress(new List<string>
			{
				Resources.RS_Produkttyp,
				Resources.RS_Unternehmen,
				Resources.RS_Produktbeschreibung,
				"Revision",
				"Build-Datum"
			}, 4, ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel, ProgramManagement.Gui.Colors.Selection);
		}

		/// <summary>
		/// Returns a closure that captures helpId and creates a new HelpController each time help
		/// is requested.
		/// </summary>
		private AlsavexShowHelp ShowHelp(string helpId)
		{
			return delegate
			{
				new HelpController().ShowHelp(helpId);
			};
		}
	}
}

/*
 * Opens modal WinForms dialogs for picking tariffs and products, hosts the meteo quick-selection
 * control, and starts database and program updates. The three tariff loaders follow one pattern.
 * Each records a view statistic, builds a FormTariffList driven by a TariffListPresenter for its
 * tariff type, and shows it modally. After OK, it maps the presenter's selected tariff to an older
 * tariff model and registers it with the current project. Demand tariffs also pass through
 * CheckDemandTariff, which may show a warning before the model is returned. The dialog forms are
 * disposed before returning, and a null or default result means cancel or no selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Contracts;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.DB;
using QuareTix.PV.DB.Infrastructure;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Meteo;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.GUI;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using Tariff = BravoMex.PV.Models.Tariff;
using TariffConcept = BravoMex.PV.Models.TariffConcept;
using TariffRangeValue = BravoMex.PV.Models.TariffRangeValue;
using BravoMex.PV.ProjectModel.Extensions;

namespace BravoMex.PV.Desktop.WinForms.ViewLoader
{
  public class PVDBViewLoader
  {
    /// <summary>
    /// Returns null when the dialog is cancelled or closes without a selection; otherwise returns
    /// the selected tariff mapped to a DemandTariffModel.
    /// </summary>
    public DemandTariffModel LoadListViewDemandTariffs(
      Guid initiallySelectedTariffId,
      int initiallySelectedTariffVersion,
      bool withProductSelection,
      IWin32Window ownerWindow)
    {
      new StatisticsTracker().TrackView(nameof (LoadListViewDemandTariffs));
      Cursor.Current = GardazoCursors.WaitCursor;
      DbListableItemPresenterConfiguration itemPresenterConfiguration = new DbListableItemPresenterConfiguration()
      {
        FormCaption = Resources.RS_Bezugstarife
      };
      FormTariffList view = new FormTariffList();
      view.OnShowHelp = this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components);
      // The presenter is wired to the view and told which tariff id and version to preselect
      // before the dialog opens.
      TariffListPresenter<DemandTariff> tariffListPresenter = new TariffListPresenter<DemandTariff>((IFormTariffList<TariffListViewModel>) view, itemPresenterConfiguration);
      tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
      view.WithProductSelection = withProductSelection;
      DemandTariffModel demandTariffModel = (DemandTariffModel) null;
      // SelectedTariff is read from the presenter after the dialog has closed, so the presenter
      // must still be alive here; the result is only produced when the dialog returned OK and
      // there is a selection.
      if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
      {
        // The warning check runs before mapping, so any warning appears while the tariff is still
        // being returned; exceptions inside the check are discarded there and do not cancel the
        // selection.
        this.CheckDemandTariff(tariffListPresenter.SelectedTariff);
        demandTariffModel = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
        if (tariffListPresenter.SelectedTariff != null)
          GetDbEntriesService.AddTariffSelectedInCurrentProject((Tariff) tariffListPresenter.SelectedTariff);
      }
      ((Control) view).Dispose();
      return demandTariffModel;
    }

    /// <summary>
    /// Same flow as LoadListViewDemandTariffs, but for net metering tariffs and without the warning
    /// check.
    /// </summary>
    public NetMeteringTariffModel LoadListViewNetMeteringTariffs(
      Guid initiallySelectedTariffId,
      int initiallySelectedTariffVersion,
      bool withProductSelection,
      IWin32Window ownerWindow)
    {
      new StatisticsTracker().TrackView(nameof (LoadListViewNetMeteringTariffs));
      Cursor.Current = GardazoCursors.WaitCursor;
      DbListableItemPresenterConfiguration itemPresenterConfiguration = new DbListableItemPresenterConfiguration()
      {
        FormCaption = Resources.RS_NetMeteringTariff
      };
      FormTariffList view = new FormTariffList();
      view.OnShowHelp = this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components);
      NetMeteringTariffModel meteringTariffModel = (NetMeteringTariffModel) null;
      TariffListPresenter<NetMeteringTariff> tariffListPresenter = new TariffListPresenter<NetMeteringTariff>((IFormTariffList<TariffListViewModel>) view, itemPresenterConfiguration);
      tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
      view.WithProductSelection = withProductSelection;
      if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
      {
        meteringTariffModel = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
        if (tariffListPresenter.SelectedTariff != null)
          GetDbEntriesService.AddTariffSelectedInCurrentProject((Tariff) tariffListPresenter.SelectedTariff);
      }
      ((Control) view).Dispose();
      return meteringTariffModel;
    }

    /// <summary>
    /// Same flow as LoadListViewDemandTariffs, but for production tariffs and without the warning
    /// check.
    /// </summary>
    public ProductionTariffModel LoadListViewProductionTariffs(
      Guid initiallySelectedTariffId,
      int initiallySelectedTariffVersion,
      bool withProductSelection,
      IWin32Window ownerWindow)
    {
      new StatisticsTracker().TrackView(nameof (LoadListViewProductionTariffs));
      Cursor.Current = GardazoCursors.WaitCursor;
      FormTariffList view = new FormTariffList();
      view.OnShowHelp = this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components);
      DbListableItemPresenterConfiguration itemPresenterConfiguration = new DbListableItemPresenterConfiguration()
      {
        FormCaption = Resources.RS_Einspeisetarife
      };
      ProductionTariffModel einspeiseTariffModel = (ProductionTariffModel) null;
      TariffListPresenter<ProductionTariff> tariffListPresenter = new TariffListPresenter<ProductionTariff>((IFormTariffList<TariffListViewModel>) view, itemPresenterConfiguration);
      tariffListPresenter.Initialize(initiallySelectedTariffId, initiallySelectedTariffVersion);
      view.WithProductSelection = withProductSelection;
      if (view.ShowDialog(ownerWindow) == DialogResult.OK && tariffListPresenter.SelectedTariff != null)
      {
        einspeiseTariffModel = TariffMapper.MapTariffToOldTariffModel(tariffListPresenter.SelectedTariff);
        if (tariffListPresenter.SelectedTariff != null)
          GetDbEntriesService.AddTariffSelectedInCurrentProject((Tariff) tariffListPresenter.SelectedTariff);
      }
      ((Control) view).Dispose();
      return einspeiseTariffModel;
    }

    /// <summary>
    /// Warns when a user-defined demand tariff's first price value equals a fixed constant and its
    /// publication date is before a fixed cutoff; every other case returns silently.
    /// </summary>
    private void CheckDemandTariff(BravoMex.PV.Models.DemandTariff bezugTariff)
    {
      // Any exception raised during the check is caught and dropped, so a malformed tariff never
      // stops the caller from returning its selection.
      try
      {
        // Tariffs that are not demand tariffs, or are not user defined, are never checked.
        if (!bezugTariff.IsDemandTariff || !bezugTariff.IsUserDefined())
          return;
        double? nullable = new double?(0.0);
        HtNt htNt = bezugTariff.GetHtNt();
        double? tariff;
        // Without an HtNt split, the first range value of the first tariff concept is used; with
        // no concept list the value stays null and the condition below ends the check.
        if (htNt == null)
        {
          List<TariffConcept> tariffConcepts = bezugTariff.TariffConcepts;
          double? nullable1;
          if (tariffConcepts == null)
          {
            tariff = new double?();
            nullable1 = tariff;
          }
          else
          {
            List<TariffRangeValue> tariffRangeValues = tariffConcepts.FirstOrDefault<TariffConcept>()?.TariffRangeValues;
            nullable1 = tariffRangeValues != null ? new double?(tariffRangeValues.FirstOrDefault<TariffRangeValue>().Value) : new double?();
          }
          nullable = nullable1;
        }
        else
        {
          // With an HtNt split, the value is the first value of the first range list of the first
          // energy range; a missing link anywhere in the null-conditional chain ends the check
          // with no warning.
          ProductionTariffRangeValues tariffRangeValues1 = htNt.EnergyTariffRanges?.FirstOrDefault<EnergyTariffRangeValuesList>()?.RangeValues?.FirstOrDefault<ProductionTariffRangeValues>();
          if (tariffRangeValues1 == null)
            return;
          nullable = new double?(tariffRangeValues1.Value);
        }
        tariff = nullable;
        // All three conditions must hold: a value exists, it equals the constant exactly (exact
        // floating-point equality, so 0.22310001 would not match), and PublishedAt is before the
        // cutoff; a null PublishedAt makes the lifted comparison false, so no warning is shown.
        if (!tariff.HasValue || tariff.Value != 0.2231 || !(bezugTariff.PublishedAt < new DateTime?(new DateTime(2017, 12, 11))))
          return;
        WarningNotification warningNotification = new WarningNotification()
        {
          Title = Resources.RS_BitteUeberpruefenSieDenTarif,
          Message = string.Format(Resources.RS_WarnIfTariffIsCorupt, (object) bezugTariff.Name)
        };
        // The box only offers OK and its result is ignored, so the selection always proceeds.
        AlsavexMessageBox.Show(warningNotification.Message, warningNotification.Title, MessageBoxButtons.OK);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Resolves the meteo API from the IoC container and initializes its database, then hands
    /// CheckForMn72Bug a callback that shows an information box; that check decides whether the
    /// callback runs.
    /// </summary>
    public void UpdateMeteoSynDb()
    {
      IMeteoSynApi meteoSynApi = IoCFactory.Resolve<IMeteoSynApi>();
      meteoSynApi.InitializeDatabase(false, false);
      meteoSynApi.CheckForMn72Bug((Action) (() => AlsavexMessageBox.Show(Resources.RS_KlimadatenKorruptImUserVerzeichnis, Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
    }

    /// <summary>
    /// Runs the consumption database update from the configured config path into the user path,
    /// with no progress reporter and a null list argument.
    /// </summary>
    public void UpdateConsumptionDb()
    {
      ConsumptionDbContext consumptionDbContext = IoCFactory.Resolve<ConsumptionDbContext>();
      new ConsumptionDbUpdater(((IPathProperties) ProgramManagement.Paths).DbConsumptionConfigPath, ((IPathProperties) ProgramManagement.Paths).DbConsumptionUserPath, (IDBUpdateProgress) null, (List<string>) null, consumptionDbContext).DoUpdate();
    }

    public void UpdateProgram(bool isStartUp, System.Windows.Forms.IWin32Window updateDialogOwner = null)
    {
      // The finally block restores the default cursor even if the update presenter throws.
      try
      {
        Cursor.Current = GardazoCursors.WaitCursor;
        UpdatePresenter updatePresenter = new UpdatePresenter(isStartUp, updateDialogOwner);
        updatePresenter.DoUpdate();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Fills the host with a new meteo quick-selection control and returns the initialized
    /// presenter so the caller can keep hold of it.
    /// </summary>
    public MeteoFastSelectionPresenter MeteoFastSelection(
      Control host,
      Func<Guid> onOnShowExtendedSelection,
      Action<Location> notifyOnChanging,
      Action<Guid> saveClimateFile,
      string selectedFileName)
    {
      UserControlMeteoFastSelection controlMeteoFastSelection = new UserControlMeteoFastSelection();
      // Clearing first leaves the new control as the host's only child.
      host.Controls.Clear();
      host.Controls.Add((Control) controlMeteoFastSelection);
      ((System.Windows.Forms.Control) controlMeteoFastSelection).Dock = DockStyle.Fill;
      MeteoFastSelectionPresenter selectionPresenter = new MeteoFastSelectionPresenter((IDbEditView<MeteoFastSelectionViewModel>) controlMeteoFastSelection, onOnShowExtendedSelection, notifyOnChanging, saveClimateFile, selectedFileName);
      selectionPresenter.Initialize();
      return selectionPresenter;
    }

    /// <summary>
    /// Returns the product from the hosted quick-selection control on OK, otherwise default(T); the
    /// tracked view name is the method name followed by the type name, e.g. FastSelection plus the
    /// name of T.
    /// </summary>
    public T FastSelection<T>(T initialProduct, string header, IWin32Window owner) where T : ProductsBase, new()
    {
      new StatisticsTracker().TrackView(nameof (FastSelection) + typeof (T).Name);
      ucFastSelection<T> ucFastSelection = new ucFastSelection<T>(initialProduct);
      FormUcHost formUcHost = new FormUcHost();
      formUcHost.NoHelpButton(true);
      formUcHost.Text = header;
      formUcHost.AddUserControl((UserControl) ucFastSelection);
      ((System.Windows.Forms.Control) ucFastSelection).Dock = DockStyle.Fill;
      // The host form is disposed on both branches before the method returns.
      if (formUcHost.ShowDialog(owner) == DialogResult.OK)
      {
        formUcHost.Dispose();
        return ucFastSelection.Product;
      }
      formUcHost.Dispose();
      return default (T);
    }

    /// <summary>
    /// Builds a callback that captures helpId; each time the callback runs it creates a new
    /// HelpController.
    /// </summary>
    private Action ShowHelp(string helpId) => (Action) (() => new HelpController().ShowHelp(helpId));
  }
}

/*
 * Answers view requests sent through the messenger by building WinForms dialogs and sending them
 * back wrapped as views. The constructor subscribes to GetViewFromViewProviderMessage, and the
 * handler dispatches on PublicWindowId. Each branch casts the message to the generic type carrying
 * its model and returns without any response on a type mismatch or missing model. Tariff branches
 * map the tariff to an older view model, build the form and its presenter, and send the form with
 * the owner handle inside an AlsavexFormsInterop in a ViewProviderResponseMessage. The options
 * branch additionally supplies the form's ShowDialog as the show delegate.
 */
using System;
using System.Windows.Forms;
using QuareTix.PV.Contracts;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Infrastructure;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WinForms.ViewLoader
{
  public class ViewProviderWinForms : ViewProviderBase
  {
    /// <summary>
    /// Registration happens in the constructor, so an instance answers requests as soon as it
    /// exists.
    /// </summary>
    public ViewProviderWinForms()
    {
      base.Messenger.Register<GetViewFromViewProviderMessage>((object) this, new Action<GetViewFromViewProviderMessage>(this.Receive_GetViewFromViewProviderMessage), false);
    }

    private void Receive_GetViewFromViewProviderMessage(GetViewFromViewProviderMessage msg)
    {
      // Window ids not listed here fall through, and no response is sent for them.
      switch (msg.PublicWindowId)
      {
        case PublicViewId.OptionsWindow:
          this.ShowParameter(msg);
          break;
        case PublicViewId.ProductionTariffWindow:
          this.EditProductionTariff(msg);
          break;
        case PublicViewId.NetMeteringTariffWindow:
          this.EditNetMeteringTariff(msg);
          break;
        case PublicViewId.DemandTariffWindow:
          this.EditDemandTariff(msg);
          break;
        case PublicViewId.ErrorReportContentWindow:
          this.ShowErrorMessage(msg);
          break;
      }
    }

    private void ShowParameter(GetViewFromViewProviderMessage msg)
    {
      GetViewFromViewProviderMessage<Option> viewProviderMessage = msg as GetViewFromViewProviderMessage<Option>;
      if (viewProviderMessage == null)
        return;
      Cursor.Current = GardazoCursors.WaitCursor;
      FormParameter form = new FormParameter(viewProviderMessage.Model);
      // Unlike ShowView, this passes form.ShowDialog to the interop as its show delegate.
      this.CreateAndSendWindowProviderResponse((Form) form, msg.OwnerViewHandle, new Func<DialogResult>(((Form) form).ShowDialog));
    }

    private void EditProductionTariff(GetViewFromViewProviderMessage msg)
    {
      GetViewFromViewProviderMessage<TariffModelForView<ProductionTariff>> viewProviderMessage = msg as GetViewFromViewProviderMessage<TariffModelForView<ProductionTariff>>;
      if (viewProviderMessage == null)
        return;
      ProductionTariff tariff = viewProviderMessage.Model.Tariff;
      if (tariff == null)
        return;
      // A null mapping result ends the request without sending a view; the hard cast requires the
      // mapper to return a ProductionTariffViewModel for production tariffs.
      ProductionTariffViewModel model = (ProductionTariffViewModel)TariffMapper.MapTariffToOldViewModel<ProductionTariff>(tariff);
      if (model == null)
        return;
      new StatisticsTracker().TrackView(nameof (EditProductionTariff));
      // SaveAsVersion comes from the request model, not from the mapped tariff.
      model.SaveAsVersion = viewProviderMessage.Model.SaveAsVersion;
      FormProductionTariff view = new FormProductionTariff(viewProviderMessage.Model.Status);
      view.OnShowHelp = this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components_FeedInTariff);
      // The presenter is not stored here; it is built with the view and the model before the form
      // is sent.
      ProductionTariffPresenter productionTariffPresenter = new ProductionTariffPresenter((IDbTarifEditView<ProductionTariffViewModel>) view, model);
      this.ShowView((Form) view, msg.OwnerViewHandle);
    }

    /// <summary>
    /// Wraps the form without a show delegate and sends it as the response; the caller gets nothing
    /// back directly.
    /// </summary>
    private void ShowView(Form form, IntPtr ownerViewHandle)
    {
      AlsavexFormsInterop model = new AlsavexFormsInterop(form, ownerViewHandle);
      base.Messenger.Send<ViewProviderResponseMessage>(new ViewProviderResponseMessage((IView) model));
    }

    protected void CreateAndSendWindowProviderResponse(
      Form form,
      IntPtr ownerViewHandle,
      Func<DialogResult> showDialog)
    {
      AlsavexFormsInterop model = new AlsavexFormsInterop(form, ownerViewHandle, showDialog);
      base.Messenger.Send<ViewProviderResponseMessage>(new ViewProviderResponseMessage((IView) model));
    }

    private void EditNetMeteringTariff(GetViewFromViewProviderMessage msg)
    {
      GetViewFromViewProviderMessage<TariffModelForView<NetMeteringTariff>> viewProviderMessage = msg as GetViewFromViewProviderMessage<TariffModelForView<NetMeteringTariff>>;
      if (viewProviderMessage == null)
        return;
      NetMeteringTariff tariff = viewProviderMessage.Model.Tariff;
      if (tariff == null)
        return;
      // Net metering tariffs reuse the demand-tariff edit view model and form; they differ only in
      // the help topic and the presenter's type argument.
      DbDemandTarifEditViewModel model = (DbDemandTarifEditViewModel)TariffMapper.MapTariffToOldViewModel<NetMeteringTariff>(tariff);
      if (model == null)
        return;
      new StatisticsTracker().TrackView(nameof (EditNetMeteringTariff));
      model.SaveAsVersion = viewProviderMessage.Model.SaveAsVersion;
      FormDemandTariff view = new FormDemandTariff(viewProviderMessage.Model.Status);
      // The form's help hook takes an argument, which is discarded so the parameterless help
      // action can be used.
      view.OnShowHelp = _ => this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components_NetMeteringTariff)();
      DbDemandTariffEditPresenter<NetMeteringTariff> demandTariffEditPresenter = new DbDemandTariffEditPresenter<NetMeteringTariff>(model, (IDbTarifEditView<DbDemandTarifEditViewModel>) view);
      this.ShowView((Form) view, msg.OwnerViewHandle);
    }

    private void EditDemandTariff(GetViewFromViewProviderMessage msg)
    {
      GetViewFromViewProviderMessage<TariffModelForView<DemandTariff>> viewProviderMessage = msg as GetViewFromViewProviderMessage<TariffModelForView<DemandTariff>>;
      if (viewProviderMessage == null)
        return;
      DemandTariff tariff = viewProviderMessage.Model.Tariff;
      if (tariff == null)
        return;
      DbDemandTarifEditViewModel model = (DbDemandTarifEditViewModel)TariffMapper.MapTariffToOldViewModel<DemandTariff>(tariff);
      if (model == null)
        return;
      new StatisticsTracker().TrackView(nameof (EditDemandTariff));
      model.SaveAsVersion = viewProviderMessage.Model.SaveAsVersion;
      FormDemandTariff view = new FormDemandTariff(viewProviderMessage.Model.Status);
      view.OnShowHelp = _ => this.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Components_FromGridTariff)();
      DbDemandTariffEditPresenter<DemandTariff> demandTariffEditPresenter = new DbDemandTariffEditPresenter<DemandTariff>(model, (IDbTarifEditView<DbDemandTarifEditViewModel>) view);
      this.ShowView((Form) view, msg.OwnerViewHandle);
    }

    private void ShowErrorMessage(GetViewFromViewProviderMessage msg)
    {
      GetViewFromViewProviderMessage<string> viewProviderMessage = msg as GetViewFromViewProviderMessage<string>;
      if (viewProviderMessage == null)
        return;
      // The string model is the error report text, shown with the RS_Fehlerbericht resource as
      // caption.
      FormErrorMessage view = new FormErrorMessage(viewProviderMessage.Model, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehlerbericht);
      this.ShowView((Form) view, msg.OwnerViewHandle);
    }

    /// <summary>
    /// The closure captures helpId and creates a new HelpController on each call.
    /// </summary>
    private Action ShowHelp(string helpId) => (Action) (() => new HelpController().ShowHelp(helpId));
  }
}

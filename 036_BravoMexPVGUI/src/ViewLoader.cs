/*
 * Routes dialog-open messages to the windows that show them. At construction the loader registers
 * one handler per message type on the inherited Messenger. Each handler records a view with
 * StatisticsTracker where it makes that call, then opens the matching window, passing its
 * HandshakeToken and the message itself. A few handlers first read a GUI setting when the message
 * arrives and return early if it is off. Database-entry messages all go through
 * OpenDbEntryViewDialogs, which picks the window from the runtime type of the entry. Tariff
 * entries instead go through PVDBViewLoader forms, and the form's result is written back onto the
 * message as ModalDialogAccepted.
 */
namespace BravoMex.PV.GUI
{
  /// <summary>
  /// Passes itself as the recipient of every Register call, so each ViewLoader instance carries its
  /// own set of handlers.
  /// </summary>
  public class ViewLoader : BravoMex.PV.Main.MVVM.Views.ViewLoaderBase
  {
    /// <summary>
    /// The base constructor runs before RegisterMessages, so the inherited members are set up by
    /// the base first. Creating a second ViewLoader calls Register again for every message type,
    /// with the new instance as recipient.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewLoader() : base()
    {
      RegisterMessages();
    }
    /// <summary>
    /// Each Register call pairs one message type, named by the Action's type argument, with a
    /// lambda whose parameter c is the incoming message. Adding a dialog means adding a call here
    /// that names a new message type, a window type and a HandshakeToken member. The whole message,
    /// not just its model, is handed to CreateAndShowWindow.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void RegisterMessages()
    {
      // The example window opens directly, with no view tracking, unlike most handlers below.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenWpfExampleMessage<BravoMex.PV.Main.MVVM.Models.ExampleWindowModel>>(c => CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.ExampleWindow, BravoMex.PV.Main.MVVM.Models.ExampleWindowModel>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.ExampleWindow, c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenNoDbUserIdMessage<BravoMex.PV.Main.MVVM.Models.DbUserIdsConfigWindowModel>>(c =>
       {
  
         // The tracking call comes before the window is created, so the view is counted even if
         // creating or showing the window then throws.
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DBUSERIDEDIT);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbUserIdsConfigWindow,
           BravoMex.PV.Main.MVVM.Models.DbUserIdsConfigWindowModel>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbUserIdConfigWindow, c);
       }));
      // This message type comes from the Messages.DialogMessages namespace, not DialogMessages;
      // both namespaces are used throughout, so the exact one matters when matching a sender's
      // message type.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDbUserIdEditWindowMessage<BravoMex.PV.Main.MVVM.Models.DbUserIdEditWindowModel>>(c =>
       {
  
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DBUSERIDCONFIG);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbUserIdsConfig.DbUserIdEditWindow,
           BravoMex.PV.Main.MVVM.Models.DbUserIdEditWindowModel>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbUserIdEditWindow, c);
       }));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenProjektvergleichMessage<BravoMex.PV.Main.MVVM.ViewModels.ProjektvergleichModel>>(
           c =>
           {
  
             // The model type for the comparison window comes from the ViewModels namespace, while
             // most other handlers take theirs from Models.
             new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_PROJECTCOMPARE);
             CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.ProjektvergleichWindow,
               BravoMex.PV.Main.MVVM.ViewModels.ProjektvergleichModel>(
               BravoMex.Infrastructure.Messenger
                 .Tokens.HandshakeToken.Projektvergleich, c);
           }));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDbProductListMessage<BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel>>(
           c =>
           {
  
             new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(
               QuareTix.PV.Main.Infrastructure.StatisticsTracker
                 .VIEW_DBPRODUCTLIST);
             CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbCompanies.DbProductListWindow,
               BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel>(
               BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbProductListWindow, c);
           }));
  
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenUpdateDbEntriesInProjectMessage<BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel>>(c =>
       {

         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_UPDATEDBENTRIES);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.UpdateDbEntriesInProjectWindow, BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.UpdateDbEntriesInProject, c);
       }));
  
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDbCompanyListMessage<BravoMex.PV.Main.MVVM.Models.DbCompanyListModel>>(
           c =>
           {
  
             new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DBCOMPANYLIST);
             CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbCompanies.DbCompanyListWindow,
               BravoMex.PV.Main.MVVM.Models.DbCompanyListModel>(
               BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbCompanyListWindow, c);
           }));
  
      // DialogOpenDbEntryViewMessage<DbEntryViewDbEntryModel<T>> is a different closed type for
      // every T, so each entity type needs its own registration. All twelve forward to the same
      // generic method, which infers T from c. An entity type missing from this list gets no
      // handler from this class.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsPVModule>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsBattery>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsBatteryInverterOffgrid>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsBatterySystemOngrid>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsPVInverter>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsGenerator>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsCarAndStation>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductsPowerOptimizer>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.Company>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.ProductionTariff>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.NetMeteringTariff>>>(c => OpenDbEntryViewDialogs(c)));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<BravoMex.PV.Models.DemandTariff>>>(c => OpenDbEntryViewDialogs(c)));
  
  
      // Messages without a model use the CreateAndShowWindow form that takes only the window type
      // argument.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDatabaseChangelogMessage>(c =>
       {
  
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DATABASECHANGELOG);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DatabaseChangelogWindow>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DatabaseChangelogWindow, c);
       }));
      // The payload here is a DateTime rather than a model class, so System.DateTime is the second
      // type argument.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenOnlineDatabaseUpdatedMessage<System.DateTime>>(c =>
       {
  
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_ONLINEDBUPDATED);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.OnlineDatabaseUpdatedWindow, System.DateTime>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.OnlineDatabaseUpdatedWindow, c);
       }));
  
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenUserIsOfflineMessage>(c =>
       {
         // The setting is read from ProgramManagement.Ini each time the message arrives, so a
         // change to ShowUserIsOfflineWindow takes effect without registering again. When it is
         // false, nothing is shown.
         if (!BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow)
           return;
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.UserIsOfflineWindow>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.UserIsOfflineWindow, c);
       }));
      // Same gate as the offline handler, but on its own setting. Neither of the two handlers
      // makes a tracking call.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenUserIsOnlineMessage>(c =>
       {
         if (!BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow)
           return;
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.UserIsOnlineWindow>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.UserIsOnlineWindow, c);
       }));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDuplicateEntryWindow<BravoMex.PV.Main.MVVM.Models.DuplicateEntryModel>>(
           c =>
           {
  
             // The duplicate-entry window is tracked and opened unconditionally, with its
             // DuplicateEntryModel passed through in c.
             new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DUPLICATEENTRY);
             CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DuplicateEntryWindow,
               BravoMex.PV.Main.MVVM.Models.DuplicateEntryModel>(
               BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DuplicateEntryWindow, c);
           }));
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenWelcomeWindowMessage>(c =>
       {
         // The flag check comes before TrackView, so a suppressed welcome window is not counted as
         // a view.
         if (!BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowWelcomeWindow)
           return;
  
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_WELCOMEWINDOW);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.WelcomeWindow>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.WelcomeWindow, c);
       }));
  
  
  
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenChooseOldSdfDatabaseForImportMessage>(c =>
       {
  
         // Choosing the old SDF database sends no model, so the window-only CreateAndShowWindow
         // form is used after tracking.
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_CHOOSEOLDSDFDBFORIMPORT);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.ChooseOldSdfDatabaseForImportWindow>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.ChooseOldSdfDatabaseForImport, c);
       }));
  
  
  
  
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenImportDbEntriesFromOldSdfMessage<BravoMex.PV.Main.MVVM.Models.ImportDbEntriesFromOldSdfModel>>(c =>
       {

         // The entry import, unlike the database choice above, carries an
         // ImportDbEntriesFromOldSdfModel and uses the two-type-argument form.
         new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_IMPORTDBENTRIESFROMOLDSDF);
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.ImportDbEntriesFromOldSdfWindow, BravoMex.PV.Main.MVVM.Models.ImportDbEntriesFromOldSdfModel>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.ImportDbEntriesFromOldSdf, c);
       }));
  
  
  
  
  
      // Options do not go through CreateAndShowWindow. A WinForms FormParameter is built from
      // c.Model, no view is tracked, and no HandshakeToken is involved.
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenOptionsMessage<BravoMex.PV.Main._oldStructure.Option>>(c =>
       {
  
         // The wait cursor is set before the form is built, so it is the current cursor while
         // FormParameter is constructed.
         global::System.Windows.Forms.Cursor.Current = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
         FormParameter formParameter = new FormParameter(c.Model);
         // ShowDialog is modal, so this handler does not return until the form closes. The owner
         // is whatever window or form the helper reports as active, and the dialog result is not
         // used.
         formParameter.ShowDialog(BravoMex.Infrastructure.Common.GUI.Helper.AlsavexWindowHelper.GetActiveWindowOrForm());
       }));
      
      Messenger.Register(this, new global::System.Action<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenUnstableDatabaseConnectionMessage>(c =>
       {
  
         // The unstable-connection window opens without a tracking call and without any settings
         // gate.
         CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.UnstableDatabaseConnectionWindow>(
           BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.UnstableDatabaseConnection, c);
       }));
    }
  
    /// <summary>
    /// Chooses the window from the runtime type of c.Model.DbEntry. It checks ProductsBase first,
    /// then Company, then strict subclasses of Tariff; any other entry throws
    /// ArgumentOutOfRangeException. TProductBase only carries the model type through to
    /// CreateAndShowWindow. Which product window opens depends on the ProductType that
    /// GetProductType returns for the entry, not on T itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OpenDbEntryViewDialogs<TProductBase>(BravoMex.Infrastructure.Messenger.DialogMessages.DialogOpenDbEntryViewMessage<BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>> c) where TProductBase : BravoMex.PV.Models.DbEntryMinimal, new()
    {
      if (c.Model.DbEntry is BravoMex.PV.Models.ProductsBase)
      {
        // The product type is derived from the entry object, and its enum name is appended to the
        // tracking key. For example, ProductType.Battery gives VIEW_DB_ENTRY_VIEW_PRODUCTS
        // followed by "Battery".
        BravoMex.PV.Models.Enums.ProductType productType = global::BravoMex.PV.Models.Enums.ProductTypeHelper.GetProductType(c.Model.DbEntry);
  
        new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DB_ENTRY_VIEW_PRODUCTS + productType.ToString());
  
        // Each case pairs a DbEntry window with its own HandshakeToken. A ProductType value with
        // no case throws in the default branch, after the view has already been tracked.
        switch (productType)
        {
          case BravoMex.PV.Models.Enums.ProductType.Battery:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryBatteryWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryBatteryWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.BatterySystem:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryBatterySystemWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryBatterySystemWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.BatteryInverter:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryBatteryInverterWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryBatteryInverterWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.CarAndStation:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryCarAndStationWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryCarAndStationWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.Generator:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryGeneratorWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryGeneratorWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.Inverter:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryInverterWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryInverterWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.PowerOptimizer:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryPowerOptimizerWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryPowerOptimizerWindow, c);
            break;
          case BravoMex.PV.Models.Enums.ProductType.PvModule:
            CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryPvModuleWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(
              BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryPvModuleWindow, c);
            break;
          default:
            throw new System.ArgumentOutOfRangeException();
        }
      }
      else if (c.Model.DbEntry is BravoMex.PV.Models.Company)
      {
        // All companies share one window, tracked under a single key with no type suffix.
        new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DB_ENTRY_VIEW_COMPANIES);
  
        CreateAndShowWindow<BravoMex.PV.WpfGUI.Views.DbEntryView.DbEntryCompanyWindow, BravoMex.PV.Main.MVVM.Models.DbEntryViewDbEntryModel<TProductBase>>(BravoMex.Infrastructure.Messenger.Tokens.HandshakeToken.DbEntryCompanyWindow, c);
      }
      else if (c.Model.DbEntry.GetType().IsSubclassOf(typeof(BravoMex.PV.Models.Tariff)))
      {
        // IsSubclassOf in the condition above excludes an entry whose type is exactly Tariff, so
        // only derived types reach this branch. Tariffs are edited in PVDBViewLoader forms rather
        // than a window from CreateAndShowWindow, and a new loader is created for each message.
        BravoMex.PV.GUI.DB.PVDBViewLoader pvDbViewLoader = new BravoMex.PV.GUI.DB.PVDBViewLoader();
        // Type-pattern cases are tested in order. A Tariff subclass other than the three handled
        // below reaches the default and throws.
        switch (c.Model.DbEntry)
        {
          case BravoMex.PV.Models.NetMeteringTariff netMeteringTariff:
          {
            // The tariff is mapped to an old-style view model. The as cast turns a result of
            // another type into null, and a null result makes the handler return without tracking,
            // showing a form or setting ModalDialogAccepted.
            BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel old = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldViewModel(netMeteringTariff) as BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel;
  
            if (old == null)
              return;
  
            // SaveAsVersion is copied from the message model because the form edits the mapped old
            // model, not c.Model.
            old.SaveAsVersion = c.Model.SaveAsVersion;
            new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(global::QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DB_ENTRY_VIEW_NETMEETERINGTARIFF);
            // Form.FromHandle returns the Form behind the owner handle, or null when the handle
            // belongs to no WinForms Form. Status is taken from the message model unchanged.
            global::System.Windows.Forms.DialogResult result = pvDbViewLoader.LoadNetMeteringTariffView(old, c.Model.Status,
              global::System.Windows.Forms.Form.FromHandle(c.OwnerWindowHandle));
            // The outcome is returned on the message: OK sets ModalDialogAccepted to true, and
            // Cancel or any other result sets it to false.
            c.ModalDialogAccepted = result == global::System.Windows.Forms.DialogResult.OK;
  
            break;
          }
          case BravoMex.PV.Models.DemandTariff demandTariff:
          {
            // Same steps as the net-metering case, using the demand-tariff tracking key and
            // LoadDemandTariffView.
            BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel old2 = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldViewModel(demandTariff) as BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel;
  
            if (old2 == null)
              return;
  
            old2.SaveAsVersion = c.Model.SaveAsVersion;
            new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(global::QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DB_ENTRY_VIEW_DEMANDTARIFF);
            global::System.Windows.Forms.DialogResult result2 = pvDbViewLoader.LoadDemandTariffView(old2, c.Model.Status, global::System.Windows.Forms.Form.FromHandle(c.OwnerWindowHandle));
            c.ModalDialogAccepted = result2 == global::System.Windows.Forms.DialogResult.OK;
  
            break;
          }
          case BravoMex.PV.Models.ProductionTariff productionTariff:
          {
            // Production tariffs are cast to ProductionTariffViewModel instead; a null result
            // again returns early without opening the form.
            BravoMex.PV.Models.OldModels.ProductionTariffViewModel old3 = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldViewModel(productionTariff) as BravoMex.PV.Models.OldModels.ProductionTariffViewModel;
  
            if (old3 == null)
              return;
  
            old3.SaveAsVersion = c.Model.SaveAsVersion;
            new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(QuareTix.PV.Main.Infrastructure.StatisticsTracker.VIEW_DB_ENTRY_VIEW_PRODUCTIONTARIFF);
            global::System.Windows.Forms.DialogResult result3 = pvDbViewLoader.LoadProductionTariffView(old3, c.Model.Status,
              global::System.Windows.Forms.Form.FromHandle(c.OwnerWindowHandle));
            c.ModalDialogAccepted = result3 == global::System.Windows.Forms.DialogResult.OK;
  
            break;
          }
          default:
            throw new System.ArgumentOutOfRangeException("");
        }
      }
      else
      {
        // Reached for an entry that is not a ProductsBase, not a Company and not a strict Tariff
        // subclass.
        throw new System.ArgumentOutOfRangeException("");
      }
    }
  }
}

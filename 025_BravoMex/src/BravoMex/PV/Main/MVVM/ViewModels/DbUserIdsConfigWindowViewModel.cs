/*
 * Drives a wizard window for configuring database user IDs across four child pages: choosing an
 * option, creating a new ID, entering an existing ID, and reviewing the ID list. Child views
 * obtain their models through handshakes and receive them again by message whenever
 * CurrentChildControlType is assigned. Each forward step either pushes the current page onto a
 * history stack and moves on or, on the list page, saves the listed IDs and closes the window;
 * back pops that stack. Forward navigation is disabled on every page change and re-enabled only
 * when a child reports valid inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.NotificationMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
namespace BravoMex.PV.Main.MVVM.ViewModels;
 public class DbUserIdsConfigWindowViewModel : AlsavexViewModelBaseWithModel<DbUserIdsConfigWindowModel>
{
    readonly DbUserIdConfigSelectOptionModel selectOptionModel;
    readonly DbUserIdConfigEditIdModel createNewIdModel;
    readonly DbUserIdConfigEditIdModel enterExistingIdModel;
    readonly DbUserIdConfigIdListModel idListModel;
    object createNewIdToken;
    object enterExistingIdToken;
    bool forwardNavigationAllowed;
    bool backwardNavigationAllowed;
    DbUserIdsConfigWindowChildControlType currentChildControlType;
    /// <summary>
    /// Pages visited before the current one, most recent on top; back navigation pops from it, and
    /// BackwardNavigationAllowed mirrors whether it is non-empty.
    /// </summary>
    readonly Stack<DbUserIdsConfigWindowChildControlType> navigationHistory;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DbUserIdsConfigWindowViewModel() : base(PublicViewId.DbUserIdsConfigWindow)
    {
        RuntimeSupport.StartupHook.Run();
        selectOptionModel = new DbUserIdConfigSelectOptionModel();
        createNewIdModel = new DbUserIdConfigEditIdModel(DbUserIdConfigEditIdViewMode.CreateNew);
        enterExistingIdModel = new DbUserIdConfigEditIdModel(DbUserIdConfigEditIdViewMode.EnterExisting);
        idListModel = new DbUserIdConfigIdListModel();
        navigationHistory = new Stack<DbUserIdsConfigWindowChildControlType>();
        // Forward permission changes only through children sending NotifyInputsAreValidMessage on
        // this window's token, apart from the resets in UpdateNavigationState.
        MessengerInstance.Register<NotifyInputsAreValidMessage>(this, WindowContextToken, OnInputsAreValid);
        new HandshakeHelperForLogicalParents(MessengerInstance).RegisterForHandshakeWithLogicalChild<DbUserIdConfigSelectOptionModel>(PublicViewId.DbUserIdConfigSelectOption, OnSelectOptionHandshake);
        new HandshakeHelperForLogicalParents(MessengerInstance).RegisterForHandshakeWithLogicalChild<DbUserIdConfigEditIdModel>(PublicViewId.DbUserIdConfigEditId, OnCreateNewIdHandshake);
        // Two handshake handlers are registered for the same edit-ID view id; each stores the
        // sender token of the child that shook hands, and that token is later used to address that
        // child's model message.
        new HandshakeHelperForLogicalParents(MessengerInstance).RegisterForHandshakeWithLogicalChild<DbUserIdConfigEditIdModel>(PublicViewId.DbUserIdConfigEditId, OnEnterExistingIdHandshake);
        new HandshakeHelperForLogicalParents(MessengerInstance).RegisterForHandshakeWithLogicalChild<DbUserIdConfigIdListModel>(PublicViewId.DbUserIdConfigIdList, OnIdListHandshake);
        // Preselects entering an existing ID when the configuration already holds IDs, otherwise
        // creating a new one.
        selectOptionModel.SelectedOption = (Model.DbConfig.Users.Ids.Any() ? SelectedOption.EnterExistingUserId : SelectedOption.CreateNewUserId);
        // Assigning through the property rather than the field makes the setter send the option
        // model to the first page.
        CurrentChildControlType = DbUserIdsConfigWindowChildControlType.SelectOption;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnInputsAreValid(NotifyInputsAreValidMessage message)
    {
        ForwardNavigationAllowed = message.InputsAreValid;
    }
    public ICommand ForwardClickCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return new RelayCommand(OnForwardClick); }
    }
    public ICommand BackClickCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return new RelayCommand(OnBackClick); }
    }
    public DbUserIdsConfigWindowChildControlType CurrentChildControlType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return currentChildControlType; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The matching page model is sent before Set stores the value, so the child gets its
            // model even when the same page is assigned again.
            switch (value)
            {
                case DbUserIdsConfigWindowChildControlType.SelectOption:
                    MessengerInstance.Send(new ModelMessage<DbUserIdConfigSelectOptionModel>(selectOptionModel), WindowContextToken);
                    break;
                case DbUserIdsConfigWindowChildControlType.CreateNewId:
                    // An ID is filled in only when none exists yet, so returning to this page
                    // keeps whatever value it already had.
                    if (string.IsNullOrEmpty(createNewIdModel.DbUserId))
                    {
                        createNewIdModel.DbUserId = GenerateDbUserId();
                    }

                    // Edit-ID models go to the token captured in their handshake instead of
                    // WindowContextToken, so each edit-ID child receives only its own model.
                    MessengerInstance.Send(new ModelMessage<DbUserIdConfigEditIdModel>(createNewIdModel), createNewIdToken);
                    break;
                case DbUserIdsConfigWindowChildControlType.EnterExistingId:
                    MessengerInstance.Send(new ModelMessage<DbUserIdConfigEditIdModel>(enterExistingIdModel), enterExistingIdToken);
                    break;
                case DbUserIdsConfigWindowChildControlType.IdsList:
                    MessengerInstance.Send(new ModelMessage<DbUserIdConfigIdListModel>(idListModel), WindowContextToken);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(RuntimeSupport.MainHiddenStrings.Get(74688), value, null);
            }

            Set(ref currentChildControlType, value, false, RuntimeSupport.MainHiddenStrings.Get(74702));
        }
    }
    public bool ForwardNavigationAllowed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return forwardNavigationAllowed; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { Set(ref forwardNavigationAllowed, value, false, RuntimeSupport.MainHiddenStrings.Get(74752)); }
    }
    public bool BackwardNavigationAllowed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return backwardNavigationAllowed; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { Set(ref backwardNavigationAllowed, value, false, RuntimeSupport.MainHiddenStrings.Get(74804)); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void NavigateTo(DbUserIdsConfigWindowChildControlType target)
    {
        // The current page is pushed before switching so OnBackClick can return to it;
        // UpdateNavigationState then sees at least one entry and enables back navigation.
        navigationHistory.Push(CurrentChildControlType);
        UpdateNavigationState();
        CurrentChildControlType = target;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnBackClick()
    {
        // Pop throws InvalidOperationException on an empty history; BackwardNavigationAllowed is
        // false in that case.
        DbUserIdsConfigWindowChildControlType subModelType = navigationHistory.Pop();
        UpdateNavigationState();
        CurrentChildControlType = subModelType;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void UpdateNavigationState()
    {
        // Every page change disables forward until the newly shown child reports valid inputs
        // again.
        ForwardNavigationAllowed = false;
        BackwardNavigationAllowed = navigationHistory.Any();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnForwardClick()
    {
        // What forward does depends on the page shown: the option page branches on the selected
        // option, the edit pages wrap the entered ID and name into a one-item list, and the list
        // page saves and closes.
        switch (CurrentChildControlType)
        {
            case DbUserIdsConfigWindowChildControlType.SelectOption:
                switch (selectOptionModel.SelectedOption)
                {
                    case SelectedOption.CreateNewUserId:
                        NavigateTo(DbUserIdsConfigWindowChildControlType.CreateNewId);
                        break;
                    case SelectedOption.EnterExistingUserId:
                        NavigateTo(DbUserIdsConfigWindowChildControlType.EnterExistingId);
                        break;
                    case SelectedOption.ImportUserIdFromFile:
                        // The file import passes ShowIdsList as the callback carried by the
                        // message, so navigation to the list happens only if that callback is
                        // invoked with IDs.
                        DbUserIdReadFromFileMessage<List<DbUserIdEntry>> msg = new DbUserIdReadFromFileMessage<List<DbUserIdEntry>>(ShowIdsList);
                        MessengerInstance.Send(msg);
                        break;
                    case SelectedOption.ImportUserIdFromPrevPvsol:
                        List<DbUserIdEntry> users = Model.DbConfig.GetDbUserIdsOfPreviousPvsolInstallation();
                        ShowIdsList(users);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                break;
            case DbUserIdsConfigWindowChildControlType.CreateNewId:
                // The entered ID and name become a single new entry, which ShowIdsList appends
                // after the users already configured.
                DbUserIdEntry id = new DbUserIdEntry(createNewIdModel.DbUserId, createNewIdModel.Name);
                ShowIdsList(new List<DbUserIdEntry>() { id });
                break;
            case DbUserIdsConfigWindowChildControlType.EnterExistingId:
                DbUserIdEntry id2 = new DbUserIdEntry(enterExistingIdModel.DbUserId, enterExistingIdModel.Name);
                ShowIdsList(new List<DbUserIdEntry>() { id2 });
                break;
            case DbUserIdsConfigWindowChildControlType.IdsList:
                // Saving happens before closing, and the window closes even when saving fails.
                SaveDbUserIds(idListModel.DbUserIds);
                CloseWindow();
                break;
            default:
                throw new ArgumentOutOfRangeException(RuntimeSupport.MainHiddenStrings.Get(74702), CurrentChildControlType, null);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void ShowIdsList(List<DbUserIdEntry> newIds)
    {
        // Builds the list shown on the list page, with configured users first and new IDs after
        // them. For example, 2 configured users and 1 new ID give a 3-entry list in that order. If
        // both sources are null or empty, nothing is assigned and the page does not change.
        List<DbUserIdEntry> list = new List<DbUserIdEntry>();
        IDbUsers dbUsers = Model.DbConfig.Users;
        if (dbUsers != null && dbUsers.Any())
        {
            list.AddRange(dbUsers);
        }

        if (newIds != null && newIds.Any())
        {
            list.AddRange(newIds);
        }

        if (list.Any())
        {
            idListModel.DbUserIds = list;
            NavigateTo(DbUserIdsConfigWindowChildControlType.IdsList);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void SaveDbUserIds(IEnumerable<DbUserIdEntry> ids)
    {
        // Each entry shown on the list page is added to the configured users, including those that
        // ShowIdsList copied from the configuration itself.
        foreach (DbUserIdEntry item in ids)
        {
            Model.DbConfig.Users.Add(item);
        }

        bool flag = Model.DbConfig.Users.Save();
        // A failed save does not throw; it switches database access to forced offline mode through
        // the status flag.
        if (!flag)
        {
            Controller.Database.Status.DbAccessForcedOfflineDueToMissingWriteAccess = true;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnSelectOptionHandshake(HandshakeAndGetModelMessage<DbUserIdConfigSelectOptionModel> message)
    {
        // The visibility flags are refreshed before the model is handed over, so the child starts
        // with current values.
        UpdateSelectOptionModel();
        message.AcceptHandshake(WindowContextToken, selectOptionModel);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnCreateNewIdHandshake(HandshakeAndGetModelMessage<DbUserIdConfigEditIdModel> message)
    {
        // Remembering the sender token lets the CurrentChildControlType setter address this child
        // directly.
        createNewIdToken = message.SenderToken;
        message.AcceptHandshake(WindowContextToken, createNewIdModel);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnEnterExistingIdHandshake(HandshakeAndGetModelMessage<DbUserIdConfigEditIdModel> message)
    {
        enterExistingIdToken = message.SenderToken;
        message.AcceptHandshake(WindowContextToken, enterExistingIdModel);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    string GenerateDbUserId()
    {
        string dbUserID = "";
        return dbUserID;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnIdListHandshake(HandshakeAndGetModelMessage<DbUserIdConfigIdListModel> message)
    {
        message.AcceptHandshake(WindowContextToken, idListModel);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnModelUpdated(OnModelUpdatedArgs args)
    {
        // Only the option page reacts to model updates, by recomputing its flags and resending its
        // model; the other three pages ignore updates, and any other value throws.
        switch (CurrentChildControlType)
        {
            case DbUserIdsConfigWindowChildControlType.SelectOption:
                UpdateSelectOptionModel();
                MessengerInstance.Send(new ModelMessage<DbUserIdConfigSelectOptionModel>(selectOptionModel), WindowContextToken);
                break;
            default:
                throw new ArgumentOutOfRangeException();
            case DbUserIdsConfigWindowChildControlType.CreateNewId:
            case DbUserIdsConfigWindowChildControlType.EnterExistingId:
            case DbUserIdsConfigWindowChildControlType.IdsList:
                break;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void UpdateSelectOptionModel()
    {
        // Creating a new ID is offered only when no IDs are configured yet, and importing from a
        // previous installation only when that installation yields at least one ID.
        selectOptionModel.ShowCreateNewId = !Model.DbConfig.Users.Ids.Any();
        selectOptionModel.ShowImportFromPvsol = Model.DbConfig.GetDbUserIdsOfPreviousPvsolInstallation().Any();
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM;
using BravoMex.PV.Main.MVVM.Interfaces;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Consumption;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// Jobs of 025's dialog view models (the security device templates of the cable page, the report
    /// template's name dialog) and of the generated load profile. The view models are made as the
    /// WPF view provider (007's ViewProviderWpfBase) makes them, without their WPF window.
    /// </summary>
    [Collection("Project")]
    public class ViewModelJobsTests
    {
        /// <summary>
        /// A new template of the AC cable: the devices picked in the symbol dialog are reordered and
        /// thinned in the editor, and on saving the templates dialog keeps the template, in that
        /// order, in the settings and selects it.
        /// </summary>
        [Fact]
        public void NewSecurityDeviceTemplateIsSavedInTheSettingsWithItsDevicesInOrder()
        {
            var templates = ProgramManagement.Ini.Schaltplan.Data.SecurityDeviceTemplates;
            var before = templates.Keys.ToList();
            var provider = new object();
            Messenger.Register<GetViewFromViewProviderMessage>(provider, request =>
            {
                if (request is GetViewFromViewProviderMessage<SecurityDeviceSelectionModel> p)
                {
                    var pickerDialog = Dialog.Open(PublicViewId.SecurityDeviceSelectionWindow, p.Model, out SecurityDeviceSelectionViewModel picker);
                    pickerDialog.OnShowDialog = () =>
                    {
                        foreach (var type in new[] { PlanElementType.Fuse, PlanElementType.CircuitBreaker, PlanElementType.Transformer })
                            picker.AddSecurityDevice.Execute(picker.SecurityDevices.Single(d => d.DeviceType == type));
                    };
                    Messenger.Send(new ViewProviderResponseMessage(pickerDialog));
                }
                if (!(request is GetViewFromViewProviderMessage<SecurityDeviceTemplate> m))
                    return;
                var editorDialog = Dialog.Open(PublicViewId.SecurityDeviceTemplateEditWindow, m.Model, out SecurityDeviceEditViewModel editor);
                editorDialog.OnShowDialog = () =>
                {
                    editor.AddDevices.Execute(null);
                    editor.TemplateName = "Hausanschluss";
                    editor.MoveDeviceToTop.Execute(null); // the last device added (Transformer) is selected
                    editor.SelectedSecurityDevice = editor.SecurityDevices[1]; // Fuse
                    editor.DeleteDevice.Execute(null);
                    editor.SaveTemplate.Execute(null);
                };
                Messenger.Send(new ViewProviderResponseMessage(editorDialog));
            });
            try
            {
                Dialog.Open(PublicViewId.SecurityDeviceTemplateWindow, new SecurityDeviceTemplateModel(SecurityDeviceTemplateLocation.AcCable, "AC"), out SecurityDeviceTemplateViewModel dialog);

                dialog.CreateNewTemplateCommand.Execute(null);

                var saved = templates[templates.Keys.Except(before).Single()];
                Assert.Equal("Hausanschluss", saved.Name);
                Assert.Equal(SecurityDeviceTemplateLocation.AcCable, saved.Location);
                Assert.Equal(new[] { PlanElementType.Transformer, PlanElementType.CircuitBreaker }, saved.SecurityDevices.Select(d => d.DeviceType).ToArray());
                Assert.Same(saved, dialog.SecurityDeviceTemplate);
                Assert.True(dialog.CanSelectSecurityDeviceTemplate);
            }
            finally
            {
                Messenger.Unregister(provider);
                foreach (var id in templates.Keys.Except(before).ToList())
                    templates.Remove(id);
            }
        }

        /// <summary>
        /// The cable page's template button: the dialog offers the template stored for the cable's
        /// location, and choosing it closes the dialog and hands its devices to the page (which
        /// listens on the dialog's window id).
        /// </summary>
        [Fact]
        public void ChosenTemplateHandsItsDevicesToTheCablePage()
        {
            var templates = ProgramManagement.Ini.Schaltplan.Data.SecurityDeviceTemplates;
            var dc = new SecurityDeviceTemplate { Id = Guid.NewGuid(), Name = "A", Location = SecurityDeviceTemplateLocation.DcCable };
            dc.SecurityDevices.Add(new SecurityDevice(PlanElementType.Fuse));
            var ac = new SecurityDeviceTemplate { Id = Guid.NewGuid(), Name = "B", Location = SecurityDeviceTemplateLocation.AcCable };
            ac.SecurityDevices.Add(new SecurityDevice(PlanElementType.CircuitBreaker));
            ac.SecurityDevices.Add(new SecurityDevice(PlanElementType.Ground));
            templates[dc.Id] = dc;
            templates[ac.Id] = ac;
            List<SecurityDevice> received = null;
            var page = new object();
            try
            {
                var view = Dialog.Open(PublicViewId.SecurityDeviceTemplateWindow, new SecurityDeviceTemplateModel(SecurityDeviceTemplateLocation.AcCable, "AC"), out SecurityDeviceTemplateViewModel dialog);
                Messenger.Register<ModelMessage<List<SecurityDevice>>>(page, view.PrivateWindowId, m => received = m.Model);

                dialog.SelectTemplateCommand.Execute(null);

                Assert.True(view.IsClosed);
                Assert.Equal(new[] { PlanElementType.CircuitBreaker, PlanElementType.Ground }, received.Select(d => d.DeviceType).ToArray());
            }
            finally
            {
                Messenger.Unregister(page);
                templates.Remove(dc.Id);
                templates.Remove(ac.Id);
            }
        }

        /// <summary>
        /// Renaming a report template: the name typed in the dialog reaches the caller's model only
        /// through OK, which closes the dialog with true.
        /// </summary>
        [Fact]
        public void ReportTemplateNameDialogGivesTheNewNameOnOk()
        {
            var model = new ReportTemplateEditNameWindowModel(ReportTemplateEditNameWindowModel.ReportTemplateNameEditMode.Edit) { Name = "Kurz" };
            var view = Dialog.Open(PublicViewId.ReportTemplateEditNameWindow, model, out ReportTemplateEditNameWindowViewModel dialog);

            dialog.Name = "Ausführlich";
            Assert.Equal("Kurz", model.Name);
            dialog.OkButtonClickCommand.Execute(null);

            Assert.Equal("Ausführlich", model.Name);
            Assert.True(view.DialogResult);
        }

        /// <summary>
        /// A generated load profile (the consumption page's generated profiles, also made at project
        /// load and simulation) spreads the annual demand over the 8760 hours by the month shares
        /// and the day curve, scaled to the annual demand in Wh: with January's share doubled and
        /// flat curves, 9504 kWh give 2000 Wh in each of January's 744 hours and 1000 Wh in the other
        /// 8016.
        /// </summary>
        [Fact]
        public void GeneratedLoadProfileSpreadsTheAnnualDemandByTheMonthShares()
        {
            var item = new ConsumptionGeneratedViewModelItem { Strombedarf = 9504 };
            item.Jahresverlauf[0] = 2 * item.Jahresverlauf[1];

            var profile = new MakeProfile().Calculate(item).Data;

            Assert.Equal(8760, profile.Count);
            Assert.All(profile.Take(744), v => Assert.Equal(2000, v, 6));
            Assert.All(profile.Skip(744), v => Assert.Equal(1000, v, 6));
        }

        private static GalaSoft.MvvmLight.Messaging.IMessenger Messenger => MessengerService.ApplicationMessenger;

        /// <summary>
        /// A dialog as 007's ViewProviderWpfBase makes one, without its window: the view model's
        /// handshake is answered with the model, the view model is made as the window's XAML makes
        /// it, and this view is handed to it; ShowDialog runs what the user does in the dialog.
        /// </summary>
        private sealed class Dialog : IView, IViewInterop
        {
            public Guid PrivateWindowId { get; private set; }
            public bool? DialogResult { get; set; }
            public bool IsClosed { get; private set; }
            public Action OnShowDialog { get; set; }
            public IntPtr OwnerHandle => IntPtr.Zero;
            public IntPtr WindowHandle => IntPtr.Zero;
            public event EventHandler Loaded;
            public event EventHandler Activated;
            public event EventHandler Deactivated;
            public event EventHandler Shown;
            public event CancelEventHandler Closing;
            public event EventHandler Closed;

            public static Dialog Open<TViewModel, TModel>(PublicViewId viewId, TModel model, out TViewModel viewModel) where TViewModel : new()
            {
                var dialog = new Dialog();
                new HandshakeHelperForLogicalParents(Messenger).RegisterForHandshakeWithLogicalChild<TModel>(viewId, m =>
                {
                    dialog.PrivateWindowId = m.SenderToken;
                    m.AcceptHandshake(m.SenderToken, model);
                });
                viewModel = new TViewModel();
                Messenger.Send(new ModelMessage<IViewInterop>(dialog), dialog.PrivateWindowId);
                return dialog;
            }

            public bool? ShowDialog()
            {
                OnShowDialog?.Invoke();
                return DialogResult;
            }

            public void Close() => IsClosed = true;
            public void Show() { }
            public void Hide() { }
            public void ApplyViewSettings(IViewSettings viewSettings) { }
        }
    }
}

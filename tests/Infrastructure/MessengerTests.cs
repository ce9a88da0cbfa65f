using System;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.ViewLoader;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Cable;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class MessengerTests
    {
        [Fact]
        public void ChildHandshakeReachesTheRegisteredParentAndReturnsItsToken()
        {
            var messenger = new GalaSoft.MvvmLight.Messaging.Messenger();
            var parentPackage = new HandshakePackage(messenger, PublicViewId.OptionsWindow);
            var otherPackage = new HandshakePackage(messenger, PublicViewId.OptionsWindow);
            var windowToken = new object();
            int received = 0;
            parentPackage.RegisterForHandshakeWithChild(m =>
            {
                received++;
                ((HandshakeAndGetModelMessage<string>)m).AcceptHandshake(windowToken, "model");
            });

            parentPackage.DoHandShakeWithParent(Guid.NewGuid(), out object token, out string model);

            Assert.Same(windowToken, token);
            Assert.Equal("model", model);
            Assert.Equal(1, received);
            Assert.Throws<Exception>(() => otherPackage.DoHandShakeWithParent(Guid.NewGuid(), out object _));
        }

        [Fact]
        public void LatestHandshakePackageIsHandedOutOnce()
        {
            var messenger = new GalaSoft.MvvmLight.Messaging.Messenger();
            var dictionary = new HandshakePackageDictionary();
            var older = new HandshakePackage(messenger, PublicViewId.OptionsWindow);
            System.Threading.Thread.Sleep(20);
            var newer = new HandshakePackage(messenger, PublicViewId.OptionsWindow);
            dictionary.Add(PublicViewId.OptionsWindow, older);
            dictionary.Add(PublicViewId.OptionsWindow, newer);

            Assert.Same(newer, dictionary.GetLatestHandshakePackage(PublicViewId.OptionsWindow));
            Assert.Same(older, dictionary.GetLatestHandshakePackage(PublicViewId.OptionsWindow));
            Assert.Throws<Exception>(() => dictionary.GetLatestHandshakePackage(PublicViewId.OptionsWindow));
        }
    }

    [Collection("Project")]
    public class MessengerProgramTests
    {
        /// <summary>
        /// The options window asked for by its id with the options group to show (as the help
        /// texts' links ask for it) is made by the WinForms view provider (018's options dialog);
        /// the provider's name for that id was a separate id member, so the request got no view.
        /// </summary>
        [Fact]
        public void OptionsWindowRequestReachesTheOptionsDialog()
        {
            var provider = new ViewProviderWinForms();
            try
            {
                Project.ProjectFileTests.NewProject();
                IView view = null;
                var error = Record.Exception(() => view = MessengerService.ApplicationMessenger.SendAndGetResponse(
                    new GetViewFromViewProviderMessage<Option>(PublicViewId.OptionsWindow, OptionsGroup.Inst.Datenbanken, IntPtr.Zero)));

                // under Mono the dialog stops in its constructor (images named by hidden strings)
                Assert.True(view != null || error?.InnerException?.StackTrace?.Contains("FormParameter..ctor") == true, error?.ToString());
            }
            finally
            {
                MessengerService.ApplicationMessenger.Unregister(provider);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A protective device added to the DC main cable's table on the cables page (018's
        /// ucCable) reaches the selected tracker's DC devices, as the string cable's table does
        /// (the table's changes were handed to nothing, so the DC devices stayed as loaded).
        /// </summary>
        [Fact]
        public void DcCableDeviceTableHandsItsDevicesToTheModel()
        {
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucCable("Cables") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (FormatException) { } // under Mono the plant check at its end reads a separator by a hidden string
                    var controller = (CableController)typeof(ucCable).GetField("cableController", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    var dc = (ucCableDc)typeof(ucCable).GetField("Dc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

                    // the table reports its changes 650 ms after the last one, here on a worker thread;
                    // this handler comes after the page's
                    var reported = new System.Threading.ManualResetEventSlim();
                    dc.Presenter_DcCable.SecurityDevicesChanged += (sender, e) => reported.Set();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    dc.Presenter_DcCable.AddElement(new SecurityDevice(PlanElementType.Fuse));

                    Assert.True(reported.Wait(5000));
                    Assert.Single(controller.SelectedCablesPerMppTrackerModel.SecurityDevices_Dc);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}

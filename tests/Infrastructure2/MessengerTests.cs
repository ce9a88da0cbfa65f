using System;
using System.ComponentModel;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using GalaSoft.MvvmLight.Messaging;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure2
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

        [Fact]
        public void ViewRequestIsAnsweredByTheViewProvider()
        {
            IMessenger messenger = MessengerService.ApplicationMessenger;
            var view = new TestView();
            var provider = new object();
            messenger.Register<GetViewFromViewProviderMessage>(provider, true, m => messenger.Send(new ViewProviderResponseMessage(view)));
            try
            {
                Assert.Same(view, messenger.SendAndGetResponse(new GetViewFromViewProviderMessage<string>(PublicViewId.OptionsWindow, "model", IntPtr.Zero)));
            }
            finally
            {
                messenger.Unregister(provider);
            }
            Assert.Null(messenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.OptionsWindow, IntPtr.Zero)));
        }

        private class TestView : IView
        {
            public Guid PrivateWindowId { get; } = Guid.NewGuid();
            public void Show() { }
            public bool? ShowDialog() => true;
            public void Hide() { }
            public void Close() { }
            public event EventHandler Loaded;
            public event EventHandler Shown;
            public event CancelEventHandler Closing;
            public event EventHandler Closed;
        }
    }
}

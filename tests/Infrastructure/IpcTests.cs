/*
 * Drives an IpcClient through two anonymous pipes whose server ends the test holds. The test
 * writes the sync request and command lines the client reads, and reads back what the client
 * writes. The client must already be synchronising on a background task when the sync request is
 * written, because InitAndSyncWithIpcServer blocks until a request arrives or its timeout ends.
 * Only a request carrying the client's own process id succeeds. A dummy client and the argument
 * parser are checked for their results without a partner and on bad input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using BravoMex.Infrastructure.Ipc;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class IpcTests
    {
        // The server side of the pipes, written as IpcServer writes them: "command|data" lines.
        private sealed class ServerPipes : IDisposable
        {
            /// <summary>
            /// ToClient carries lines to the client and FromClient carries its answers; both are
            /// inheritable so their client handles can be passed on as strings.
            /// </summary>
            public readonly AnonymousPipeServerStream ToClient = new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable);
            public readonly AnonymousPipeServerStream FromClient = new AnonymousPipeServerStream(PipeDirection.In, HandleInheritability.Inheritable);
            public readonly StreamWriter Writer;
            public readonly StreamReader Reader;

            public ServerPipes()
            {
                // AutoFlush sends every written line at once; otherwise the client would not see
                // the request while the test waits for its answer.
                Writer = new StreamWriter(ToClient) { AutoFlush = true };
                Reader = new StreamReader(FromClient);
            }

            /// <summary>
            /// Runs the blocking sync on the thread pool with a 30000 ms timeout; the client gets
            /// the handle it writes to first and the one it reads from second.
            /// </summary>
            public Task<bool> Sync(IpcClient client) =>
                Task.Run(() => client.InitAndSyncWithIpcServer(FromClient.GetClientHandleAsString(), ToClient.GetClientHandleAsString(), 30000));

            public void Dispose()
            {
                ToClient.Dispose();
                FromClient.Dispose();
            }
        }

        private static readonly int OwnPid = Process.GetCurrentProcess().Id;

        [Fact]
        public void ClientSynchronizesAndAnswersACommandOverThePipes()
        {
            using (var pipes = new ServerPipes())
            using (var client = new IpcClient(OwnPid))
            {
                // The handler gets everything after the command name, so 'a|b' comes back as
                // 'a|b!'.
                client.RegisterForCommand("Test:Echo", data => client.Send("Test:EchoDone", data + "!"));
                var synced = pipes.Sync(client);

                // The id must match the one the client was built with for the sync to succeed.
                pipes.Writer.WriteLine("Ipc:SyncRequest|" + OwnPid);

                Assert.Equal("Ipc:SyncSucceeded|" + OwnPid, pipes.Reader.ReadLine());
                // Result is read only after the acknowledgement line, by which time the sync has
                // finished.
                Assert.True(synced.Result);
                pipes.Writer.WriteLine("Test:Echo|a|b");
                Assert.Equal("Test:EchoDone|a|b!", pipes.Reader.ReadLine());
            }
        }

        [Fact]
        public void ClientRefusesASyncRequestFromAnotherServer()
        {
            using (var pipes = new ServerPipes())
            using (var client = new IpcClient(OwnPid))
            {
                var synced = pipes.Sync(client);

                // An id one off from the client's own counts as another server, so the sync
                // reports false.
                pipes.Writer.WriteLine("Ipc:SyncRequest|" + (OwnPid + 1));

                Assert.False(synced.Result);
            }
        }

        [Fact]
        public void NothingIsSentWithoutAPartnerAndBadStartArgumentsAreNull()
        {
            using (var dummy = new IpcClientDummy())
            {
                Assert.False(dummy.Send("Test:Echo", "x"));
                // Wait wraps the task's failure in an AggregateException; its inner exception must
                // be the InvalidOperationException for the missing partner.
                Assert.IsType<InvalidOperationException>(Assert.ThrowsAny<AggregateException>(() => dummy.SendAndGetResponse("a", "b", "c", 1000).Wait()).InnerException);
            }
            // Text that isn't Base64 yields null rather than an exception.
            Assert.Null(IpcClientProcessArguments.Deserialize("not base64"));
        }
    }
}

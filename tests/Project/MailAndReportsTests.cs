using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.Mantis;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// The program's mail sending, its error report and its update check, against a server on this machine that the
    /// setting BravoMexServerHost names.
    /// </summary>
    [Collection("Project")]
    public class MailAndReportsTests
    {
        /// <summary>
        /// The site's country is the climate file's ISO code (the default Berlin file writes "DEU"),
        /// so an on-grid plant there is in Germany and the report offers its EnEV section
        /// (ClimateLocationModel.IsGermany compared the code with "GERMANY", which no file writes).
        /// </summary>
        [Fact]
        public void GermanSiteOffersTheEnevReportSection()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var enev = new BravoMex.PV.Models.ReportContentItemModel();
                enev.Data.Id = BravoMex.PV.Models.ReportContentItemId.Ergebnisse_Enev;

                Assert.Equal("DEU", model.MeteoModel.Data.ClimateLocationModel.Data.Country);
                Assert.True(new ReportContentItemController(enev).IsContentItemPossiblePartOfReport(model));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        [Fact]
        public void MailGoesToTheMessagingService()
        {
            var received = Serve((path, body) => "{\"Success\":true}", () =>
                Assert.True(SendMailController.SendEmailAsync("user@example.org", "Your user ids", "<p>ids</p>", null, true).Result));

            var request = Assert.Single(received);
            Assert.Equal("/api/messages/send", request.Key);
            Assert.Contains("\"Recipients\":[\"user@example.org\"]", request.Value);
            Assert.Contains("\"Subject\":\"Your user ids\"", request.Value);
        }

        /// <summary>
        /// The plain-text part of a mail leaves out the rules of the HTML body's style block.
        /// </summary>
        [Fact]
        public void PlainTextOfAMailLeavesOutItsStyleBlock()
        {
            string text = BravoMex.PV.Main.EMailSending.EMailTools.HtmlToPlainText("<style>p { color: red; }</style><p>Your user ids</p>");

            Assert.Equal("Your user ids\n\n", text);
        }

        /// <summary>
        /// An error report (MantisReporter) files the issue with the exception and tells the chat
        /// its id and the user's description.
        /// </summary>
        [Fact]
        public void ErrorReportFilesAnIssueAndTellsTheChat()
        {
            var issue = new Issue(new InvalidOperationException("broken"), Issue.SeverityType.Minor) { UserProblemDescription = "it broke" };

            var received = Serve((path, body) => path == "/api/rest/issues" ? "{\"issue\":{\"id\":42}}" : "", () =>
            {
                MantisReporter.SubmitMantisReportAsync(issue, false, false);
                MantisReporter.WaitForPendingSubmits(10000);
            });

            Assert.Equal(new[] { "/api/rest/issues", "/hooks/NEW_WEBHOOK_ID_PLACEHOLDER" }, received.Select(r => r.Key));
            Assert.Contains("broken", received[0].Value);
            Assert.Contains("\"title\":\"42\"", received[1].Value);
            Assert.Contains("it broke", received[1].Value);
        }

        /// <summary>
        /// An error report with the project attached saves the project as an autosave first; when
        /// that save fails (Save reports it in its result and throws nothing), the issue gets a note
        /// saying so, as the reporter's handling of a failed save means it to.
        /// </summary>
        [Fact]
        public void ErrorReportNotesAProjectThatCouldNotBeSaved()
        {
            var issue = new Issue(new InvalidOperationException("broken"), Issue.SeverityType.Minor);
            ProjectFileTests.NewProject();
            string projectXml = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath;
            File.Delete(projectXml);
            Directory.CreateDirectory(projectXml); // the project file cannot be written
            try
            {
                var received = Serve((path, body) => path == "/api/rest/issues" ? "{\"issue\":{\"id\":42}}" : "", () =>
                {
                    MantisReporter.SubmitMantisReportAsync(issue, false, true);
                    MantisReporter.WaitForPendingSubmits(10000);
                });

                Assert.Contains("Can not serialize current project", Assert.Single(received, r => r.Key == "/api/rest/issues/42/notes").Value);
            }
            finally
            {
                Directory.Delete(projectXml);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The update service (SOAP) reports a new release: the update dialog is offered (and
        /// cancelled here, so nothing is downloaded).
        /// </summary>
        [Fact]
        public void UpdateCheckOffersANewReleaseTheServiceReports()
        {
            const string answer = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><CheckUpdatesAvaibilityResponse xmlns=\"http://tempuri.org/\">" +
                "<CheckUpdatesAvaibilityResult xmlns:a=\"http://schemas.datacontract.org/2004/07/LicenseManagement.Server\"><a:NewRelease>true</a:NewRelease>" +
                "<a:ReleaseUrl>http://localhost/setup_12_0.exe</a:ReleaseUrl></CheckUpdatesAvaibilityResult></CheckUpdatesAvaibilityResponse></s:Body></s:Envelope>";
            string offered = null;
            var received = Serve((path, body) => answer, () =>
            {
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<Form>().LastOrDefault();
                        if (dialog == null) return;
                        offered = dialog.Name;
                        dialog.Close();
                    };
                    closer.Start();
                    new BravoMex.PV.Desktop.WinForms.ViewLoader.PVDBViewLoader().UpdateProgram(true);
                }
            });

            Assert.Contains($"<programmVersion>{BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProgrammVersion}</programmVersion>", Assert.Single(received).Value);
            Assert.Equal("FormUpdateDialog", offered);
        }

        /// <summary>
        /// A check the update service does not answer fails with the error text in MessageUrl,
        /// which UpdatePresenter shows for a failed check.
        /// </summary>
        [Fact]
        public void FailedUpdateCheckCarriesTheErrorTextThePresenterShows()
        {
            QuareTix.PV.Main.Updater.UpdateInfo info = null;
            Serve((path, body) => "", () => info = new QuareTix.PV.Main.Updater.UpdaterWithWebClient(DateTime.Now, false).ReadUpdateInformation());

            Assert.False(info.Success);
            Assert.NotEmpty(info.MessageUrl);
        }

        /// <summary>
        /// While a simulation runs, its progress shows the news of the built-in feed (the shipped
        /// feeds file lists none), read from the server the setting BravoMexServerHost names.
        /// </summary>
        [Fact]
        public void SimulationProgressShowsTheNewsOfTheFeed()
        {
            var view = new NewsView();
            Serve((path, body) => "<rss version=\"2.0\"><channel><title>PV news</title>" +
                "<item><title>New modules</title><link>http://localhost/1</link></item></channel></rss>", () =>
            {
                var presenter = new BravoMex.PV.GUI.SimulationProgressPresenter(view, new System.Threading.CancellationTokenSource());
                presenter.StartSimulation = () =>
                {
                    for (int promille = 3; promille < 1000 && view.News == null; promille += 3)
                    {
                        presenter.ReportSimulationProgress(promille, "1");
                        System.Threading.Thread.Sleep(20);
                    }
                };
                presenter.ActivateSimulation();
                Assert.True(view.Closed.Wait(30000));
            });

            Assert.Equal("PV news", view.Magazine);
            Assert.Equal("New modules", Assert.Single(view.News).Key);
        }

        private class NewsView : BravoMex.PV.GUI.ISimulationProgressView
        {
            public readonly System.Threading.ManualResetEventSlim Closed = new System.Threading.ManualResetEventSlim();
            public volatile string Magazine;
            public volatile List<KeyValuePair<string, string>> News;

            public void Initialize(string currentDayOfSimulation, int maxValueProgressBar) { }
            public void SetProgressSimulation(int promille, string dayOfSimulation) { }
            public void SetProgressShadowLosses(int promille, string dayOfSimulation) { }
            public void SetNews(string magazine, List<KeyValuePair<string, string>> news) { Magazine = magazine; News = news; }
            public void SetTitle(string title) { }
            public DialogResult ShowDialog() => DialogResult.OK;
            public void Close() => Closed.Set();
            public bool Abort => false;
            public bool IsOpen { get; set; }
            public BravoMex.PV.GUI.SimulationProgressPresenter Presenter { get; set; }
        }

        /// <summary>
        /// Runs the action with BravoMexServerHost pointing at a listener that answers each request
        /// with the given text; returns the requests' paths and bodies in the order they came.
        /// </summary>
        internal static List<KeyValuePair<string, string>> Serve(Func<string, string, string> answer, Action action)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var received = new ConcurrentQueue<KeyValuePair<string, string>>();
            string previous = Environment.GetEnvironmentVariable("BravoMexServerHost");
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://localhost:{port}/");
                server.Start();
                Task.Run(() =>
                {
                    while (server.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = server.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        received.Enqueue(new KeyValuePair<string, string>(context.Request.Url.AbsolutePath, body));
                        byte[] reply = Encoding.UTF8.GetBytes(answer(context.Request.Url.AbsolutePath, body));
                        context.Response.ContentType = reply.Length > 0 && reply[0] == '<' ? "text/xml; charset=utf-8" : "application/json";
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                });
                var context = System.Threading.SynchronizationContext.Current;
                bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
                try
                {
                    Environment.SetEnvironmentVariable("BravoMexServerHost", $"http://localhost:{port}");
                    // Mono's web client may go on in the context its call began in: a Windows Forms one, on this thread
                    // that waits for the answer, left the answer unread until the call's one-minute timeout.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    action();
                }
                finally
                {
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                    Environment.SetEnvironmentVariable("BravoMexServerHost", previous);
                    server.Stop();
                }
            }

            return received.ToList();
        }
    }
}

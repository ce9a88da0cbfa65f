/*
 * Shows the progress of a main simulation and a shadow-losses simulation in a modal view, running
 * each on its own BackgroundWorker that just invokes a delegate supplied by the caller. The
 * simulation code calls the Report methods, which store throttled values in fields and trigger
 * ProgressChanged; the handlers then push those fields to the view. A third worker downloads news
 * titles from an RSS feed, chosen per language from a file, and these are shown alongside the main
 * progress. When the main worker completes, or on Abort, the view and the fallback form close, and
 * errors or aborts cancel the shared token source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using QuareTix.Common;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI
{
    public class SimulationProgressPresenter
    {
        private readonly ISimulationProgressView _view;
        private readonly IAlsavexLogger _log;
        /// <summary>
        /// Borderless form hidden from the taskbar and shrunk to zero size on load. It is shown
        /// modally when the view is already open, so ActivateSimulation still blocks until the
        /// progress is closed.
        /// </summary>
        private readonly Form _fallbackForm;
        private string _headerSimulationProgress;
        private BackgroundWorker _dispatcher, _dispatcherShadow;

        public Action AbortShadowSimulation { get; set; }
        public Action AbortSimulation { get; set; }
        private BackgroundWorker _atomRssWorker;
        private List<KeyValuePair<string, string>> _newsData;
        private int _progress;
        private int _shadowProgress;
        private string _currentDay;
        private string _currentShadowDay;
        /// <summary>
        /// Supplied by the caller and cancelled here when the main run fails or is aborted, so the
        /// caller can tell an aborted run from a finished one.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;


        public SimulationProgressPresenter(ISimulationProgressView view, CancellationTokenSource cancellationTokenSource)
        {
            _view = view;
            _view.Presenter = this;

            _fallbackForm = new Form() { ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.None };
            _fallbackForm.Load += (a, b) =>
            {
                _fallbackForm.Size = new Size(0, 0);
            };

            InitializeSimulation();

            Initializebackgroundworkers();

            _log = AlsavexLoggingConfiguration.GetLogger<SimulationProgressPresenter>();

            _cancellationTokenSource = cancellationTokenSource;
        }

        private void InitializeSimulation()
        {
            _progress = 0;
            _currentDay = "0";
            // The maximum is 1000 because progress values are reported in promille.
            _view.Initialize(_currentDay, 1000);
        }

        private void Initializebackgroundworkers()
        {
            _dispatcher = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _dispatcher.DoWork += RunSimulation;
            _dispatcher.ProgressChanged += OnProgressChanged;
            // Only the main worker closes the dialog when it completes. The shadow worker has no
            // completed handler, so its end leaves the view open.
            _dispatcher.RunWorkerCompleted += OnWorkerCompleted;

            _dispatcherShadow = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _dispatcherShadow.DoWork += RunShadowLossesSimulation;
            _dispatcherShadow.ProgressChanged += OnShadowProgressChanged;

            // initialize worker that fetches the rss feed from the internet
            _atomRssWorker = new BackgroundWorker();
            _atomRssWorker.DoWork += FetchPVMagazineRSSFeed;
        }

        // called in ui thread after report progress
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // report to view
                _view.SetProgressSimulation(_progress, _currentDay);
                _view.SetNews(_headerSimulationProgress, _newsData);
            }
            catch (Exception ex)
            {
                _log.Error(MethodBase.GetCurrentMethod()?.ReflectedType?.FullName, ex);
            }
        }
        // called in ui thread after report progress
        private void OnShadowProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // report to view
                _view.SetProgressShadowLosses(_shadowProgress, _currentShadowDay);
            }
            catch (Exception ex)
            {
                _log.Error(MethodBase.GetCurrentMethod()?.ReflectedType?.FullName, ex);
            }
        }

        public void ActivateShadowLossesSimulation()
        {
            // The view is marked open, so a later ActivateSimulation shows the fallback form
            // instead of reopening the view.
            _dispatcherShadow.RunWorkerAsync();

            _view.IsOpen = true;
            _view.ShowDialog();
        }

        public void ActivateSimulation()
        {
            _dispatcher.RunWorkerAsync();
            _atomRssWorker.RunWorkerAsync();

            // If the view is already open from a shadow run, the call blocks on the invisible
            // fallback form until CloseSimulationProgress closes it.
            if (!_view.IsOpen)
            {
                _view.IsOpen = true;
                _view.ShowDialog();
                return;
            }

            _fallbackForm.ShowDialog();
        }

        private void OnWorkerCompleted(object a, RunWorkerCompletedEventArgs b)
        {
            // A failed run is logged and cancelled, so the caller reads it as aborted.
            if (b.Error != null)
            {
                _log.Error(MethodBase.GetCurrentMethod()?.ReflectedType?.FullName, b.Error);
                _cancellationTokenSource.Cancel();
            }
            CloseSimulationProgress();
        }

        private void CloseSimulationProgress()
        {
            _view.IsOpen = false;
            _view.Close();

            if (_fallbackForm.Visible)
            {
                // The fallback form is closed only if it was actually shown, which happens only
                // when the view was already open at activation.
                _fallbackForm.InvokeIfRequired(() => { _fallbackForm.Close(); });
            }
        }

        /// <summary>
        /// Set this before ActivateSimulation. It runs on the worker thread, and returning from it
        /// completes the worker, which closes the dialog.
        /// </summary>
        public Action StartSimulation;

        public void RunSimulation(object sender, DoWorkEventArgs eventArgs)
        {
            StartSimulation?.Invoke();
        }

        public Action StartShadowLossesSimulation;

        public void RunShadowLossesSimulation(object sender, DoWorkEventArgs eventArgs)
        {
            StartShadowLossesSimulation?.Invoke();
        }

        public void ReportSimulationProgress(int promille, string currentDayOfSimulation)
        {
            // do not report if there was no progress updates
            if (promille < _progress + 3)
            {
                return;
            }

            _progress = promille;
            // The day shown is capped at 365, so a reported "400" appears as "365".
            _currentDay = Math.Min(currentDayOfSimulation.ToInt(), 365).ToString();

            // The arguments are ignored; OnProgressChanged reads _progress and _currentDay
            // instead.
            _dispatcher.ReportProgress(0, 0);
        }
        public void ReportShadowLossesSimulationProgress(int promille, string currentDayOfSimulation)
        {
            // do not report if there was no progress updates
            if (promille < _shadowProgress + 3)
            {
                return;
            }

            _shadowProgress = promille;
            _currentShadowDay = Math.Min(currentDayOfSimulation.ToInt(), 365).ToString();

            _dispatcherShadow.ReportProgress(0, 0);
        }

        public void Abort()
        {
            AbortShadowSimulation?.Invoke();
            AbortSimulation?.Invoke();
            // CancelAsync only sets CancellationPending; actually stopping the work depends on the
            // abort delegates and the token.
            _dispatcher.CancelAsync();
            _dispatcherShadow.CancelAsync();
            _cancellationTokenSource.Cancel();
            CloseSimulationProgress();
        }

        public void FetchPVMagazineRSSFeed(object sender, DoWorkEventArgs eventArgs)
        {
            // The download runs at most once per presenter while it succeeds. A failed or empty
            // download leaves null, so the next activation tries again, and until then the view
            // gets null news.
            if (_newsData == null)
            {
                // download xml data and store it in the fields
                _newsData = DownloadNewsItemtitles();
            }
        }

        private List<KeyValuePair<string, string>> DownloadNewsItemtitles()
        {
            try
            {
                var url = GetRssLink(ProgramManagement.Ini.LanguageTag);

                string xmlFile;
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;

                    client.Headers.Add("User-Agent: VSOL_PVOptimum");
                    client.Headers.Add(HttpRequestHeader.ContentType, "Content-Type: text/html, charset=utf-8");

                    xmlFile = client.DownloadString(BravoMex.PV.Main.ServerHost.Redirect(url));
                }

                // With no resolver set, external DTDs and entities referenced by the feed are not
                // fetched.
                var xmlAsDoc = new XmlDocument { XmlResolver = null };
                xmlAsDoc.LoadXml(xmlFile);

                // The header is stored before the items are parsed, so it can be set even if item
                // parsing later fails.
                _headerSimulationProgress = xmlAsDoc
                    .SelectSingleNode("rss")
                    .SelectSingleNode("channel")
                    .SelectSingleNode("title")
                    .InnerText;
                var items = new List<KeyValuePair<string, string>>();

                var nodes = xmlAsDoc.SelectSingleNode("rss")
                    .SelectSingleNode("channel")
                    .SelectNodes("item");

                foreach (XmlNode node in nodes)
                {
                    var title = node.SelectSingleNode("title").InnerText?.Trim();
                    var link = node.SelectSingleNode("link").InnerText?.Trim();
                    items.Add(new KeyValuePair<string, string>(title, link));
                }

                // An empty feed gives null, the same as a failure, so the news is retried on the
                // next activation.
                return items.Any() ? items : null;
            }
            catch
            {
                return null;
            }
        }

        private string GetRssLink(string languageTag)
        {
            // Each line is read as a language tag, a space, then a feed URL.
            var data = System.IO.File.ReadAllLines(ProgramManagement.Paths.RssFeeds);

            var possibleUrls = new List<string>();

            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            foreach (var language in data)
            {
                // ReSharper disable once PossibleNullReferenceException
                var lang = language.Split(' ')[0];

                // The tags are compared case-sensitively.
                if (lang.Equals(languageTag))
                {
                    possibleUrls.Add(language.Split(' ')[1]);
                }
            }

            // If no line matches, one built-in feed is used for "de" and another for every other
            // language.
            if (possibleUrls.Count == 0)
            {
                if (languageTag.Equals("de"))
                {
                    possibleUrls.Add("http://www.pvamagazine.de/feed/");
                }
                else
                {
                    possibleUrls.Add("http://solarserver.de/feed/");
                }
            }

            if (possibleUrls.Count == 1)
            {
                return possibleUrls[0];
            }

            // With several matches one is picked at random, e.g. two "en" lines give index 0 or 1.
            var index = new Random().Next(0, possibleUrls.Count);
            var url = possibleUrls[index];
            return url;
        }
    }
}

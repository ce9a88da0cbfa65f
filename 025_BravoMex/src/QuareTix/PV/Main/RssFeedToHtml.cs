/*
 * Downloads an RSS feed on a BackgroundWorker, turns its items into an HTML fragment and assigns
 * it to a formatted link label. Callers construct the object and then call ConvertToHtml. The work
 * runs off the UI thread, and the finished string is handed back through BeginInvoke, because a
 * WinForms control must be updated on its own thread.
 */
using QuareTix.Common.Logger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel.Syndication;
using System.Xml;
using Infragistics.Win.FormattedLinkLabel;
using Resources = BravoMex.Infrastructure.Resources;

namespace QuareTix.PV.Main
{
    public class RssFeedToHtml
    {
        public RssFeedToHtml(string url, string title, UltraFormattedLinkLabel lb)
        {
            m_logger = AlsavexLoggingConfiguration.GetLogger<RssFeedToHtml>();

            Url = url;
            Title = title;

            m_label = lb;

            m_Worker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            m_Worker.DoWork += TaskWork;

        }

        private string Url { get; set; }
        private string Title { get; set; }

        /// <summary>
        /// reading Rss
        /// </summary>
        List<SyndicationItem> getRss()
        {
            try
            {
                // Any failure here, whether network, XML or parsing, is logged and turned into a
                // null result, so TaskWork shows the missing-access message instead of throwing.
                using (var reader = XmlReader.Create(Url))
                {
                    var feed = SyndicationFeed.Load(reader);
                    if (feed == null)
                        return null;

                    List<SyndicationItem> tempItems = feed.Items.ToList();


                    // Sorts newest first by publish date.
                    return tempItems.OrderByDescending(l => l.PublishDate).ToList();
                }
            }
            catch (Exception )
            {
                m_logger.Error("Error reading RSS-Feed");
                return null;
            }
        }

        /// <summary>
        /// Builds an img tag for the given path, quoted and sized to 15 × 15 pixels.
        /// </summary>
        string Image(string path)
        {
            return
                "<img src=" + '\u0022' + path + '\u0022' +
                " style= +" + '\u0022' + "height:15px;width:15px;" + '\u0022' + "/>";
        }

        void TaskWork(object sender, DoWorkEventArgs e)
        {
            m_logger.Info("->");
            var synItemList = getRss();
            string line = "<html>" +
                          "<body>" +
                          Title + "<br/><br/>";
            // A null list means the feed could not be read or loaded. It is reported as a single
            // list entry with a localized message.
            if (synItemList == null)
            {
                line += "<ul>";
                line += "<li>";
                line += Resources.Properties.Resources.rs_FehlenderWebzugangRssFeed;
                line += "</li>";

                line += "</ul>";
                m_label.BeginInvoke((Action)(() => m_label.Value = line));
                return;
            }

            foreach (var i in synItemList)
            {
                line += "<p>";
                line += "<ul>";
                // Compares local calendar dates only. An item published 10 days ago gives 10 and
                // is highlighted; items dated in the future give negative values and are
                // highlighted too.
                int tday = (DateTime.Now.Date - i.PublishDate.LocalDateTime.Date).Days;
                if (tday <= 30)
                {
                    line += Image(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ImageFavoritenPath);
                    line += "<strong>";
                }
                line += "<li>";
                line += i.Title.Text;
                line += "</strong>";
                line += "<br/>";

                // Paragraph tags inside summaries become line breaks; items without a summary
                // contribute nothing here.
                line += i.Summary == null ? string.Empty : i.Summary.Text.Replace("<p>", "<br/>");
                line += "</li>";
                line += "</p>";
            }


            line += "</ul>";
            line += "<body/>";
            line += "<html/>";
            m_label.BeginInvoke((Action)(() => m_label.Value = line));
        }

        /// <summary>
        /// start converting
        /// </summary>

        public void ConvertToHtml()
        {
            // A second call while the worker is still running is ignored rather than queued.
            if (m_Worker.IsBusy)
                return;
            m_Worker.RunWorkerAsync();
        }

        BackgroundWorker m_Worker;
        IAlsavexLogger m_logger;

        private UltraFormattedLinkLabel m_label;
    }
}

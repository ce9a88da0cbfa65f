/*
 * Opens help for a topic id, either from the local help file or as a page in the interface
 * language under a fixed online base address, and records each opened page with StatisticsTracker.
 * GetHelpUri builds the same online address without opening it.
 */
using System;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.ProgramConfiguration;

namespace BravoMex.PV.Main.HelpController
{
    public class HelpController
    {
        /// <summary>
        /// Static, so the one-second gate in ShowHelp applies across all instances.
        /// </summary>
        private static DateTime _lastCallTime = DateTime.MinValue;

        private static string helpUrl = "http://www.valsazo.de/produkte/software-tools/online-planung/wissen/";

        public void ShowHelp(string id)
        {
            // Drops any call within one second of the last accepted call, and a dropped call
            // leaves this time unchanged.
            if ((DateTime.Now - _lastCallTime).TotalSeconds <= 1)
            {
                return;
            }

            _lastCallTime = DateTime.Now;

            // Ids of two to four characters are local topic ids; null, one-character or longer ids
            // take the online route.
            if (id != null && id.Length <= 4 && id.Length > 1)
            {
                if (id == "9400")
                {
                    OpenOnlineHelp(HelpIDs.MountingSystemImport);
                    return;
                }

                Control control = new();
                Help.ShowHelp(control, ProgramManagement.ProgramManagement.Paths.HelpPath, HelpNavigator.TopicId, id);
                new StatisticsTracker().TrackView("Help/" + id);
            }
            else
            {
                OpenOnlineHelp(id);
            }
        }

        public string GetHelpUri(string id)
        {
            var topic = HelpIDs.isGUIGerman() ? "de" : (HelpIDs.isGUISpanish() ? "es" : "en");
            var uri = new Uri(helpUrl + topic + @"/" + id);
            return uri.ToString();
        }

        private void OpenOnlineHelp(string id)
        {
            var topic = HelpIDs.isGUIGerman() ? "de" : (HelpIDs.isGUISpanish() ? "es" : "en");
            Uri url = new Uri(helpUrl + topic + @"/" + id);
            WebFunctions.OpenUrl(url.AbsoluteUri);
            new StatisticsTracker().TrackView("Help/" + topic + @"/" + id);
        }
    }
}

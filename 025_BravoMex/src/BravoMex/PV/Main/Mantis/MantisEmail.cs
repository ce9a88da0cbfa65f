/*
 * Builds and sends a notification mail about an issue. The body comes from a language-specific
 * text resource, with placeholders replaced by the issue id and two settings values, and the mail
 * controller sends it. Because sending runs as a fire-and-forget async method, a failure shows up
 * only in the log.
 */
using QuareTix.Common.Logger;
using BravoMex.PV.Main.Controller;
using BravoMex.Infrastructure.Resources.Properties;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using BravoMex.PV.Main.Properties;
using System;
using System.Threading.Tasks;
using System.IO;
using System.Windows;
using System.Windows.Resources;
using System.Text;
using BravoMex.PV.Main.ProgramManagement;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Main.Mantis {
    public class MantisEmail {
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<MantisEmail>();

        /// <summary>
        /// async void means callers cannot await this method or see its result.
        /// </summary>
        public async void SendMailToUser(string userMailAddress, int mantisIssueId) {
            var mailText = GenerateBugAssignmentMessage(mantisIssueId);

            var result = await SendMailController.SendEmailAsync(
                userMailAddress,
                string.Format(Resources.RS_MantisMail_FehlerberichterfolgreichVersandt, mantisIssueId),
                mailText,
                null,
                false,
                ""
            ).ConfigureAwait(false);

            // A failed send is logged, since no caller can observe the outcome of this method.
            if (!result) {
                _logger.Error("Ein Fehler beim Senden der E-Mail ist aufgetreten.");
            }
        }
        private string GenerateBugAssignmentMessage(int bug_id) {
            // German is the fallback when the current GUI language cannot be read, and any
            // exception from that lookup is swallowed.
            var language = "de";
            try {
                language = ProgramManagement.ProgramManagement.Language.CurrentGuiLanguageTag;
            } catch {
            }
            var text = ReadEmbeddedResource(language);
            text = text.Replace("BUG_ID", bug_id.ToString());
            // Missing settings become empty strings, so these placeholders are removed rather than
            // left in the text.
            text = text.Replace("PROGRAMMLIZENZNUMMER", Settings.Default.Email ?? "").Replace("INTERNETLIZENZNUMMER", Settings.Default.Internet ?? "");
            return text;
        }

        private string ReadEmbeddedResource(string language = "en") {
            // Only de is kept, compared case-insensitively, so DE stays German. Any other tag,
            // such as fr, falls back to en.
            if (!language.ToLower().Equals("de")) {
                language = "en";
            }

            var uri = new Uri("/Mantis/" + language + "/UserInformation.txt", UriKind.Relative);
            StreamResourceInfo stream = Application.GetResourceStream(uri);
            using (var reader = new StreamReader(stream.Stream, Encoding.UTF8)) {
                return reader.ReadToEnd();
            }
        }
    }
}

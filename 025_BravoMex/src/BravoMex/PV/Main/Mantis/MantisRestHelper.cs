/*
 * Posts issues, notes and attachments to the tracker's REST API and reads the new issue id from
 * its reply. Each public method builds a path under /api/rest/issues and hands a serializable
 * object to SendRequest. SendRequest serializes the object to JSON, POSTs it to the redirected
 * tracker host and returns the raw response text.
 */
using BravoMex.PV.DB.Access;
using BravoMex.PV.DB.Access.Enums;
using QuareTix.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace BravoMex.PV.Main.Mantis
{
    public class MantisRestHelper
    {
        private readonly List<KeyValuePair<string, string>> _headers;

        // -------------------------------------------------------------------------------------
        public MantisRestHelper()
        {
            // Shared by every request. The bodies go out as application/json through RestClient's
            // ContentType: HttpClient refuses content-type as a request header.
            _headers = new List<KeyValuePair<string, string>>();
        }
        // -------------------------------------------------------------------------------------
        public string AddAttachment(int mantisIssueId, Attachment attachment)
        {
            var jsonContainer = new AttachmentFiles(attachment);
            // For mantisIssueId 17 the path is "/api/rest/issues/17/files"; the attachment is sent
            // wrapped in AttachmentFiles rather than on its own.
            string restUrl = "/api/rest/issues/" + mantisIssueId.ToString() + "/files";

            return SendRequest(restUrl, jsonContainer);
        }
        // -------------------------------------------------------------------------------------
        public string AddIssue(Issue issue)
        {
            const string restUrl = "/api/rest/issues";
            return SendRequest(restUrl, issue);
        }
        // -------------------------------------------------------------------------------------
        public int ParseMantisIssueId(string response)
        {
            JToken searchResult = JObject.Parse(response);
            JToken issue = searchResult.SelectToken("issue");
            return issue.SelectToken("id").ToInt();
        }
        // -------------------------------------------------------------------------------------
        public string AddNote(int mantisIssueId, IMantisSerilizable serilizableMantisObject)
        {
            string restUrl = "/api/rest/issues/" + mantisIssueId.ToString() + "/notes";
            return SendRequest(restUrl, serilizableMantisObject);
        }
        // -------------------------------------------------------------------------------------
        string SendRequest(string restUrl, IMantisSerilizable serilizableMantisObject)
        {
            // Creates a new RestClient for each request; the full URL is the fixed tracker origin
            // plus the path, passed through ServerHost.Redirect before use.
            RestClient RestClient = new RestClient(ServerHost.Redirect("https://tracker.example" + restUrl), HttpVerb.POST);
            RestClient.PostData = JsonConvert.SerializeObject(serilizableMantisObject);
            return RestClient.MakeRequest(null, _headers, null);
        }
    }
}

/*
 * Carries a note's text and view state, serialized to JSON as text and view_state.
 */
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Resources.Properties;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Main.Mantis {
    public class IssueNote : IMantisSerilizable {
        [JsonProperty("text")]
        public string Text;
        [JsonProperty("view_state")]
        public ViewState ViewState;

        public IssueNote(string text) {
            Text = text;
            // Every note created by this constructor starts with the private view state.
            this.ViewState = new ViewState("private");
        }
    }
}

/*
 * Data shapes serialized with Newtonsoft.Json into the tracker's REST request bodies, each
 * exposing its values under lowercase JSON names set by JsonProperty. A custom field nests a
 * Field, with an id and a name, next to a string value, and the internal properties are still
 * written because JsonProperty opts them in.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Main.Mantis
{
    public class ViewState
    {
        public ViewState(string name)
        {
            Name = name;
        }

        [JsonProperty("name")]
        public string Name { get; }
    }

    class Priority
    {
        public Priority(string name)
        {
            Name = name;
        }

        [JsonProperty("name")]
        public string Name { get; }
    }

    class Severity
    {
        public Severity(Issue.SeverityType type)
        {
            Name = type.ToString().ToLower();
        }

        [JsonProperty("name")]
        public string Name { get; }

        /// <summary>
        /// The constructor stores the lowercased enum name, and this getter parses it back
        /// case-insensitively. A name that matches no SeverityType member reads as Crash, so
        /// "crash" and any unknown name both map to Crash.
        /// </summary>
        [JsonIgnore]
        public Issue.SeverityType Type
        {
            get
            {
                if(!System.Enum.TryParse(Name, true, out Issue.SeverityType severity)){
                    return Issue.SeverityType.Crash;
                }
                return severity;
            }
        }
    }

    class Reproducibility
    {
        public Reproducibility(string name)
        {
            Name = name;
        }

        [JsonProperty("name")]
        public string Name { get; }
    }

    class CustomField : IMantisSerilizable
    {
        internal CustomField(Field field, string value)
        {
            Field = field;
            Value = value;
        }

        [JsonProperty("field")]
        internal Field Field { get; }

        [JsonProperty("value")]
        public string Value { get; }
    }

    class Field : IMantisSerilizable
    {
        internal Field(int id, string name)
        {
            Name = name;
            Id = id;
        }

        [JsonProperty("id")]
        internal int Id { get; }

        [JsonProperty("name")]
        internal string Name { get; }
    }
}


/*
 * Holds one immutable name, which Newtonsoft.Json serializes under the "name" key.
 */
namespace BravoMex.PV.Main.Mantis
{
    internal class Handler
    {
        private readonly string _name;

        public Handler(string name)
        {
            _name = name;
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name
        {
            get { return _name; }
        }
    }
}

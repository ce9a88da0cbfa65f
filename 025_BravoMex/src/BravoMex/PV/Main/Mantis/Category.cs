
/*
 * Immutable id and name pair that Newtonsoft.Json writes as an object with "id" and "name" keys;
 * each issue report uses one as its category.
 */
namespace BravoMex.PV.Main.Mantis
{
    public class Category
    {
        private readonly int _id;
        private readonly string _name;

        public Category(int id, string name)
        {
            _name = name;
            _id = id;
        }

        [Newtonsoft.Json.JsonProperty("id")]
        public int Id
        {
            get { return _id; }
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name
        {
            get { return _name; }
        }
    }
}

/*
 * Three list filter switches persisted through Load and Save, each of which takes a parent
 * XElement.
 */
namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDbListFilterSettings
    {
        bool ShowOnlyUserDefinedEntries { get; set; }
        bool ShowNotAvailableProductsAsWell { get; set; }
        bool ShowEntriesInAllVersions { get; set; }

        void Load(System.Xml.Linq.XElement parent);

        void Save(System.Xml.Linq.XElement parent);
    }
}

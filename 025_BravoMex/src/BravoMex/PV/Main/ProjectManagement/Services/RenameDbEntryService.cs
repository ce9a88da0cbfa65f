/*
 * Builds display names for database entries, appending a version label only when several entries
 * share the same Id. Both public overloads group the entries by Id and pass the groups to the
 * private builder. The DdItem overload then copies each built name back onto the item with the
 * same Id and Version. A separate method renames a car-and-station product's display items using
 * the label from ElectricCarAndStationModel.
 */
using QuareTix.PV.Main.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    public class RenameDbEntryService
    {
        /// <summary>
        /// Fügt der Namen Version, wenn es mehrere Version gibt.
        /// </summary>
        /// <param name="dbEntryMinimals">List von DbEntryMinimal.</param>
        /// <returns>List von DisplayItem<DbEntryMinimal></returns>
        public List<DisplayItem<DbEntryMinimal>> AddVersionToNameForSameIds(List<DbEntryMinimal> dbEntryMinimals)
        {
            var groupedIds = dbEntryMinimals.GroupBy(x => x.Id);
            return AddVersionToName(groupedIds);
        }

        /// <summary>
        /// Fügt der Namen Version, wenn es mehrere Version gibt.
        /// </summary>
        /// <param name="ddItems">DdItem.</param>
        public void AddVersionToNameForSameIds(List<DdItem> ddItems)
        {
            var groupedIds = ddItems.GroupBy(x => x.Id);
            var displayItems = AddVersionToName(groupedIds);

            foreach (var ddItem in ddItems)
            {
                var item = displayItems.Where(x => x.Item.Id == ddItem.Id && x.Item.Version == ddItem.Version);
                // With no matching display item the name becomes null; items sharing Id and
                // Version all take the first match's name.
                ddItem.Name = item.FirstOrDefault()?.Name;
            }
        }

        private List<DisplayItem<DbEntryMinimal>> AddVersionToName(IEnumerable<IGrouping<Guid, DbEntryMinimal>> groupedIds)
        {
            var displayItems = new List<DisplayItem<DbEntryMinimal>>();

            foreach (var group in groupedIds)
            {
                // Example: Id A in versions 1 and 2 and Id B in version 1 give A's name + " - " +
                // the RS_Version text + " 1", the same ending in " 2", and B's plain name.
                bool addVersion = group.Count() != 1;

                foreach (DbEntryMinimal dbEntryMinimal in group)
                {
                    var version = AddVersionToName(dbEntryMinimal);
                    var displayItem = new DisplayItem<DbEntryMinimal>
                    {
                        Item = dbEntryMinimal,
                        Name = addVersion ? dbEntryMinimal.Name + " - " + version : dbEntryMinimal.Name
                    };
                    displayItems.Add(displayItem);
                }
            }

            return displayItems;
        }

        private string AddVersionToName(DbEntryMinimal x)
        {
            return $"{Resources.RS_Version} " + x.Version;
        }

        private string GetLadetechnik(ProductsCarAndStation x)
        {
            return ElectricCarAndStationModel.GetLadetechnikLabel(x);
        }

        public void AddCarAndStationExtensionAndVersion(List<DisplayItem<DbEntryMinimal>> displayItems, ProductsCarAndStation carAndStation)
        {
            // Only items whose Id equals the product's Id are touched; if there are none, nothing
            // changes.
            var ids = displayItems.Where(x => x.Item.Id == carAndStation.Id).ToList();

            if (ids.Any() == false)
            {
                return;
            }

            // With several versions, only the item matching the product's Version is renamed, to
            // label plus version; if that version is absent, nothing changes.
            if (ids.Count > 1)
            {
                var item = ids.FirstOrDefault(x => x.Item.Version == carAndStation.Version);

                if (item == null)
                {
                    return;
                }

                string carAndStationName = GetLadetechnik(carAndStation);
                string version = AddVersionToName(item.Item);
                item.Name = $"{carAndStationName} - {version}";
            }
            else
            {
                // A single matching item gets the label alone, without any version.
                var first = ids.First();
                first.Name = GetLadetechnik(carAndStation);
            }
        }
    }
}

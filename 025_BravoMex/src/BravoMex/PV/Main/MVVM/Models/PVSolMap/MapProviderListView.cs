/*
 * Sorts map provider entries by Name using ordinal, case-sensitive comparison, pairing each name
 * with its provider type.
 */
using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    public class MapProviderListView : IComparable<MapProviderListView>
    {
        public MapProviderType Type { get; set; }
        public string Name { get; set; }

        public int CompareTo(MapProviderListView other)
        {
            return String.Compare(Name, other.Name, StringComparison.Ordinal);
        }
    }
}

/*
 * A keyed collection of report configurations, indexed by Data.Id, with a deep copy that replaces
 * the contents of a target collection.
 */
using System;
using System.Collections.ObjectModel;

namespace BravoMex.PV.Models
{
    public class ReportDocumentConfigCollection : KeyedCollection<Guid, ReportDocumentConfigModel>
    {
        protected override Guid GetKeyForItem(ReportDocumentConfigModel item)
        {
            // Guid.Empty is rejected as a key, so adding a config that has no assigned Id throws.
            if (item.Data.Id == Guid.Empty)
            {
                throw new ArgumentException("Bei Berichtkonfigurationen muss die Id ungleich leer sein.");
            }

            return item.Data.Id;
        }
        
        public void DeepCopyTo(ReportDocumentConfigCollection copy)
        {
            // The target is cleared first so that it ends up holding exactly this collection's
            // items. The clones keep the same Ids.
            copy.Clear();
            foreach (var item in this)
            {
                var clone = new ReportDocumentConfigModel();
                item.DeepCopyTo(clone);                
                copy.Add(clone);
            }
        }
    }
}

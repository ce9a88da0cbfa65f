/*
 * Bit flags for how code accesses a collection, combinable with OR.
 */
using System;

namespace BravoMex.PV.GUI.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is bits 2 and 4, so it includes ModifyExistingContent.
        /// </summary>
        UpdatedContent = 6
    }
}

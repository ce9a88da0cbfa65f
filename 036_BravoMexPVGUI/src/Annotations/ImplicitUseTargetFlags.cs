/*
 * Bit flags for what implicit use covers, combinable with OR.
 */
using System;

namespace BravoMex.PV.GUI.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// 3 is Itself plus Members.
        /// </summary>
        WithMembers = 3
    }
}

/*
 * Bit flags naming the kinds of implicit use, combinable with OR.
 */
using System;

namespace BravoMex.PV.GUI.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// 7 sets Access, Assign and fixed-signature instantiation but not 8.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
